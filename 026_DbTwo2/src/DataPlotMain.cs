/*
 * Holds one plot row of a stand: its number, date, X/Y/Z coordinates, per-acre basal area and tree
 * counts, notes and text flags. It has a required link to the parent stand through DataStandMainId
 * and a set of DataTreeMain rows kept under the plot.
 */
namespace Db_Two2
{
    using System;
    using System.Collections.Generic;
    
    public class DataPlotMain : Common.Ided, ILinkOld, Common.ITableName
    {
        /// <summary>
        /// Starts DataTreeMains as an empty, non-null set, so trees can be added to a plot before
        /// it is ever saved.
        /// </summary>
        public DataPlotMain()
        {
            this.DataTreeMains = new HashSet<DataTreeMain>();
        }
    
        public int Id { get; set; }
        public int DataStandMainId { get; set; }
        public string PlotNumber { get; set; }
        public Nullable<System.DateTime> PlotDate { get; set; }
        public string Notes { get; set; }
        public string BafInAt { get; set; }
        public string WasCruised { get; set; }
        public string WasReforested { get; set; }
        public string FutureAddFlag { get; set; }
        public string FutureDWFlag { get; set; }
        public Nullable<double> X { get; set; }
        public Nullable<double> Y { get; set; }
        public Nullable<double> Z { get; set; }
        public Nullable<double> BasalAreaAcre { get; set; }
        public Nullable<double> TreesPerAcre { get; set; }
        public string Cruisers { get; set; }
        public Nullable<int> InternalCopyId { get; set; }
        public string Slope { get; set; }
        public string Aspect { get; set; }
    
        public virtual DataStandMain DataStandMain { get; set; }
        public virtual ICollection<DataTreeMain> DataTreeMains { get; set; }

        public string TableName() { return "DataPlotMain"; }
    }
}
