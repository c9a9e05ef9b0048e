using BllCompute;
using BllEdit;
using BllRead;
using BllShadow;
using Common;
using DbAccess;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using Db_Two2;
using ObneBex;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
namespace IxteTro
{
    /// <summary>
    /// handles the grid and binding source together as a unit
    /// </summary>
    public class ShadowedGrid<T, TShadowed> where T : class, new() where TShadowed : class, IShadow
    {
        protected DbHandler _dbh;
        protected One8Handler _dbforms  {get{return _dbh._One8Handler;} }
        protected int _projectid  {get { return _form._Id.Value; } }
        protected ComputeProject _cpproject { get { return _form.cpProject; } }
        protected DataProjectMain _dbproject { get { return _form.dbProject; } }
        protected ComputeStand _cpstand { get { return _form.cpStand; } }
        protected DataStandMain _dbstand { get { return _form.dbStand; } }            

        protected ISuperAceForm _form;
        protected IManageShadowBasic _shadowNames;
        protected IManageShadowedData<T> _shadowData;

        public string _currentDefaultShadowTableName;
        public int? _currentDefaultShadowTableId;
      
        public ShadowManager _shadower = new ShadowManager();

        public Errors _errors = new Errors();
        Editor _edtr = new Editor();
        protected ICloser _saver;
      
        public ShadowedGrid()
        {
        }

        /// <summary>
        /// this pattern of initing fields is important for pattern of when it is done, and to be able to use interfaces for members
        /// </summary>
        /// <param name="dbh"></param>
        /// <param name="form"></param>
        /// <param name="shadowNames"></param>
        /// <param name="shadowSource"></param>
        /// <param name="saver"></param>
        public ShadowedGrid(DbHandler dbh, ISuperAceForm form, IManageShadowBasic shadowNames, IManageShadowedData<T> shadowSource, ICloser saver)
        {
            _dbh = dbh;
            _form = form;
            _shadowNames = shadowNames;
            _shadowData = shadowSource;
            _saver = saver;
        }

        /// <summary>
        /// Starts a new context on the TWO database.
        /// </summary>
        void renewContext()
        {
            _dbh.RenewContext(WhichDb.SuperAce22);
        }

        public ShadowedObject? _shadowing;
        public BindingSource _binding;
        public GridView _gv;
        protected CompanyFolder _folder;


        /// <summary>
        /// Must run before LoadData or edits, since it supplies the binding, view, validator and
        /// shadow kind.
        /// </summary>
        public virtual void Init(CompanyFolder folder, BindingSource binding, GridView gv, IValidator validator, ShadowedObject? shadowing)
        {
            _folder= folder;
            _binding = binding;
            _gv = gv;
            _validator = validator;
            _shadowing = shadowing;

            // all these views seem to need to have this
            gv.OptionsCustomization.AllowColumnMoving = false;
            gv.OptionsCustomization.AllowGroup = false;
            gv.OptionsCustomization.AllowMergedGrouping = DevExpress.Utils.DefaultBoolean.False;
            gv.OptionsCustomization.AllowQuickHideColumns = false;
        }
        /// <summary>
        /// Returns true with nothing to set up when the grid is not shadowed. Otherwise it finds
        /// the default table, first from the stand's data set and then from the project's, and
        /// fails when no name is found for it.
        /// </summary>
        public bool shadowInit()
        {
            if (_shadowing == null)
            {
                return true;
            }

            // then it is a shadowing type to init.  For a table to exist at this point in time, requires that a default has already been made
            // this method is to assume that is the case and that ones default setup has been completed.  So for main form these dont't need to
            // be setup in code but for an embedded form they need to be.

            // 1.1.1.2 the tables are defined by the data project and default rule table.  Reports will want to change this bind, but data integrity will
            // still have the table determined as such.  Reports will have to change table by binding them customly
            _currentDefaultShadowTableId = _shadower.GetShadowSetEntry(_dbstand?.ShadowSetForData, _dbproject.ShadowSetForRule, _shadowing.Value)
                                            ?? _shadower.GetShadowSetEntry(_dbproject.ShadowSetForData, _dbproject.ShadowSetForRule, _shadowing.Value);
            _currentDefaultShadowTableName = _dbforms.Shadows.GetName(_currentDefaultShadowTableId);
            // A default that owns no rows yet, as a new database's GENERAL, is in no use to guard.
            _emptyDefaultAtOpen = _currentDefaultShadowTableId != null
                && !_dbforms.ReadAll<TShadowed>().Any(x => x.ShadowId == _currentDefaultShadowTableId)
                ? _currentDefaultShadowTableId : null;

            return _currentDefaultShadowTableName != null;
        }


        #region events

        public void gv_ValidatingEditor(object sender, DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e)
        {
            string member = ParseCore.ParseMemberName(_gv.FocusedColumn.FieldName);
            validateAndUpdateIfGood(member, e);
        }

        public void btnDeleteRow_ItemClick(object sender, ItemClickEventArgs e)
        {
            DeleteRow(true);
        }

        public bool PrintNeedsUnboundData { get; set; }

        public void btnPrint_ItemClick(object sender, ItemClickEventArgs e)
        {
            FormPrinter<T> fp = new FormPrinter<T>()
            {
                ReportHeader = _shadowData.FORM_TYPE,
                SubTitleName = _shadowNames.BeingEditedShadowTableName ?? _currentDefaultShadowTableName,
                PrintNeedsUnboundData = PrintNeedsUnboundData,
            };
            fp.Print(_gv, _binding);        // if required it will use this and also FormType to know which report to make
        }
        #endregion events

         #region reloading

