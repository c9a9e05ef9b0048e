/*
 * Base for grid-editing forms that have no project or stand, so their id, project, stand and flags
 * members return null. An edit passes from gv_ValidatingEditor to validateAndUpdateIfGood and then
 * to validateAndAssignFields, which relies on the isMyField, validateField and assignField
 * overrides of derived forms. An accepted edit sets AnyChanges and WasModified. When the form
 * closes, save writes the pending changes and DialogResult reports whether anything was edited.
 */
using Common;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using ObneBex;
using System;
using System.Windows.Forms;
using DbAccess;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using System.Linq;
using System.Data.Common;
using static DevExpress.Skins.Skin;
using Db_Two2;
using BllCompute;

namespace IxteTro
{
    public class EmptyFormsBase : XtraRenneLiaForm
    {
        // we mostly use these from derived classes
        protected DbHandler _dbh;
        protected GridView _gv; // set in derived class

        /// <summary>
        /// This reads through _dbh on every access, so _dbh must be set before any data access.
        /// </summary>
        protected One8Handler _dbforms { get { return _dbh._One8Handler; } }
        protected bool AnyChanges { get; set; }
        protected bool WasModified { get; set; }
        protected override void Dispose(bool disposing)
        {
            if (disposing && _dbh != null)
                _dbh.Dispose();
            base.Dispose(disposing);
        }
        public override int? _Id { get { return null; } }
        public override ComputeProject cpProject { get { return null; } }
        public override Db_Two2.DataProjectMain dbProject { get { return null; } }
        public override Flags Flags { get { return null; } }
        public override ComputeStand cpStand { get { return null; } }
        public override Db_Two2.DataStandMain dbStand { get { return null; } }

        protected bool HandleError(string message, string title = null)
        {
            var _ = XtraMessageBox.Show(message, title ?? "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            return false;
        }

        // These versions of save and formClosing work are for forms that have a simple grid with no other world data other than in the grid. 
        protected virtual void formClosing(object sender, FormClosingEventArgs e)
        {
            // A failed save cancels the close, so the form stays open with the edits still in it.
            if (!save())
            {
                e.Cancel = true;
                return;
            }
            // OK means at least one edit was accepted while the form was open, even if it was
            // saved earlier; Cancel means none was.
            DialogResult = WasModified ? DialogResult.OK : DialogResult.Cancel;
        }
        protected virtual bool save()
        {
            // Validate commits the focused editor's pending value before AnyChanges is checked.
            Validate();
            if (!AnyChanges)
                return true;
            // A failed save is reported: Edit keeps the changes and returns false, Discard drops
            // the failed changes.
            if (!FormHelper.SaveOrDiscard(_dbforms))
                return false;
            // The flag is cleared only after a successful save, so a later save does nothing until
            // a new edit arrives.
            AnyChanges = false;
            return true;
        }      

        // These versions of gv_ValidatingEditor & validateAndUpdateIfGood handle fix and var grid and are overriden in MultiGrid forms
        protected Errors _errors = new Errors();
        protected virtual void gv_ValidatingEditor(object sender, BaseContainerValidateEditorEventArgs e)
        {
            if (!(sender is GridView gv))
                return;
            string member = ParseCore.ParseMemberName(gv.FocusedColumn.FieldName);
            validateAndUpdateIfGood(gv, member, e);
        }
        protected virtual void validateAndUpdateIfGood(GridView gv, string member, BaseContainerValidateEditorEventArgs e)
        {
            object dataRow = gv.GetFocusedRow();
            _errors.Clear();
            var (done, val) = validateAndAssignFields(dataRow, member, e.Value, _errors);
            // done has three states: true means accepted, false means this form does not handle
            // the field, and null means validation failed and the messages are in _errors.
            if (done != true)
                rejectEdit(done, e, _errors);
            else
            {
                // The grid stores the value that assignField returned, not the raw editor value;
                // for example, "" is stored as null.
                e.Value = val;
                AnyChanges = true;
                WasModified = true;
            }
        }
        protected virtual (bool?, object) validateAndAssignFields(object data, string field, object val, Errors errors)
        {
            if (data == null)
                throw new ApplicationException("Unexpected Empty data structure");

            if (!isMyField(field))
                return (false, null);

            var validated = validateField(data, field, val, errors);
            // Any error entry stops the edit before assignField runs.
            if (errors.Count != 0)
                return (null, null);

            object assigned = assignField(data, field, val, validated, errors);
            return (true, assigned);
        }
        new protected void rejectEdit(bool? done, BaseContainerValidateEditorEventArgs e, Errors errors)
        {
            // When done is null, the first validation message is shown; when done is false, an
            // application error names the column of the first error item.
            e.ErrorText = done == null ? errors.GetFirstMessage() : $"Application error. Did not recognize field {errors.GetFirstItem()?._column}";
            e.Valid = false;
        }

        /// <summary>
        /// By default no field is handled, so without an override every edit is rejected as
        /// unrecognized.
        /// </summary>
        protected virtual bool isMyField(string field) { return false; }
        protected virtual object validateField(object data, string membername, object val, Errors errors) { return null; }
        protected virtual object assignField(object data, string field, object val, object validated, Errors errors)
        {
            // An empty-string result becomes null; any other value, including null, is returned
            // unchanged.
            return validated?.ToString() == "" ? null : validated;
        }
    }
}
