using System.Windows.Forms;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using DevExpress.Utils;
using Common;
using DTOs;
using Db_Two2;

namespace Reports_DevEx
{
    /// <summary>
    /// This class is a wrapper for the LogStockSortGradeReport.
    /// Several different flavors of this report are needed, and the method of specifying a flavor is to call a subclass with the correct LogStockSortGradeType value.
    /// This class assists in that by eliminating the need to specify the LogStockSortGradeType value in the call to get an instance of the dependent class.
    /// It has no internal data members, and only defines the constructor, passing the correct LogStockSortGradeType value to the parent constructor.
    /// </summary>
    public class LogStockSortGradeMbfReport : LogStockSortGradeReport
    {
        /// <summary>
        /// Fixes the type at Mbf, letting the factory create this variant with no argument.
        /// </summary>
        public LogStockSortGradeMbfReport() : base(LogStockSortGradeType.Mbf)
        {
        }
    }// End of the LogStockSortGradeMbfReport class
}
