/*
 * Shows a project's section ownership records in an editable grid and keeps a ZM/ZP adjustment
 * stand for each section in step with its legal acres. The constructor wires the grid, binding
 * source and database handler. On load, loadData reads the folder, the project, the ZM and ZP code
 * ids, the ownership rows and the existing ZM/ZP stands, and only then are the rows bound. Legal
 * Acres and ZM/ZP are unbound columns: editing either one recomputes the other from the row's
 * stand acres, refreshes the other cell, and updates or creates that section's ZM/ZP stand.
 */
using BllCompute;
using BllCrud;
using BllEdit;
using Common;
using DbAccess;
using Db_Two2;
using DevExpress.Data;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace IxteTro {
    public partial class OwnershipForm : EmptyFormsBase {
        private readonly Editor _edtr = new Editor();
        private readonly Crudder _crudder = new Crudder();
        protected int _projectid;
        protected CompanyFolder _folder;
        protected ComputeProject _cpproject;
        protected DataProjectMain _dbProjectOverride;
        BindingSource _binding;
        protected IValidator _validator;

        /// <summary>
        /// Rows bound to the grid; _zmzp caches this project's stands whose NonTimberedId is the ZM
        /// or ZP id.
        /// </summary>
        List<DTOs.FormsOwnershipRecord> _data;
        List<DataStandMain> _zmzp;
        /// <summary>
        /// Ids of the ZM and ZP codes for the project's non-timbered shadow set; loadData stops
        /// unless both are found, which lets adjustZmzps read .Value on them.
        /// </summary>
        int? _zmid = null, _zpid = null;

        public OwnershipForm () {
        }
        public OwnershipForm(ComputeProject project) {
            _edtr = new Editor();
            _crudder = new Crudder();
            InitializeComponent();

            _cpproject = project;
            _projectid = _cpproject.DbData ().Id;
            // The unbound-column handler refreshes cells through _gv.
            _gv = gridView1;
            _dbh = new DbHandler(WhichDb.SuperAce22);
            _binding = ownershipBindingSource;
            gridView1.ValidatingEditor +=  gv_ValidatingEditor;
            this.FormClosing += formClosing;
        }

        /// <summary>
        /// If loadData fails, no records are bound.
        /// </summary>
        private void OwnershipForm_Load (object sender, EventArgs e) {
            if (!loadData ()) {
                return;
            }
            _binding.Clear();
            _binding.DataSource = _data;
        }

        /// <summary>
        /// Returns the project read in loadData, so it is null until that step succeeds; the shadow
        /// id lookup reads it through this property.
        /// </summary>
        public override DataProjectMain dbProject => _dbProjectOverride;

        private bool loadData () {
            _folder = _edtr.GetFolderForProject (_dbforms, _projectid);
            if (_folder == null) {
                return false;
            }
            _dbProjectOverride = _dbforms.DataProjects.ReadOne (_projectid);
            if (_dbProjectOverride == null) {
                return false;
            }
            var shadowid = dbProject.ShadowSetForSupple.SuppleNonTimberedShadowId;
            // When no row matches the shadow and code, ?.Id leaves the id null.
            _zmid = _dbforms.SuppleData.ReadOne ( x => x.ShadowId == shadowid && x.Code == "ZM") ?.Id;
            _zpid = _dbforms.SuppleData.ReadOne ( x => x.ShadowId == shadowid && x.Code =="ZP") ?.Id;
            if (!_zmid.HasValue || !_zpid.HasValue) {
                HandleError ("Internal Table error. Missing definitions for ZM and ZP", null);
                return false;
            }
            _data = _dbforms.Sections.PullOwnershipForEdits (_dbforms,  _projectid);
            _zmzp = _dbforms.Stands.GetMany (x => x.DataProjectMainId == _projectid && (x.NonTimberedId == _zmid || x.NonTimberedId == _zpid)).ToList ();

            return true;
        }

        /// <summary>
        /// On a get, the value comes from getValue. On a set, the value is parsed to double?,
        /// stored by setValues, and the form is marked modified. Because setValues also changes the
        /// other unbound value, that cell is refreshed; for example, editing ubDelta refreshes
        /// ubLegalAcres.
        /// </summary>
        void gridView1_CustomUnboundColumnData (object sender, CustomColumnDataEventArgs e) {
            string member = Common.ParseCore.ParseMemberName (e.Column.FieldName);
            if (e.IsGetData) {
                e.Value = getValue (member, e.Row, e.Column);
            } else if (e.IsSetData) {
                if (!setValues (member, e.Row, e.Column, e.Value == null ? (double?)null : e.Value.parse_d ()))
                    return;
                AnyChanges = WasModified = true;
                // here we need to update other calculated columns
                string relatedFieldName = member.Equals ("ubDelta") ? "ubLegalAcres" : "ubDelta";
                var column = _gv.Columns [relatedFieldName];
                // The list index is mapped to a grid row handle; if there is no valid handle, the
                // refresh is skipped.
                var rowHandle = _gv.GetRowHandle (e.ListSourceRowIndex);
                if (column == null || rowHandle == GridControl.InvalidRowHandle)
                    return;
                _gv.RefreshRowCell (rowHandle, column);
            }
        }
        void gridView1_CellValueChanged (object sender, CellValueChangedEventArgs e) {
            AnyChanges = true;
            WasModified = true;
        }
        void gridView1_KeyDown (object sender, KeyEventArgs e) {
        }

        /// <summary>
        /// Only Owner, ubLegalAcres and ubDelta are handled by validateField and assignField; any
        /// other name returns false.
        /// </summary>
        protected override bool isMyField (string field) {
            if (field.Equals ("Owner") || field.Equals ("ubLegalAcres") || field.Equals ("ubDelta"))
                return true;
            return false;
            
        }

        /// <summary>
        /// Null or empty input returns "" before the switch. Owner goes through Valids.trimString
        /// with a limit of 12. The acre fields are parsed by Valids.parseValidDouble, which reports
        /// problems into errors. Any other name throws.
        /// </summary>
        protected override object validateField (object data, string membername, object val, Errors errors) {
            string value = val != null ? val.ToString () : null;
            if (string.IsNullOrEmpty (value))
                return "";
            switch (membername) {
                case "Owner":
                return Valids.trimString (value, 12);
                case "ubLegalAcres":
                case "ubDelta":
                    return Valids.parseValidDouble (val, null, null, membername, errors, ErrorCategory.IncorrectInput, null, true);
                default:
                    throw new ApplicationException ("Unexpected case branch");
            }
        }

        /// <summary>
        /// Only Owner is written to the record here; the acre fields return the validated value
        /// unchanged, because setValues stores them. A row of another type gives null.
        /// </summary>
        protected override object assignField (object data, string field, object val, object validated, Errors errors) {
            var row = data as DTOs.FormsOwnershipRecord;
            if (row == null)
                return null;
            switch (field) {
                case "Owner":
                    row.ownership.Owner = validated as string;
                    return validated;
                case "ubLegalAcres":
                case "ubDelta":
                    return validated;
                default:
                    throw new ApplicationException ("Unexpected case branch");
            }
        }

        /// <summary>
        /// Returns Delta for ubDelta and LegalAcres for any other member.
        /// </summary>
        double? getValue(string member, object row, object colum) {
            if (!(row is DTOs.FormsOwnershipRecord myRow))  return null;
            if (member.Equals("ubDelta"))
                return myRow.Delta;
            return myRow.ownership.LegalAcres;
        }

        /// <summary>
        /// Keeps LegalAcres equal to StandAcres plus Delta. With StandAcres 40, entering legal
        /// acres 42.5 gives Delta 2.5; entering a delta of -3 gives legal acres 37. A null value
        /// clears both.
        /// </summary>
        private bool setValues (string member, object row, GridColumn column, double? v) {
            if (!(row is DTOs.FormsOwnershipRecord myRow)) {
                return false;
            }
            if (member.Equals ("ubDelta")) {
                myRow.Delta = (float?)v;
                myRow.ownership.LegalAcres = myRow.StandAcres + v;
            } else {
                myRow.ownership.LegalAcres = v;
                myRow.Delta = (float?)(v - myRow.StandAcres);
            }
            // A null delta skips the ZM/ZP adjustment.
            if (myRow.Delta.HasValue)
                adjustZmzps (myRow, myRow.Delta.Value);
            return true;
        }

        void adjustZmzps (DTOs.FormsOwnershipRecord row, double deltaAcres) {
            // Without a loaded ZM/ZP list nothing is updated; an empty list still lets a section
            // get its first adjustment stand.
            if (_zmzp == null) {
                return;
            }
            var sec = row.ownership;
            // The cached stand is matched to the section by DataSectionMainId.
            var zmzp = _zmzp.FirstOrDefault (x => x.DataSectionMainId ==  sec.Id);
            if (zmzp != null) {
                _edtr.UpdateZmzp( _projectid, zmzp, deltaAcres);
            } else {
                // A state or county of "**" is passed as null.
                var newOne = _crudder.CreateZmzpStand (sec, deltaAcres, _zmid.Value, _zpid.Value, row.State != "**" ? row.State : null, row.County != "**" ? row.County : null);
                _dbforms.Stands.Add (newOne);
                // Adding the new stand to the cache sends later edits for this section down the
                // update path instead of creating another stand.
                _zmzp.Add (newOne);
                AnyChanges = WasModified = true;
                // The new stand is saved at once rather than on close.
                save ();
            }
 


        }
    }

}