        public bool? LoadData()
        {
            // The table chosen for editing wins; without one, the default table is used.
            int? shadowTableId = _shadowNames.BeingEditedShadowTableId ?? _currentDefaultShadowTableId;
            connectFilteredBindingSource(shadowTableId);

            // The binding is cleared before this check, so a missing table leaves an empty grid.
            if (shadowTableId == null)
                return false;

            _validator.LoadValidator(_dbforms, _dbproject, shadowTableId.Value);

            return true;
        }

        #endregion reloading

        #region addrow/deleterow

        public void AddRow(string afterAddFocusColumn)
        {
            var (tabletoedit, errormesage) = getEditable();
            if (tabletoedit == null)
            {
                _saver.HandleError(errormesage);
                return;
            }
            // Saved at once so the new records have ids before the reload rebinds the grid.
            addNewRecord(tabletoedit.Value);  
            _saver.Save();
          
            LoadData();     // to enable edit and other buttons

            // if no default, polymorphically focus on second column on add, because the first column will be table name box and not editable
            _gv.FocusedColumn = _gv.Columns[afterAddFocusColumn];
        }

        public void DeleteRow(bool askConfirm = true)
        {
            var (tabletoedit, errormesage) = getEditable();
            if (tabletoedit == null)
            {
                _saver.HandleError(errormesage);
                return;
            }
            if (askConfirm)
            {
                if (DevExpress.XtraEditors.XtraMessageBox.Show("Delete the Select Row(s)?", "Confirmation", MessageBoxButtons.YesNo) != DialogResult.Yes)
                    return;
            }
            int[] rows = _gv.GetSelectedRows();
            deleteRecords(rows);
            _saver.Save();
            LoadData();
        }
        #endregion addorremsorts

        #region private methods
        const string NOT_EDITABLE = "Cannot add/delete rows or change Input/Abbr\nof default Species, Sort or Grade tables\nPlease set different default table before editing this table";
        /// <summary>
        /// Returns a null table id and a message when the validator rejects the edit. A missing
        /// edited-table name counts as the default table, which is protected, and with no validator
        /// every edit is allowed. The default table that owned no rows when the window opened
        /// takes its first rows in that window as any other table does.
        /// </summary>
        public (int? tableid, string errorMessage) getEditable(string fieldname=null, object data=null, object val=null)
        { 
            int? tableid = _shadowNames.BeingEditedShadowTableId ?? _currentDefaultShadowTableId;
            bool isDefault = (_shadowNames.BeingEditedShadowTableName?.Equals(_currentDefaultShadowTableName) ?? true)
                             && !(_emptyDefaultAtOpen != null && tableid == _emptyDefaultAtOpen);
            if(!(_validator?.CanEditItem(isDefault, fieldname, data, val) ?? true))
                        return (null, NOT_EDITABLE);

            return (tableid, null);
        }

        IValidator _validator;
        /// <summary>
        /// the default table's id when it owned no rows at shadowInit, else null
        /// </summary>
        int? _emptyDefaultAtOpen;

        private void validateAndUpdateIfGood(string member, DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e)
        {
            T row = _gv.GetFocusedRow() as T;
            if (row == null)
                return;
            var (tabletoedit, errormesage) = getEditable(member, row, e.Value);
            if (tabletoedit == null)
            {
                // The message reads the rows again, so the refused edit keeps the stored value.
                e.Value = _gv.GetFocusedRowCellValue(_gv.FocusedColumn);
                _saver.HandleError(errormesage);
                return;
            }
        
            // validate; the messages of an earlier edit are dropped first
            _errors.Clear();
            var answer = _validator.ValidateAndAssign(_dbforms, _folder, _cpproject.DbData(), row, member, e.Value, _errors, tabletoedit.Value);
            // A null Item1 means a validation failure whose text is in _errors; false means the
            // field was not recognised.
            if (answer?.Item1 != true)
            { 
                rejectEdit(answer?.Item1, e,_errors);
                return;
            }
            // The validator may return a normalised value, which replaces what was typed.
            e.Value = answer.Item2;
            _saver.AnyChanges = true;
        }

        private void rejectEdit(bool? done, DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e, Errors errors)
        {
            e.ErrorText = done == null ? errors.GetFirstMessage(): $"Application error. Did not recognize field {errors.GetFirstItem()?._column}";
            e.Valid = false;
        }

        #endregion non interface members

        #region overidables

        /// <summary>
        /// obtains a new binding source and reconnects the grid to it
        /// </summary>
        protected virtual void connectFilteredBindingSource(int? ShadowId)
        {
            // Clearing first means a null table id leaves the grid empty rather than showing the
            // old table.
            _binding.Clear();
            if (ShadowId == null) return;
            var sorts = _shadowData.shadowgetFiltered(ShadowId.Value);
            _binding.DataSource = sorts;
        }

        protected virtual void addNewRecord(int ShadowId)
        {
            T newitem = new T() ;
            _shadowData.additem(newitem, ShadowId);
            _saver.AnyChanges = true;
        }

        protected virtual void deleteRecords(int[] rows)
        {
            // Only a List<T> source can be deleted from; shadowgetFiltered returns a List, but a
            // null source from an empty table causes nothing to be deleted.
            List<T> erasing = _binding.DataSource as List<T>;
            if (erasing == null)
                return;
            // Selected indexes are taken from highest to lowest.
            foreach (int erases in rows.Where(h => _gv.IsDataRow(h)).Select(h => _gv.GetDataSourceRowIndex(h)).OrderByDescending(x => x).ToArray())
            {
                T doomed = erasing[erases];
                _shadowData.removeitem(doomed);
            }
            _saver.AnyChanges = true;
        }




        #endregion
    }
}
