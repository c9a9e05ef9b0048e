/*
 * Carries one tree's additional data record, atm, together with the stand and location fields that
 * identify it, plus BTR and IsSiteTree as text.
 */
using System;

namespace DTOs
{
    public class ReadAtm
    {
        public int StandId { get; set; }
        public string ProjectName { get; set; }
        public string TRS { get; set; }
        public string TractName { get; set; }
        public string Township { get; set; }
        public string Range { get; set; }
        public string Section { get; set; }
        public string StandName { get; set; }
        public Db_Two2.DataTreeAdditional atm { get; set; }
        public float? BTR { get; set; }

        public string IsSiteTree { get; set; }
    }
}
