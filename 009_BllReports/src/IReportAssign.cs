/*
 * Contract for binding computed report data onto a report object.
 */
using Common;

namespace BllReports
{
    public interface IReportAssign
    {
        bool Assign(object report, ReportData ongoing);
    }
}
