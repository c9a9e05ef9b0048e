/*
 * Base for forms that edit the rows of one shadow table on a grid, with the table picked by name
 * in a combo box. Button and grid events are routed to a ShadowedGrid, which holds the binding,
 * the view and the project's default table. On load, setup reads the project, folder and stand,
 * initializes the grid, fills the table box and loads the rows. Switching table, Save As and
 * closing all call Save first, and a false result, meaning the user chose to keep editing, stops
 * that step. Subclasses supply how rows are read, added, removed and copied.
 */
using BllCompute;
using BllEdit;
using BllRead;
using BllShadow;
using Common;
using DbAccess;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using ObneBex;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using UiForms;

namespace IxteTro
{
    public abstract class FormsBase<T, TShadowed> : XtraRenneLiaForm, IManageShadowBasic, IManageShadowedData<T>, ICloser
        where T : class, new()
        where TShadowed : class, Db_Two2.IShadow
    {
        // inits
        protected int _projectid;
        /// <summary>
        /// Created by the full constructor and disposed with the form. It stays null when the
        /// parameterless constructor is used.
        /// </summary>
        protected DbHandler _dbh;
        private FormHelper _formHelper;
        protected BllEdit.Editor _edtr = new Editor();
        protected BllRead.BllReader _reader = new BllReader();
        protected BllCrud.Crudder _crudder = new BllCrud.Crudder();
        /// <summary>
        /// Backing value for AnyChanges, which FormHelper reads and clears after a save.
        /// </summary>
        private bool _anychanges;
        protected List<IdName> _shadowtables;
        protected DevExpress.XtraEditors.ComboBoxEdit _cb;
        protected ShadowedGrid<T, TShadowed> _grid;
        /// <summary>
        /// True while code itself refills the table box, so the change handler neither saves nor
        /// reloads.
        /// </summary>
        protected bool _amLoading;

        public FormsBase() : base() { }
        public FormsBase(ComputeProject project, ComputeStand stand, Flags flags)
            : base(project, stand, flags)
        {
            // The base constructor has already stored the project, so its database id can be read
            // here.
            _projectid = _cpproject.DbData().Id;
            _dbh = new DbHandler(WhichDb.SuperAce22);
            // The form itself fills all four of the grid's form arguments.
            _grid = new ShadowedGrid<T, TShadowed>(_dbh, this, this, this, this);
            // FormHelper validates this form's controls and reads and clears its AnyChanges.
            _formHelper = new FormHelper(_dbh, this, this);
        }

        /// <summary>
        /// The result decides each row copy in duplicateTable: null aborts the copy with an error,
        /// true keeps the copy, and false skips the row.
        /// </summary>
        public abstract bool? duplicateitem(T old, T noo, int ShadowId);
        public abstract IList<T> shadowgetFiltered(int ShadowId);
        public abstract void additem(T item, int ShadowId);
        public abstract void removeitem(T item);
        public abstract string FORM_TYPE { get; }

        protected override void Dispose(bool disposing)
        {
            // The null check covers forms built with the parameterless constructor.
            if (disposing && _dbh != null)
            {
                _dbh.Dispose();
            }
            base.Dispose(disposing);
        }


        // the load
        public void BaseLoad(BindingSource binding, GridView gv, BllEdit.IValidator validator, ComboBoxEdit cb, ShadowedObject? shadowing)
        {
            // _cb is set before setup because shadowInit fills the drop-down only when a box
            // exists.
            _cb = cb;

            setup(binding, gv, validator, shadowing);
        }
        /// <summary>
        /// Hooks the controls of a one-grid table form to the handlers below; the grid loads when
        /// the form does, and a new row takes the focus in the first column.
        /// </summary>
        protected void InitTable(TableFormControls c, IValidator validator, ShadowedObject? shadowing)
        {
            c.btnSave.ItemClick += btnSave_ItemClick;
            c.btnSaveAs.ItemClick += btnSaveAs_ItemClick;
            c.btnDeleteTable.ItemClick += btnDeleteTable_ItemClick;
            c.btnSetAsDefault.ItemClick += btnSetAsDefault_ItemClick;
            c.btnPrint.ItemClick += btnPrint_ItemClick;
            // The new row's focus goes to whichever column is first in the view when the button is
            // clicked.
            c.btnAddRow.ItemClick += (s, e) => AddRow(c.view.Columns[0].FieldName);
            c.btnDeleteRow.ItemClick += btnDeleteRow_ItemClick;
            c.view.ValidatingEditor += gv_ValidatingEditor;
            c.cbTableName.SelectedValueChanged += cbShadowTableName_SelectedValueChanged;
            FormClosing += Form_FormClosing;
            Load += (s, e) =>
            {
                BaseLoad(c.binding, c.view, validator, c.cbTableName, shadowing);
                // The count is taken after BaseLoad, so it shows the rows bound for the chosen
                // table.
                c.lblStatus.Caption = string.Format("{0} Records Loaded", c.binding.Count);
            };
        }
        private void setup(BindingSource binding, GridView gv, IValidator validator, ShadowedObject? shadowing)
        {
            // Project, folder and, when a stand is given, the stand row are read before the grid
            // is initialized.
            dbProject = _edtr.GetProject(_dbforms, _projectid);
            folder = _edtr.GetFolderForProject(_dbforms, _projectid);
            if (cpStand != null) dbStand = _edtr.GetStand(_dbforms, _cpstand._DbData.Id);

            // Without a project or folder the grid is never initialized and no rows load.
            if (dbProject == null || folder == null) return;

            _grid.Init(folder, binding, gv, validator, shadowing);
            // If shadow setup fails, the grid is left empty.
            if (!shadowInit()) return;

            _grid.LoadData();
        }
        protected virtual bool shadowInit()
        {
            if (!_grid.shadowInit()) return false;

            // The box is filled with the grid's default table preselected, and the returned name
            // is not used.
            if (_cb != null)
                _ = initShadowTableDropDown(_grid._currentDefaultShadowTableName);

            return true;
        }

        // manager
        public override int? _Id { get { return dbProject?.Id; } }
        protected virtual ComputeProject _cpproject => cpProject;
        protected virtual ComputeStand _cpstand => cpStand;
        protected virtual Flags _ProjectFlags => Flags;
        protected virtual Db_Two2.DataProjectMain _dbproject => dbProject;
        protected virtual Db_Two2.DataStandMain _dbstand => dbStand;
        protected virtual Db_Two2.CompanyFolder _folder => folder;

        /// <summary>
        /// Changing this value marks the project flags as changed, whatever value is assigned, but
        /// only while the box shows the project's default table. Edits to any other table leave the
        /// project flags alone.
        /// </summary>
        public virtual bool AnyChanges
        {
            get => _anychanges;
            set
            {
                _anychanges = value;

                // If there is no box, the name is null and the comparison gives false.
                if (BeingEditedShadowTableName?.Equals(_grid._currentDefaultShadowTableName) ?? false)
                {
                    _ProjectFlags.Changed = true;
                    if (_grid._shadowing != null)
                        _grid._shadower.assessShadowChangeImpact(_ProjectFlags, _grid._shadowing.Value);
                }
            }
        }

        public virtual bool CanEditActive => true;

        public string BeingEditedShadowTableName
        {
            get => _cb?.Text;
            set => _cb.Text = value;
        }

        public int? BeingEditedShadowTableId
        {
            // Null when the list or box is missing or the box text matches no table name.
            get => getIdFromName(_shadowtables, _cb?.Text);
            // An id that is not in the list sets the box text to null.
            set => _cb.Text = _shadowtables?.FirstOrDefault(x => x.Id == value)?.Name;
        }
        public string CurrentDefaultShadowTableName => _grid._currentDefaultShadowTableName;
        public int? CurrentDefaultShadowTableId => _grid._currentDefaultShadowTableId;
        public List<IdName> ShadowTableNames => _shadowtables;
        /// <summary>
        /// A null or empty list leaves the box as it is.
        /// </summary>
        public void Reload(string chosen) => loadDropDownBox(_cb, _shadowtables, chosen);

        /// <summary>
        /// By default the rows for copying are the same as the filtered rows, and subclasses can
        /// widen them.
        /// </summary>
        public virtual IList<T> shadowgetUnfiltered(int ShadowId)
        {
            return shadowgetFiltered(ShadowId);
        }
        public BindingSource _binding => _grid._binding;
        public GridView _gv => _grid._gv;
        public Errors _errors => _grid._errors;
        public ShadowManager _shadower => _grid._shadower;
        protected One8Handler _dbforms => _dbh._One8Handler;


        protected virtual void gv_ValidatingEditor(object sender, DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e)
        {
            _grid.gv_ValidatingEditor(sender, e);
        }
        protected virtual void btnDeleteRow_ItemClick(object sender, ItemClickEventArgs e)
        {
            _grid.btnDeleteRow_ItemClick(sender, e);
        }

        protected virtual void btnPrint_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            _grid.btnPrint_ItemClick(sender, e);
        }
        public void AddRow(string afterAddFocusColumn)
        {
            _grid.AddRow(afterAddFocusColumn);
        }

