/*
 * Lists ownership per section, with a single total record as its footer.
 */
using System.Collections;
using System.Collections.Generic;
using DTOs;

namespace Reports_DevEx
{
    /// <summary>Per section its owner and location, legal and stand acres and their difference, then the total.</summary>
    public class OwnershipReport : ColumnsReport, IReportDetails<FormsOwnershipRecord>, IReportFooter<FormsOwnershipRecord>
    {
        public List<FormsOwnershipRecord> Details { get; set; }
        public FormsOwnershipRecord Footers { get; set; }
        protected override IList Rows => Details;
        /// <summary>
        /// The single footer record becomes a one-row footer; null gives none.
        /// </summary>
        protected override IEnumerable FooterRows => Footers == null ? null : new[] { Footers };

        public OwnershipReport() : base("Ownership")
        {
            // Owner, Tract, T-R-S and Legal Ac read the nested ownership and go blank without it.
            // State, County, Stand Ac and Delta come from the record itself. Township 12, Range 3,
            // Section 7 prints as 12-3-7.
            Listing.Column("Owner", 150, null, (FormsOwnershipRecord r) => r.ownership?.Owner)
                .Column("State", 50, null, (FormsOwnershipRecord r) => r.State)
                .Column("County", 90, null, (FormsOwnershipRecord r) => r.County)
                .Column("Tract", 90, null, (FormsOwnershipRecord r) => r.ownership?.Tract)
                .Column("T-R-S", 90, null, (FormsOwnershipRecord r) => r.ownership == null ? null : $"{r.ownership.Township}-{r.ownership.Range}-{r.ownership.Section}")
                .Column("Legal Ac", 70, "{0:#,##0.00}", (FormsOwnershipRecord r) => r.ownership?.LegalAcres)
                .Column("Stand Ac", 70, "{0:#,##0.00}", (FormsOwnershipRecord r) => r.StandAcres)
                .Column("Delta", 60, "{0:#,##0.00}", (FormsOwnershipRecord r) => r.Delta);
        }
    }
}
