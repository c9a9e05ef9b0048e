/*
 * Opens the window through TheWindow.Open and answers the Report Options dialog opened from its
 * menu item. It then checks both the window's report options and the application settings. The
 * start year is set to 2030 and the end year to 0. The report options read the 0 as no end year,
 * while the settings keep 0. Reload at the end drops the changed settings.
 */
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Xunit;

namespace SuperAce22.Tests
{
    /// <summary>The report options dialog from the main window's menu.</summary>
    [Collection("Connectors")]
    public class OptionsTests
    {
        [Fact]
        public async Task ReportOptionsAreTakenAndKeptInTheSettings()
        {
            using (var form = await TheWindow.Open())
            {
                using (TheWindow.Answer(f =>
                {
                    if (!(f is UiForms.frmReportOptions o)) return;
                    o.Controls.OfType<CheckBox>().Single(c => c.Text == "Combine selected stands").Checked = true;
                    var years = o.Controls.OfType<NumericUpDown>().ToList();
                    years[0].Value = 2030;
                    years[1].Value = 0;
                    ((Button)o.AcceptButton).PerformClick();
                }))
                    TheWindow.Click(form, "barBtnReportOptions");
                var rpt = form._saCtrl.rptOptions;
                Assert.Equal((true, (int?)2030, (int?)null), (rpt.CombineMultiSelect, rpt.ProjectCostStartYear, rpt.ProjectCostEndYear));
                var saved = Properties.Settings.Default;
                Assert.Equal((true, 2030, 0), (saved.ReportCombined, saved.ProjectCostStartYear, saved.ProjectCostEndYear));
                // The window saves them on closing; this test does not keep them.
                saved.Reload();
            }
        }
    }
}
