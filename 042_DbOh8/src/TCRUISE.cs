/*
 * Row of PRIVIRA_Client.TCRUISEs for one record placed by the Township, Range, Section, Tract,
 * Type, PlotNo and TreeNo strings. Nearly all measurements are stored as text, so callers must
 * parse them before doing arithmetic. Dbh, ThinMonth and ThinYear are nullable numbers, and
 * DeleteFlag is a required bool.
 */
namespace Db_Oh8
{
    using System;
    
    public class TCRUISE
    {
        public string Township { get; set; }
        public string Range { get; set; }
        public string Section { get; set; }
        public string Tract { get; set; }
        public string Type { get; set; }
        public string PlotNo { get; set; }
        public string TreeNo { get; set; }
        public string AgeCode { get; set; }
        public string Continuation { get; set; }
        public string RecordCode { get; set; }
        public string PrsmFactor { get; set; }
        public string Status { get; set; }
        public string Species { get; set; }
        /// <summary>
        /// Text fields: a value such as "12.5" must be parsed, and null, empty or non-numeric text
        /// can reach any caller that converts it.
        /// </summary>
        public string D4h { get; set; }
        public string TreeCount { get; set; }
        public string FormPoint { get; set; }
        public string FormFactor { get; set; }
        public string TDF { get; set; }
        public string BoleLength { get; set; }
        public string Tot_Height { get; set; }
        public string T1 { get; set; }
        public string T2 { get; set; }
        public string T3 { get; set; }
        public string T4 { get; set; }
        public string T5 { get; set; }
        /// <summary>
        /// Three numbered groups follow, 1 to 3, each with the same eight string fields: Sort,
        /// Grade, Length, BdFtLD, BdFtDD, CuFtLD, CuFtDD and PctDed.
        /// </summary>
        public string Sort1 { get; set; }
        public string Grade1 { get; set; }
        public string Length1 { get; set; }
        public string BdFtLD1 { get; set; }
        public string BdFtDD1 { get; set; }
        public string CuFtLD1 { get; set; }
        public string CuFtDD1 { get; set; }
        public string PctDed1 { get; set; }
        public string Sort2 { get; set; }
        public string Grade2 { get; set; }
        public string Length2 { get; set; }
        public string BdFtLD2 { get; set; }
        public string BdFtDD2 { get; set; }
        public string CuFtLD2 { get; set; }
        public string CuFtDD2 { get; set; }
        public string PctDed2 { get; set; }
        public string Sort3 { get; set; }
        public string Grade3 { get; set; }
        public string Length3 { get; set; }
        public string BdFtLD3 { get; set; }
        public string BdFtDD3 { get; set; }
        public string CuFtLD3 { get; set; }
        public string CuFtDD3 { get; set; }
        public string PctDed3 { get; set; }
        /// <summary>
        /// Not nullable, so a new object starts with false and a null column value cannot be read
        /// into it.
        /// </summary>
        public bool DeleteFlag { get; set; }
        public Nullable<short> ThinMonth { get; set; }
        public Nullable<short> ThinYear { get; set; }
        /// <summary>
        /// The only float measurement; null when no value is stored.
        /// </summary>
        public Nullable<float> Dbh { get; set; }
        public string StandTbl { get; set; }
        public int Id { get; set; }
    }
}
