/*
 * Holds one additional tree measurement under an optional stand: tree and plot numbers, species,
 * ages, diameter, height, bearing and distance, crown and growth values. It reports that stand as
 * its parent through IParent.
 */
namespace Db_Two2
{
    using System;
    
    public class DataTreeAdditional : Common.Ided, IParent, Common.ITableName
    {
    
        public int Id { get; set; }
        public Nullable<short> TreeNumber { get; set; }
        public string PlotNumber { get; set; }
        public string SpcsAbrv { get; set; }
        public Nullable<short> BhAge { get; set; }
        public Nullable<short> TotalAge { get; set; }
        public Nullable<double> Dbh { get; set; }
        public Nullable<double> TotalHeight { get; set; }
        public Nullable<int> DataStandMainId { get; set; }
        public Nullable<bool> SiteTree { get; set; }
        public string BearingAzimuth { get; set; }
        public Nullable<double> Distance { get; set; }
        public string CrownPosition { get; set; }
        public Nullable<double> CrownRatio { get; set; }
        public Nullable<double> DbhInc { get; set; }
        public Nullable<double> HeightInc { get; set; }
        public Nullable<double> BT1 { get; set; }
        public Nullable<double> BT2 { get; set; }
        public Nullable<int> InternalCopyId { get; set; }
    
        public virtual DataStandMain DataStandMain { get; set; }

        /// <summary>
        /// Returns DataStandMainId unchanged, so a tree tied to stand 42 gives 42 and an unlinked
        /// tree gives null; the plot is kept only as the PlotNumber text, not as a key.
        /// </summary>
        public Nullable<int> ParentId()
        {
            return DataStandMainId;
        }

        public string TableName() { return "DataTreeAdditional"; }
    }
}
