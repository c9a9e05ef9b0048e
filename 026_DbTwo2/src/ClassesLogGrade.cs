using System.Collections.Generic;
using Common;

namespace Db_Two2
{
    /// <summary>
    /// A log grade rule. It has the same shape as ClassesLogSort, field for field, and both
    /// implement IGroupedSortGrade, so code using that interface can treat them alike.
    /// </summary>
    public class ClassesLogGrade : IShadow, Ided, IGroupedSortGrade, ILinkOld, ITableName
    {
        /// <summary>
        /// The segment collection starts empty, so a new grade can take segments before it is
        /// saved.
        /// </summary>
        public ClassesLogGrade()
        {
            DataTreeSegments = new HashSet<DataTreeSegment>();
        }

        public int Id { get; set; }
        public int ShadowId { get; set; }

        /// <summary>
        /// S3
        /// </summary>
        public string Abbreviation { get; set; }

        /// <summary>
        /// S4
        /// </summary>
        public string InputCode { get; set; }

        /// <summary>
        /// S5
        /// </summary>
        public string Description { get; set; }
        /// <summary>
        /// S6
        /// </summary>
        public string MarketingCategory { get; set; }
        /// <summary>
        /// S7
        /// </summary>
        public int? MinimumDiameter { get; set; }
        /// <summary>
        /// S8
        /// </summary>
        public int? MinimumLength { get; set; }
        /// <summary>
        /// S9
        /// </summary>
        public int? MaximumDiameter { get; set; }
        /// <summary>
        /// S10
        /// </summary>
        public int? MinimumBDFTPerLog { get; set; }
        /// <summary>
        /// S11
        /// </summary>
        public byte? MinimumRingsPerInch { get; set; }
        /// <summary>
        /// S12
        /// </summary>
        public byte? PercentSurfaceClear { get; set; }
        /// <summary>
        /// S13
        /// </summary>
        public string MaximumKnotSizePerInch { get; set; }
        /// <summary>
        /// S14
        /// </summary>
        public byte? KnotsPerFoot { get; set; }
        /// <summary>
        /// S15
        /// </summary>
        public double? SlopeOfGrain { get; set; }
        /// <summary>
        /// S16
        /// </summary>
        public string ProductRecoveryMinimum { get; set; }
        /// <summary>
        /// S17
        /// </summary>
        public int? MaximumButtDiameter { get; set; }
        /// <summary>
        /// S18
        /// </summary>
        public int? ZZv2d4_GroupSpeciesSortGradeId { get; set; }
        /// <summary>
        /// Nullable, so rows without a value hold null rather than 0.
        /// </summary>
        public int? InternalCopyId { set; get; }

        public double? LbsPerCcf { get; set; }

        public double? Cords { get; set; }
        public string CordType { get; set; }
        /// <summary>
        /// The navigation is named SpeciesGroups but points to one GroupSpeciesSortGrade row.
        /// </summary>
        public virtual GroupSpeciesSortGrade SpeciesGroups { get; set; }
        public virtual Shadow Shadow { get; set; }
        public virtual ICollection<DataTreeSegment> DataTreeSegments { get; set; }
        public string TableName() => "ClassesLogGrade";
    }
}
