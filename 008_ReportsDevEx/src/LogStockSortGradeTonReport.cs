
/*
 * Gives the sort grade report the tons type and adds nothing else.
 */
namespace Reports_DevEx {
    public class LogStockSortGradeTonReport : LogStockSortGradeReport {
        public LogStockSortGradeTonReport() : base(LogStockSortGradeType.Tons) {
        }
    }
}
