/*
 * Gives a form a save step that first commits pending control edits, skips the database when
 * nothing changed, and on a failed save lets the user discard the errors or go back to editing. It
 * also shows error messages and then renews the database context.
 */
using BllCompute;
using Common;
using DbAccess;
using ObneBex;
using System.Windows.Forms;
using UiForms;

namespace IxteTro
{
    // helpers for FormsBase
    public class FormHelper
    {
        DbHandler _dbh;
        ContainerControl _container;
        ICloser _closer;
        One8Handler _dbforms => _dbh._One8Handler;
        private void renewContext() => _dbh.RenewContext(WhichDb.SuperAce22);

        public FormHelper(DbHandler dbh, ContainerControl container, ICloser closer)
        {
            _dbh = dbh;
            _container = container;
            _closer = closer;
        }
        public bool Save()
        {
            _container.Validate();
            // With no tracked changes there is nothing to write, so this counts as a successful
            // save.
            if (!_closer.AnyChanges) return true;

            if (!SaveOrDiscard(_dbforms)) return false;
            // The flag is cleared only after a save or discard succeeds. Choosing Edit leaves it
            // set, so the next save tries again.
            _closer.AnyChanges = false;
            return true;
        }

        public static bool SaveOrDiscard(One8Handler dbforms)
        {
            var errors = dbforms.TrySave();
            if (errors == null)
                return true;

            string decision = errors.Count > 1 ? $"Errors during save. First error: {errors[0]}. Discard or Edit?" : $"Error during save: {errors[0]}. Discard or Edit?";
            var choice = UiFormsMain.InvokeBasicOkCancel("Error during Save", decision, "Discard", "Edit");
            // A false answer means Edit was chosen, so the failed changes stay pending.
            if (!choice) return false;

            dbforms.TrySaveDiscardErrors();
            return true;
        }

        // errors
        public bool HandleError(string message)
        {
            ErrorHandler.ShowErrorMessage(message);
            renewContext();
            return false;
        }
    }
}
