/*
 * Lists non-timbered and non-stocked acres per stand, with footer rows drawn from the combo
 * footers.
 */
using System.Collections;
using System.Collections.Generic;
using DTOs;

namespace Reports_DevEx
{
    /// <summary>Non-timbered and non-stocked acres by land class and category, then the footers.</summary>
    public class NtnsReport : ColumnsReport, IReportDetails<ReadNtns>, IReportFooter<ComboFooters<ReadNtns>>
    {
        public List<ReadNtns> Details { get; set; }
        public ComboFooters<ReadNtns> Footers { get; set; }
        protected override IList Rows => Details;
        /// <summary>
        /// Footers yields the inner summaries then the outer one, skipping nulls. No Footers means
        /// no footer rows.
        /// </summary>
        protected override IEnumerable FooterRows => ColumnsSubReport.Footers(Footers);

        public NtnsReport() : base("Non-Timbered / Non-Stocked")
        {
            // Footer rows are ReadNtns too, so they use the same column functions.
            Listing.Column("Land Class", 100, null, (ReadNtns r) => r.LandClass)
                .Column("Category", 100, null, (ReadNtns r) => r.Category)
                .Column("Description", 200, null, (ReadNtns r) => r.Description)
                .Column("Acres", 80, "{0:#,##0.00}", (ReadNtns r) => r.Acres)
                .Column("Percent", 60, "{0:0.0}", (ReadNtns r) => r.Percent);
        }
    }
}
