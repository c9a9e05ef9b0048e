/*
 * Shows eight editors for a stand the caller has already created, fills them from the stand on
 * Load, and on Save validates every field before saving. The first six fields use text editors,
 * and State and County use combos. Choosing a state refills County from the counties dictionary,
 * which is keyed by state id. The stand is read in Load, so Save does nothing when that id is not
 * found. Results reach the caller through the shared Flags and DialogResult.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BllEdit;
using Common;
using Db_Two2;
using DbAccess;
using DevExpress.XtraEditors;

namespace IxteTro
{
    /// <summary>
    /// Names the stand that the caller has just created. Save writes each field through the stand
    /// validator; Cancel leaves the caller to undo the new stand.
    /// </summary>
    public class StandAddForm : EmptyFormsBase
    {
        /// <summary>
        /// Order matters: the first six names get a TextEdit and the last two a ComboBoxEdit (i
        /// &lt; 6). The same names key _editors and are passed to the validator as field names.
        /// </summary>
        static readonly string[] FIELDS = { "StandName", "TractName", "Township", "Range", "Section", "Acres", "State", "County" };
        private ValidateStand _validator = new ValidateStand();
        private int _standid;
        private DataStandMain _dbstand;
        private Flags _ChangeTracker;
        private List<IdName> _states;
        private Dictionary<int, List<string>> _counties;
        private Dictionary<string, Control> _editors = new Dictionary<string, Control>();

        public override int? _Id { get => _standid; }
        public override DataStandMain dbStand { get => _dbstand; }
        public override Flags Flags { get => _ChangeTracker; }

        public StandAddForm(int StandId, Flags flags, List<IdName> states, Dictionary<int, List<string>> counties)
        {
            _dbh = new DbHandler(WhichDb.SuperAce22);
            _standid = StandId;
            _ChangeTracker = flags;
            // Null inputs become empty collections, so the state combo and the county lookup need
            // no null checks.
            _states = states ?? new List<IdName>();
            _counties = counties ?? new Dictionary<int, List<string>>();

            Text = "Add Stand";
            // Each field takes 30 pixels, plus 50 for the buttons: eight fields give 290.
            ClientSize = new Size(330, 30 * FIELDS.Length + 50);
            for (int i = 0; i < FIELDS.Length; i++)
            {
                Control editor = i < 6 ? new TextEdit() : new ComboBoxEdit();
                editor.Location = new Point(110, 10 + 30 * i);
                editor.Size = new Size(200, 20);
                Controls.Add(new LabelControl { Text = FIELDS[i], Location = new Point(10, 13 + 30 * i) });
                Controls.Add(editor);
                _editors[FIELDS[i]] = editor;
            }
            var cbState = (ComboBoxEdit)_editors["State"];
            cbState.Properties.Items.AddRange(_states.Select(x => x.Name).ToList());
            // Every state change rebuilds the county list, so counties from the previously chosen
            // state do not remain.
            cbState.SelectedValueChanged += (s, e) => loadCounties(cbState.Text);
            var btnSave = new SimpleButton { Text = "Save", Location = new Point(110, 15 + 30 * FIELDS.Length) };
            var btnCancel = new SimpleButton { Text = "Cancel", Location = new Point(210, 15 + 30 * FIELDS.Length) };
            btnSave.Click += btnSave_Click;
            btnCancel.Click += btnCancel_Click;
            Controls.Add(btnSave);
            Controls.Add(btnCancel);
            Load += StandAddForm_Load;
        }

        private void StandAddForm_Load(object sender, EventArgs e)
        {
            // Read through _dbforms, the context that Save later saves.
            _dbstand = _dbforms.Stands.GetOne(_standid);
            if (_dbstand == null) return;
            _editors["StandName"].Text = _dbstand.StandName;
            _editors["TractName"].Text = _dbstand.TractName;
            _editors["Township"].Text = _dbstand.Township;
            _editors["Range"].Text = _dbstand.Range;
            _editors["Section"].Text = _dbstand.Section;
            _editors["Acres"].Text = _dbstand.GrossGeographicAcres?.ToString();
            _editors["State"].Text = _dbstand.State;
            // Counties are loaded before the county text is set, so the stored county appears with
            // its state's list already in place.
            loadCounties(_dbstand.State);
            _editors["County"].Text = _dbstand.County;
        }

        /// <summary>
        /// The county list follows the state picked; a state not in the list leaves it empty.
        /// </summary>
        private void loadCounties(string state)
        {
            var cbCounty = (ComboBoxEdit)_editors["County"];
            cbCounty.Properties.Items.Clear();
            var stateId = _states.FirstOrDefault(x => x.Name == state)?.Id;
            if (stateId != null && _counties.TryGetValue(stateId.Value, out var names))
                cbCounty.Properties.Items.AddRange(names);
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // No stand was loaded, so there is nothing to write.
            if (_dbstand == null) return;
            // These flags, including RecomputeProject, are set before any field is checked.
            _ChangeTracker.Cancelled = false;
            _ChangeTracker.Changed = true;
            _ChangeTracker.RecomputeProject = true;
            // Every field is checked, even after one fails, so each one shows its own message.
            var errors = new Errors();
            // Validation uses each editor's text; for example, Acres arrives as a string.
            foreach (var field in FIELDS)
                _validator.ValidateEdits(_dbstand, _dbforms, field, _editors[field].Text, errors);
            if (errors.Count > 0)
            {
                // Only the first message is shown, and the form stays open so the user can correct
                // it.
                HandleError(errors.GetFirstMessage());
                return;
            }
            try
            {
                _dbforms.Save();
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                // The inner exception's message is shown when there is one, else the exception's
                // own.
                HandleError("Save operation failed! Exception message: \n\r" + (ex.InnerException ?? ex).Message);
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Changed is reset, so the caller sees no edit from this form.
            _ChangeTracker.Cancelled = true;
            _ChangeTracker.Changed = false;
            DialogResult = DialogResult.Cancel;
            Close();
        }
    }
}
