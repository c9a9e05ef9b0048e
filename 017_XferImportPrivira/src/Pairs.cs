namespace XferImportPrivira
{
    // a rule and the species groups joined to it
    internal class ef<A, B>
    {
        public A c; public B gj;
        public ef(A c, B gj) { this.c = c; this.gj = gj; }
    }

    // a copied row and the new id it takes
    internal class em<A, B>
    {
        public A Data; public B Noo;
        public em(A Data, B Noo) { this.Data = Data; this.Noo = Noo; }
    }
}
