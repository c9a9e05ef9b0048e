/*
 * Prints line items with one column per species label, then a total. The species columns are added
 * at the first print, once Labels is known, and each cell is formatted with its row's own format
 * string.
 */
using System.Collections;
using System.Collections.Generic;
using DTOs;

namespace Reports_DevEx
{
    /// <summary>Line items by group with a value per species column (Labels) and their total, each in its line's format.</summary>
    public class SpeciesVolumeRelationsReport : ColumnsReport, IReportLabels<string>, IReportDetails<ComputesSpeciesVolumes>
    {
        private bool _speciesColumns;

        public List<string> Labels { get; set; }
        public List<ComputesSpeciesVolumes> Details { get; set; }
        protected override IList Rows => Details;

        public SpeciesVolumeRelationsReport() : base("Species Volume Relations")
        {
            Listing.Column("Group", 110, null, (ComputesSpeciesVolumes r) => r.LineItemGroupName)
                .Column("Item", 130, null, (ComputesSpeciesVolumes r) => r.Item);
            BeforePrint += (s, e) =>
            {
                // Later prints keep the columns already added, so Labels is read only once.
                if (_speciesColumns) return;
                _speciesColumns = true;
                for (int i = 0; i < (Labels?.Count ?? 0); i++)
                {
                    // Copying i keeps each selector on its own column; the shared loop variable
                    // would be past the end by the time the cells print.
                    int c = i;
                    Listing.Column(Labels[c], 60, null, (ComputesSpeciesVolumes r) => r.Values?.Length > c ? Format(r, r.Values[c]) : null);
                }
                Listing.Column("Total", 70, null, (ComputesSpeciesVolumes r) => Format(r, r.Total));
            };
        }

        /// <summary>
        /// An empty format string falls back to one decimal with separators, e.g. 1234.56 prints as
        /// 1,234.6.
        /// </summary>
        private static string Format(ComputesSpeciesVolumes r, float? value) =>
            value == null ? null : string.Format(string.IsNullOrEmpty(r.LineItemFormatString) ? "{0:#,##0.0}" : r.LineItemFormatString, value);
    }
}
