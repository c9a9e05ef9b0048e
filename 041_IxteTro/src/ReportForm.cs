using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BllCompute;
using Common;
using Db_Two2;
using DevExpress.XtraEditors;

namespace IxteTro
{
    /// <summary>
    /// Picks the reports to run for the project: ticked titles (the titles MapReportToType knows),
    /// Combined and Process growth. OK closes with OK; Cancel or the close box with Cancel. This
    /// form offers no table overrides, so the three override sets stay null.
    /// </summary>
    public class ReportForm : XtraForm
    {
        static readonly string[] TITLES =
        {
            "Stand Summary", "Stand Summary - Size Class", "Tract Summary", "Statistics",
            "Species Summary - Trees, Logs, Volumes, Percents", "Species Summary - Trees, BA, QMD, Volumes",
            "Species Volume Relationships", "Species, Sort, Grade, Len - Board Foot Volumes",
            "Species, Sort, Grade, Len - Cubic Foot Volumes", "Species, Sort, Grade - Board Foot Volumes",
            "Species, Sort, Grade - Cubic Foot Volumes", "Log Stock - MBF by Species, Sort, Grade, Len, Diam",
            "Log Stock - CCF by Species, Sort, Grade, Len, Diam", "Log Stock - Tons by Species, Sort, Grade, Len, Diam",
            "Plot Tree List Details", "Plot Tree List Volume", "Plot List Volume", "Tree Segment Volume",
            "Catalog Stand List", "Catalog Species Volume", "Pole and Piling", "Timber Value Analysis",
            "Test Single Timber Value Analysis", "Ownership", "Non Timbered, Non Stocked",
            "Additional Tree Measurements", "Distribution by Age Groups", "Distribution by Age & Species",
            "Reforestation Summary", "Total Growth Summary", "50 year growth by stand with species %",
            "Acres by Age Class (Bar)", "DBH and Total Ht by Age Class (Line)", "TPA and BaPA by Age Class (Line)",
            "Net CuFt and BdFt by Age Class (Line)", "Species by Mbf (Pie)",
        };

        readonly CheckedListBox _lbReports = new CheckedListBox { CheckOnClick = true, Dock = DockStyle.Fill };
        readonly CheckBox _cbCombined = new CheckBox { Text = "Combined", Dock = DockStyle.Bottom };
        readonly CheckBox _cbGrowth = new CheckBox { Text = "Process growth", Dock = DockStyle.Bottom };

        public ShadowSetForData OverrideData { get; private set; }
        public ShadowSetForRule OverrideRules { get; private set; }
        public ShadowSetForSupple OverrideSupples { get; private set; }
        public IEnumerable<string> Results => _lbReports.CheckedItems.Cast<string>().ToList();
        public bool bCombined => _cbCombined.Checked;
        public bool bProcessGrowth => _cbGrowth.Checked;

        public ReportForm(int projectId, ComputeProject project, Flags flags, OptionsReport rptOptions)
        {
            Text = "Reports";
            ClientSize = new System.Drawing.Size(420, 560);
            _lbReports.Items.AddRange(TITLES);
            _cbCombined.Checked = rptOptions.CombineMultiSelect;
            _cbGrowth.Checked = rptOptions.ReportOnGrowthData;
            var ok = new Button { Text = "Run", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
            var cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Dock = DockStyle.Bottom };
            Controls.AddRange(new Control[] { _lbReports, _cbGrowth, _cbCombined, ok, cancel });
            AcceptButton = ok;
            CancelButton = cancel;
        }
    }
}
