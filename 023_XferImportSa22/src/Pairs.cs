namespace XferImportSa22
{
    // a record's id and the key it is matched on
    internal class dd<I, K>
    {
        public I Id; public K Key;
        public dd(I Id, K Key) { this.Id = Id; this.Key = Key; }
    }
}
