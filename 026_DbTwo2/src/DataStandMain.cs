/*
 * Holds one stand, the central row of the data tables. It must carry a project id, may point
 * through nullable ids to a section, cruiser group, stand source, yarding system and shadow sets,
 * and stores location, acreage, dates and many text flags. Child rows such as plots, tree ages,
 * site indexes, plot factors, additional trees, hauling costs, permanent plots and metrics are
 * reached through its collections.
 */
namespace Db_Two2
{
    using System;
    using System.Collections.Generic;
    
    public class DataStandMain : Common.Ided, ILinkOld, Common.ITableName
    {
        /// <summary>
        /// All eleven collections start as empty sets, so child rows can be added to a stand that
        /// has not been saved or loaded.
        /// </summary>
        public DataStandMain()
        {
            this.DataPlotMains = new HashSet<DataPlotMain>();
            this.DataStandTreeAges = new HashSet<DataStandTreeAge>();
            this.DataStandSiteIndexes = new HashSet<DataStandSiteIndex>();
            this.MapStandSpeciesSiteIndexes = new HashSet<MapStandSpeciesSiteIndex>();
            this.ShadowSetForDatas = new HashSet<ShadowSetForData>();
            this.DataStandPlotFactors = new HashSet<DataStandPlotFactor>();
            this.ShadowSetForSupples = new HashSet<ShadowSetForSupple>();
            this.DataTreeAdditionals = new HashSet<DataTreeAdditional>();
            this.DataStandHaulingCosts = new HashSet<DataStandHaulingCost>();
            this.DataStandPermPlots = new HashSet<DataStandPermPlot>();
            this.DataStandMetrics = new HashSet<DataStandMetric>();
        }
    
        public int Id { get; set; }
        /// <summary>
        /// Unlike DataSectionMainId and the other nullable ids, this is a plain int, so every stand
        /// carries a project value; on a new object it reads 0 until set.
        /// </summary>
        public int DataProjectMainId { get; set; }
        public string MatchKey { get; set; }
        /// <summary>
        /// A null id means no shadow set of that kind is chosen for the stand; the single
        /// ShadowSetForData reference is distinct from the ShadowSetForDatas collection further
        /// down.
        /// </summary>
        public Nullable<int> ShadowSetForDataId { get; set; }
        public Nullable<int> ShadowSetForSupplesId { get; set; }
        public Nullable<int> GroupCruisersId { get; set; }
        public Nullable<int> ClassesStandSourceId { get; set; }
        /// <summary>
        /// Stored as its own value and not computed from DataPlotMains, so it can differ from the
        /// number of plot rows actually attached.
        /// </summary>
        public Nullable<int> Plots { get; set; }
        public string StandName { get; set; }
        public string TractName { get; set; }
        public string TractGroup { get; set; }
        public string Meridian { get; set; }
        public string Township { get; set; }
        public string Range { get; set; }
        public string Section { get; set; }
        public string State { get; set; }
        public string County { get; set; }
        public string LandClass { get; set; }
        public Nullable<double> LegalAcres { get; set; }
        public Nullable<double> GrossGeographicAcres { get; set; }
        public Nullable<double> NetGeographicAcres { get; set; }
        public Nullable<System.DateTime> DateOfStandData { get; set; }
        public string DiameterInterval { get; set; }
        public string DiameterRound { get; set; }
        public string IntervalZero { get; set; }
        public string SureToBeMeasured { get; set; }
        public Nullable<double> QMDbh { get; set; }
        public string CruiseFlag { get; set; }
        public string InventoryFlag { get; set; }
        public string DownWoddyFlag { get; set; }
        public string SiteIndexBark { get; set; }
        public string PlotsMustBeEntered { get; set; }
        public Nullable<short> AutoSegmentLength { get; set; }
        /// <summary>
        /// Nothing in this class updates it when other properties change; it holds whatever a
        /// caller last assigned.
        /// </summary>
        public Nullable<System.DateTime> EditedDate { get; set; }
        public Nullable<int> ClassesYardingSystemId { get; set; }
        public Nullable<int> InternalCopyId { get; set; }
        public Nullable<int> NonStockedId { get; set; }
        public Nullable<int> NonTimberedId { get; set; }
        public Nullable<int> DataSectionMainId { get; set; }
        public Nullable<System.DateTime> GrownDate { get; set; }
        public string NtnsCategory { get; set; }
        public string NtnsSubCode { get; set; }
        public string ZZv2d2_StandSourceCode { get; set; }
    
        /// <summary>
        /// Navigation properties are virtual so Entity Framework can override them in proxy types,
        /// for example for lazy loading; on a plain new object they stay null until assigned.
        /// </summary>
        public virtual ClassesStandSource ClassesStandSource { get; set; }
        public virtual ICollection<DataPlotMain> DataPlotMains { get; set; }
        public virtual DataProjectMain DataProjectMain { get; set; }
        public virtual GroupCruiser GroupCruiser { get; set; }
        public virtual ShadowSetForData ShadowSetForData { get; set; }
        public virtual ShadowSetForSupple ShadowSetForSupple { get; set; }
        public virtual ICollection<DataStandTreeAge> DataStandTreeAges { get; set; }
        public virtual ICollection<DataStandSiteIndex> DataStandSiteIndexes { get; set; }
        public virtual ICollection<MapStandSpeciesSiteIndex> MapStandSpeciesSiteIndexes { get; set; }
        public virtual ICollection<ShadowSetForData> ShadowSetForDatas { get; set; }
        public virtual ICollection<DataStandPlotFactor> DataStandPlotFactors { get; set; }
        public virtual ICollection<ShadowSetForSupple> ShadowSetForSupples { get; set; }
        public virtual ICollection<DataTreeAdditional> DataTreeAdditionals { get; set; }
        public virtual ClassesYardingSystem ClassesYardingSystem { get; set; }
        public virtual SupplementaryData Supple_NS { get; set; }
        public virtual SupplementaryData Supple_NT { get; set; }
        public virtual ICollection<DataStandHaulingCost> DataStandHaulingCosts { get; set; }
        public virtual ICollection<DataStandPermPlot> DataStandPermPlots { get; set; }
        public virtual DataSectionMain DataSectionMain { get; set; }
        public virtual ICollection<DataStandMetric> DataStandMetrics { get; set; }

        public string TableName() { return "DataStandMain"; }
    }
}
