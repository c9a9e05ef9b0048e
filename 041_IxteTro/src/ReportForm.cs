using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BllCompute;
using BllShadow;
using Common;
using Db_Two2;
using DbAccess;
using DevExpress.XtraEditors;

namespace IxteTro
{
    /// <summary>
    /// Picks the reports to run for the project: ticked titles (the titles MapReportToType knows),
    /// Combined and Process growth. OK closes with OK; Cancel or the close box with Cancel. Each
    /// kind of table in the project's folder may be overridden for the run: on Run the project's
    /// three sets are copied with the chosen tables in them and saved, for the run to swap in and
    /// remove afterwards; with no table chosen the three override sets stay null.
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
        readonly FlowLayoutPanel _pnOverrides = new FlowLayoutPanel { FlowDirection = FlowDirection.TopDown, WrapContents = false, AutoScroll = true, Dock = DockStyle.Right, Width = 220 };
        readonly Dictionary<ShadowedObject, ComboBox> _overrides = new Dictionary<ShadowedObject, ComboBox>();
        readonly DbHandler _dbh = new DbHandler(WhichDb.SuperAce22);
        readonly ShadowManager _shadower = new ShadowManager();
        readonly int _projectId;
        readonly Flags _flags;

        public ShadowSetForData OverrideData { get; private set; }
        public ShadowSetForRule OverrideRules { get; private set; }
        public ShadowSetForSupple OverrideSupples { get; private set; }
        public IEnumerable<string> Results => _lbReports.CheckedItems.Cast<string>().ToList();
        public bool bCombined => _cbCombined.Checked;
        public bool bProcessGrowth => _cbGrowth.Checked;

        public ReportForm(int projectId, ComputeProject project, Flags flags, OptionsReport rptOptions)
        {
            Text = "Reports";
            ClientSize = new System.Drawing.Size(640, 560);
            _projectId = projectId;
            _flags = flags;
            var folderId = _dbh._One8Handler.DataProjects.GetOne(projectId)?.ShadowSetForData?.CompanyFolderId;
            _pnOverrides.Controls.Add(new Label { Text = "Override tables", AutoSize = true });
            foreach (ShadowedObject kind in Enum.GetValues(typeof(ShadowedObject)))
            {
                var tables = _shadower.ReadTableIdNamesForShadow(_dbh._One8Handler, folderId, kind);
                if (!(tables?.Count > 0)) continue;
                var cb = new ComboBox { Name = kind.ToString(), DropDownStyle = ComboBoxStyle.DropDownList, DisplayMember = "Name", Width = 190 };
                cb.Items.Add("");
                cb.Items.AddRange(tables.ToArray());
                _overrides[kind] = cb;
                _pnOverrides.Controls.Add(new Label { Text = kind.ToString(), AutoSize = true });
                _pnOverrides.Controls.Add(cb);
            }
            _lbReports.Items.AddRange(TITLES);
            _cbCombined.Checked = rptOptions.CombineMultiSelect;
            _cbGrowth.Checked = rptOptions.ReportOnGrowthData;
            var ok = new Button { Text = "Run", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
            var cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Dock = DockStyle.Bottom };
            ok.Click += (s, e) => setOverrides();
            Controls.AddRange(new Control[] { _lbReports, _pnOverrides, _cbGrowth, _cbCombined, ok, cancel });
            AcceptButton = ok;
            CancelButton = cancel;
        }

        // Lengths and diameters are one pair of tables, as the project's own table change keeps them.
        // The project's records are relinked to the chosen tables as the project's own table change
        // relinks them (the trees to the chosen species table's species of the same code); the run
        // links them back to the project's own sets when it puts those back.
        void setOverrides()
        {
            var chosen = _overrides.Where(x => x.Value.SelectedItem is IdName).ToList();
            if (chosen.Count == 0) return;
            var db = _dbh._One8Handler;
            var dbproject = db.DataProjects.GetOne(_projectId);
            var data = _shadower.Clone(db, dbproject.ShadowSetForData);
            var rules = _shadower.Clone(db, dbproject.ShadowSetForRule);
            var supples = _shadower.Clone(db, dbproject.ShadowSetForSupple);
            foreach (var kv in chosen)
            {
                _shadower.SetShadowSetEntry(db, kv.Key, ((IdName)kv.Value.SelectedItem).Id, _projectId, data, rules);
                var kinds = kv.Key == ShadowedObject.LogLength || kv.Key == ShadowedObject.LogDia ? new[] { ShadowedObject.LogLength, ShadowedObject.LogDia } : new[] { kv.Key };
                foreach (var kind in kinds)
                    _shadower.assessShadowChangeImpact(_flags, kind);
            }
            db.Save();
            OverrideData = data;
            OverrideRules = rules;
            OverrideSupples = supples;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) _dbh.Dispose();
            base.Dispose(disposing);
        }
    }
}
