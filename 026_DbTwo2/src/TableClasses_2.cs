/*
 * Two record types describe a tree and the segments it is split into. Each holds column values, id
 * properties naming related rows, and reference properties to those rows. A DataTreeMain keeps a
 * set of DataTreeSegment objects, and each segment points back through DataTreeMainId and its
 * DataTreeMain reference. Neither setter updates the other side, so code that links a tree and a
 * segment in memory sets both sides itself.
 */
namespace Db_Two2
{
    using System;
    using System.Collections.Generic;
    using Common;

    #region "Class DataTreeMain."
    /// <summary>
    /// Implements Ided, ILinkOld and ITableName. The nullable ids name optional related rows.
    /// DataPlotMainId is a plain int, so a new instance starts at zero until a plot id is assigned.
    /// </summary>
    public class DataTreeMain : Ided, ILinkOld, ITableName
    {
        /// <summary>
        /// Creates DataTreeSegments as an empty HashSet, so segments can be added to a new tree at
        /// once without a null check.
        /// </summary>
        public DataTreeMain()
        {
            this.DataTreeSegments = new HashSet<DataTreeSegment>();
        }
        public int Id { get; set; }
        public Nullable<short> TreeNumber { get; set; }
        public int DataPlotMainId { get; set; }
        public Nullable<int> DataStandTreeAgeId { get; set; }
        public Nullable<int> ClassesTreeSpeciesId { get; set; }
        public string SpcsAbrv { get; set; }
        public Nullable<int> ClassesTreeStatusId { get; set; }
        public string DamageCode { get; set; }
        public bool IsCountTree { get; set; }
        public string PlotFactorInput { get; set; }
        public string TopDiameterFractionCode { get; set; }
        public Nullable<double> Dbh { get; set; }
        public Nullable<short> TreeCount { get; set; }
        public Nullable<short> FormFactor { get; set; }
        public Nullable<double> FormPoint { get; set; }
        public Nullable<double> BoleHeight { get; set; }
        public Nullable<double> TotalHeight { get; set; }
        public string TreeType { get; set; }
        public Nullable<int> StaticsSpeciesId { get; set; }
        public Nullable<int> DataStandPlotFactorId { get; set; }

        /// <summary>
        /// The five T-prefixed values are plain strings with no check on their content here.
        /// </summary>
        public string T1CrownPos { get; set; }
        public string T2CrownRatio { get; set; }
        public string T3Vigor { get; set; }
        public string T4Damage { get; set; }
        public string T5UserDefined { get; set; }

        /// <summary>
        /// Starts as null and is assigned nowhere in this class.
        /// </summary>
        public Nullable<int> InternalCopyId { get; set; }

        public virtual ClassesTreeSpecy ClassesTreeSpecy { get; set; }
        public virtual ClassesTreeStatu ClassesTreeStatu { get; set; }
        public virtual DataPlotMain DataPlotMain { get; set; }
        public virtual DataStandTreeAge DataStandTreeAge { get; set; }
        public virtual ICollection<DataTreeSegment> DataTreeSegments { get; set; }
        public virtual StaticsSpecy StaticsSpecy { get; set; }
        public virtual DataStandPlotFactor DataStandPlotFactor { get; set; }
        public string TableName()
        {
            return "DataTreeMain";
        }
    }
    #endregion

    #region "Class DataTreeSegment."
    /// <summary>
    /// Implements Ided and ITableName but not ILinkOld. It has no constructor because it holds no
    /// collection.
    /// </summary>
    public class DataTreeSegment : Ided, ITableName
    {
        public int Id { get; set; }
        public Nullable<byte> SegmentNumber { get; set; }
        public int DataTreeMainId { get; set; }
        public Nullable<int> ClassesLogSortId { get; set; }
        public Nullable<int> ClassesLogGradeId { get; set; }
        public string GradeCode { get; set; }
        public string SortCode { get; set; }
        public bool IsLengthDashDash { get; set; }
        public Nullable<short> Length { get; set; }
        /// <summary>
        /// The four volume values are nullable shorts, while BdFtPD further down is held as a
        /// string.
        /// </summary>
        public Nullable<short> BdFtLD { get; set; }
        public Nullable<short> BdFtDD { get; set; }
        public Nullable<short> CuFtLD { get; set; }
        public Nullable<short> CuFtDD { get; set; }
        public string Comments { get; set; }
        public string BdFtPD { get; set; }
        public Nullable<int> InternalCopyId { get; set; }

        public virtual ClassesLogGrade ClassesLogGrade { get; set; }
        public virtual ClassesLogSort ClassesLogSort { get; set; }
        public virtual DataTreeMain DataTreeMain { get; set; }
        public string TableName()
        {
            return "DataTreeSegment";
        }
    }
    #endregion

}