        // shadow handlers
        protected void cbShadowTableName_SelectedValueChanged(object sender, EventArgs e)
        {
            // Text changes made by loadDropDownBox are ignored here.
            if (_amLoading) return;
            // If the user chooses to keep editing, the previous table's rows stay loaded.
            if (!Save()) return;
            _grid.LoadData();
        }
        protected void btnSave_ItemClick(object sender, ItemClickEventArgs e)
        {
            _ = Save();
        }
        protected void btnSaveAs_ItemClick(object sender, ItemClickEventArgs e)
        {
            DuplicateTable();
        }
        protected void btnSetAsDefault_ItemClick(object sender, ItemClickEventArgs e)
        {
            SetAsDefault();
        }
        protected void btnDeleteTable_ItemClick(object sender, ItemClickEventArgs e)
        {
            DeleteTable();
        }
        protected void Form_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            // Closing is cancelled when the user chose to keep editing after a failed save.
            if (!Save()) e.Cancel = true;
        }
        protected virtual void SetAsDefault()
        {
            var name = _cb.Text;
            var ShadowId = getIdFromName(_shadowtables, name);
            if (!ShadowId.HasValue) // the text in the drop down wasn't re-added to combo on successful save, so blocking
            {
                // HandleError also renews the context and reloads the grid.
                HandleError("Did not recognize table.");
                return;
            }

            DevExCommon.SplashScreenHandler.Show("Processing ...");
            setDefaultShadow(ShadowId.Value);
            Flags.RefreshDbData = true;
            DevExCommon.SplashScreenHandler.Hide();
        }
        public virtual bool Save()
        {
            return _formHelper.Save();
        }
        public bool HandleError(string message)
        {
            // FormHelper.HandleError always returns false, so callers can use this call as their
            // failure result.
            var handled = _formHelper.HandleError(message);
            // The message renews the forms context, so the rows are read again from the new one
            // and later edits are saved.
            _grid.LoadData();
            return handled;
        }


        protected void DuplicateTable()
        {
            // Pending edits are saved first, and choosing Edit stops the copy before any name is
            // asked for.
            if (!Save()) return;

            // The name is trimmed and upper-cased, and a null answer stops here.
            var tablename = UiFormsMain.InvokeBasicInput("Save To New Table", "Enter Table Name")?.Trim()?.ToUpper();
            if (tablename == null) return;
            // Both sides are upper-cased, so "general" clashes with an existing "General".
            if (_shadowtables.Any(x => x.Name.ToUpper() == tablename))
            {
                _ = HandleError("Already have table with Tablename: " + tablename);
                return;
            }

            // The id comes from the folder's table names, and the name is added there if it is
            // missing.
            var ShadowId = findOrAddShadowName(tablename);

            DevExCommon.SplashScreenHandler.Show("Processing ...");
            var oksofar = duplicateTable(ShadowId);
            DevExCommon.SplashScreenHandler.Hide();
            // If the copy fails or the source table has no rows, the box and list are left
            // unchanged.
            if (!oksofar) return;
            // this forces shadowTable selector reload to have the new table in the drop down, so can select on re-show/just appear selected
            if (!_shadowtables.Any(x => x.Id == ShadowId))
            {
                var newitem = new Common.IdName() { Id = ShadowId, Name = tablename };
                _shadowtables.Add(newitem);
            }
            // The box now selects the new table, and the grid loads its copied rows.
            loadDropDownBox(_cb, _shadowtables, tablename);
            _grid.LoadData();
        }
        protected void DeleteTable()
        {
            var del_item = VerifyBeforeDeleteEntireTable();
            if (del_item != null)
            {
                DevExCommon.SplashScreenHandler.Show("Processing ...");
                deleteShadowEntriesForTable(del_item);
                DevExCommon.SplashScreenHandler.Hide();
            }
            // The grid reloads whether or not anything was deleted.
            _grid.LoadData();
        }

        /// <summary>
        /// verify we can delete it - database verify is also done
        /// this check is from list shadowTableNames, which is a subset
        /// because we reject ones that have projectid's beyond the selected PID
        /// so that is just for user comfort, but does not verify the shadow row is
        /// NOT in use elsewhere in another project or stand. It turns out, that query is complicated
        /// so we made a reject to parallel this one, and added it to the Db's AdminCheckDiagnos
        /// </summary>
        protected virtual IdName VerifyBeforeDeleteEntireTable()
        {
            var title = _cb.Text;
            var del_item = getItemFromName(_shadowtables, title);
            if (del_item == null) 
            { 
                HandleError("Did not recognize table to be deleted.");
                return null; 
            }
            if (title.Equals(_grid._currentDefaultShadowTableName))
            {
                HandleError("Cannot delete the Project default table.\nTo delete, change the default table to a different table.");
                return null;
            }
            // A table that any stand still uses cannot be deleted.
            var instandids = _grid._shadower.GetStandsUsingShadowTable<TShadowed>(_dbforms, del_item.Id);
            if (instandids?.Count > 0)
            {
                var first = _reader.GetStand(_dbforms, instandids[0])?.MatchKey;
                // Only the first stand is named, and " and others" is added when there are two or
                // more.
                var others = instandids.Count() > 1 ? " and others" : "";

                HandleError(string.Format("Cannot delete the table.\n. In Use by Stand: {0}{1}", first, others));
                return null;
            }

            var result = DevExpress.XtraEditors.XtraMessageBox.Show(string.Format("You are about to delete {0} Table. Are you sure?", title), "Confirm delete",
                System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question);

            if (result != System.Windows.Forms.DialogResult.Yes) return null;
            return del_item; 
        }

        // shadow managers
        protected virtual void setDefaultShadow(int ShadowId)
        {
            // Without a shadowed object, neither the default nor any flag changes.
            if (_grid._shadowing == null) return;

            _grid._shadower.SetShadowSetEntry(_dbforms, _grid._shadowing.Value, ShadowId, _dbproject);
            AnyChanges = true;
            _ProjectFlags.ShadowChanged = true;
            _grid._shadower.assessShadowChangeImpact(_ProjectFlags, _grid._shadowing.Value);

            // The grid's default now matches the box. Later edits then flag the project, and
            // Delete Table refuses this table.
            _grid._currentDefaultShadowTableId = BeingEditedShadowTableId;
            _grid._currentDefaultShadowTableName = BeingEditedShadowTableName;
            _ = Save();
        }

        protected virtual int findOrAddShadowName(string name)
        {
            return _grid._shadower.FindOrAddShadowTableName(_dbforms, _folder.Id, name);
        }
        /// <summary>
        /// Copies every row of the table shown in the box into the table ShadowId, using
        /// duplicateitem. It returns false when the source has no rows or a copy fails.
        /// </summary>
        protected virtual bool duplicateTable(int ShadowId)
        {
            var del_item = getItemFromName(_shadowtables, _cb.Text);
            // HandleError returns false, which becomes this method's result.
            if (del_item == null) return HandleError("Error with current table.");

            var recordset = shadowgetUnfiltered(del_item.Id);
            if (recordset == null || recordset.Count <= 0) return false;

            var noos = new List<T>();
            foreach (var item in recordset) // the many to many issue of casting call here
            {
                var noo = new T();
                var good = duplicateitem(item, noo, ShadowId);

                if (good == null) return HandleError("Could not duplicate table.");
                else if (good == true) noos.Add(noo);
            }
            // The copied entities are written here, and the save result is not checked.
            _ = _dbforms.SaveNoRethrow();
            return true;
        }

        protected virtual void deleteShadowEntriesForTable(IdName del_item)
        {
            // Without a shadowed object, nothing is deleted.
            if (_grid._shadowing == null) return;
            _grid._shadower.DeleteShadowedEntriesFromShadowedObject(_dbforms, _grid._shadowing.Value, del_item.Id);
            AnyChanges = true;
            var saved = Save();
            // If the save fails, the table stays in the list and the box.
            if (!saved) return;

            removeItem(_shadowtables, del_item.Name);
            // After the delete, the box falls back to the project's default table.
            loadDropDownBox(_cb, _shadowtables, _grid._currentDefaultShadowTableName);
        }

        protected virtual string initShadowTableDropDown(string initname)
        {
            // Reads the folder's table names and adds the default if it is missing. initname is
            // selected only when it is in the list; otherwise the box keeps its current text.
            _shadowtables = _grid._shadower.GetShadowTableNames<TShadowed>(_dbforms, _folder.Id);
            addMissingTable(_grid._currentDefaultShadowTableId, _grid._currentDefaultShadowTableName);

            if (_shadowtables.Any(x => x.Name == initname))
                _cb.Text = initname;
            loadDropDownBox(_cb, _shadowtables, _cb.Text); // doesn't work with CheckedCombo
            return _cb.Text;
        }

        // list and dd utilities

        /// <summary>
        /// Adds a named table the list lacks: the project's default is a table of its kind before
        /// it owns a row, as a new database's GENERAL.
        /// </summary>
        protected void addMissingTable(int? id, string name)
        {
            // Example: if the default has id 7 and is named GENERAL but no listed entry has id 7,
            // that pair is appended.
            if (id != null && name != null && !_shadowtables.Any(x => x.Id == id))
                _shadowtables.Add(new IdName { Id = id.Value, Name = name });
        }

        protected void removeItem(List<IdName> list, string name)
        {
            // The match is by exact, case-sensitive name, and only the first match is removed.
            var matched = list.Where(x => x.Name == name)?.FirstOrDefault();
            if (matched == null) return;
            list.Remove(matched);
        }
        protected int? getIdFromName(List<IdName> list, string name)
        {
            // A null list or an unknown name gives null.
            var matched = list?.Where(x => x.Name == name)?.FirstOrDefault();
            return matched?.Id;
        }
        protected IdName getItemFromName(List<IdName> list, string name)
        {
            return list.Where(x => x.Name == name).FirstOrDefault();
        }
        protected void loadDropDownBox(ComboBoxEdit cb, List<IdName> list, string chosen)
        {
            // A null or empty list leaves the box untouched, including its text.
            if (!(list?.Count > 0)) return;

            // The earlier flag is saved and restored, so a caller that already set _amLoading
            // keeps it set after this returns.
            var AmLoading = _amLoading;
            _amLoading = true;

            cb.Properties.Items.BeginUpdate();
            cb.Properties.Items.Clear();
            foreach (var t in list)
                _ = cb.Properties.Items.Add(t.Name);
            // The text is set while _amLoading is true, so the table change handler returns early.
            cb.Text = chosen;
            cb.Properties.Items.EndUpdate();

            _amLoading = AmLoading;
        }
        protected void loadDropDownBox(ComboBoxEdit cb, List<string> list, string chosen)
        {
            if (!(list?.Count > 0)) return;

            // Works like the IdName overload, but takes plain names.
            var AmLoading = _amLoading;
            _amLoading = true;

            cb.Properties.Items.BeginUpdate();
            cb.Properties.Items.Clear();
            foreach (var t in list)
                _ = cb.Properties.Items.Add(t);
            cb.Text = chosen;
            cb.Properties.Items.EndUpdate();

            _amLoading = AmLoading;
        }
        protected void loadCheckedDropDownBox(DevExpress.XtraEditors.CheckedComboBoxEdit cb, List<IdName> list)
        {
            var AmLoading = _amLoading;
            _amLoading = true;

            cb.Properties.Items.BeginUpdate();
            cb.Properties.Items.Clear();
            foreach (var t in list)
                _ = cb.Properties.Items.Add(t.Name, System.Windows.Forms.CheckState.Unchecked, true);
            cb.Properties.Items.EndUpdate();

            _amLoading = AmLoading;
        }

    }
}
