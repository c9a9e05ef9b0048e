using Common;
using DevExpress.XtraReports.UI;

namespace Reports_DevEx
{
    public partial class SpeciesSortGradeSubReport : XtraReport
    {
        private void xrlLenClass_BeforePrint(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (!(sender is XRControl tbox))
                return;

            int? lenClass = ((string)tbox.Tag).parse_i();
            if (lenClass == null)
                return;

            if (lenClass >= nLenClasses)
            {
                tbox.Text = string.Empty; // force blank entries just in case
                return;
            }

            float?[] lenMetrics = GetCurrentColumnValue("LenMetrics") as float?[];
            tbox.Text = formatEntry(lenMetrics?[lenClass.Value], "{0:0}");
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
