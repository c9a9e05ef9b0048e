namespace XferImportPrivira
{
    // a rule and the species groups joined to it
    internal class RuleGroups<A, B>
    {
        public A Rule; public B Groups;
        public RuleGroups(A Rule, B Groups) { this.Rule = Rule; this.Groups = Groups; }
    }

    // a copied row and the new id it takes
    internal class RowNewId<A, B>
    {
        public A Data; public B Noo;
        public RowNewId(A Data, B Noo) { this.Data = Data; this.Noo = Noo; }
    }
}
