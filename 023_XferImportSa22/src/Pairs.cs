namespace XferImportSa22
{
    // a record's id and the key it is matched on
    internal class IdKey<I, K>
    {
        public I Id; public K Key;
        public IdKey(I Id, K Key) { this.Id = Id; this.Key = Key; }
    }
}
