/*
 * Tests whether a species log record belongs to the group named by _currentkey by comparing its
 * summary key's text.
 */
using System.Drawing.Printing;
using DevExpress.XtraCharts;
using DevExpress.XtraReports.UI;
using Common;
using DTOs;

namespace Reports_DevEx
{
    public partial class SpeciesSortGradeSubReport : DevExpress.XtraReports.UI.XtraReport
    {
        bool IsCurrentKey(SpeciesLogRecord x)
        {
            // Any record that is not a ComputesSpeciesLogRecord throws on the cast; the string
            // match is exact and case-sensitive.
            return    ((ComputesSpeciesLogRecord) (x)).SummaryKey .ToString() == _currentkey;
        }

    }
}
