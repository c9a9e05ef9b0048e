/*
 * Checks whether a species log row's summary key matches the report's current key text.
 */
using DevExpress.XtraReports.UI;

namespace Reports_DevEx
{
    public partial class SpeciesSortGradeLenSubReport : XtraReport
    {
        /// <summary>
        /// The cast throws InvalidCastException for rows that are not ComputesSpeciesLogRecord.
        /// </summary>
        private bool IsCurrentKey(DTOs.SpeciesLogRecord row) { return ((DTOs.ComputesSpeciesLogRecord)row).SummaryKey.ToString() == _currentkey; }
    }
}
