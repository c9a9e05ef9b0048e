/*
 * Keeps a combo box of a project's shadow tables in step with the table chosen for editing and
 * with the project's default table, and runs the set-default, duplicate and delete actions on
 * them. Init sets the folder, the table list and the default, and hooks the combo box last. The
 * shared list _shadowtables is the caller's own list, and the actions edit it in place before
 * reloading the combo box. Picking a table in the box saves through _saver and reloads through
 * _datum. The heavy work of each action is handed to the interface passed in, between
 * splash-screen calls.
 */
using BllShadow;
using BllEdit;
using Common;
using DevExpress.XtraEditors;
using System;
using System.Collections.Generic;
using UiForms;
using DevExCommon;
using System.Linq;
using ObneBex;
using Db_Two2;
using DbAccess;

namespace IxteTro
{

    public class ShadowedTableManager : IManageShadowBasic
    {
        /// <summary>
        /// Read through _dbh on each access, so it follows whatever handler _dbh holds at that
        /// moment.
        /// </summary>
        protected One8Handler _dbforms => _dbh._One8Handler;
        protected DbHandler _dbh;
        protected CompanyFolder _folder;
        protected DataProjectMain _dbProject;
        private BllRead.BllReader _reader = new BllRead.BllReader();
        protected Editor _edtr = new Editor();
        private ShadowManager _shadower = new ShadowManager();
        protected DevExpress.XtraEditors.ComboBoxEdit _cb;
        protected ILoadShadowTable _datum;
        protected ICloser _saver;
        /// <summary>
        /// Set while initShadowTableDropDown fills the combo box so the change handler ignores
        /// those changes.
        /// </summary>
        protected bool _amLoading = false;
        /// <summary>
        /// The list passed to Init, kept by reference: tables added or removed here change the
        /// caller's list too, and ShadowTableNames returns it.
        /// </summary>
        protected List<Common.IdName> _shadowtables;

        void renewContext(){
            _dbh.RenewContext(WhichDb.SuperAce22);
        }

        public string CurrentDefaultShadowTableName { get; private set; }
        public int? CurrentDefaultShadowTableId { get; private set; }
        public string BeingEditedShadowTableName { get; set; }
        public int? BeingEditedShadowTableId { get; set; }
        public List<IdName> ShadowTableNames => _shadowtables;
        public void Reload(string chosen)
        {
            reload(chosen);
        }
        public ShadowedTableManager(){}
        public ShadowedTableManager(DbHandler dbh,
                                 DevExpress.XtraEditors.ComboBoxEdit cb,
                                 ILoadShadowTable datum,
                                 ICloser saver)
        {
            _dbh = dbh;
            _cb = cb;
            _datum = datum;
            _saver = saver;
        }
        public virtual void Init(DataProjectMain dbProject,
                                 ShadowedObject? shadowing,
                                 List<IdName> shadowtables)
        {
            _dbProject = dbProject;
            _shadowtables = shadowtables;
            _folder = _edtr.GetFolderForProject(_dbforms, _dbProject.Id);
            // shadowing must have a value; the default table id comes from the project's data and
            // rule shadow sets for that object, and may be null.
            int? thisTableId = _shadower.GetShadowSetEntry(dbProject.ShadowSetForData,
                                                           dbProject.ShadowSetForRule,
                                                           shadowing.Value);
            string defaultName = _dbforms.Shadows.GetName(thisTableId);
            CurrentDefaultShadowTableName = defaultName;
            // The default is a table of this kind before it owns a row, as a new database's
            // GENERAL, so the list gets it when it lacks it.
            if (defaultName != null && !_shadowtables.Any(x => x.Id == thisTableId))
                _shadowtables.Add(new IdName { Id = thisTableId.Value, Name = defaultName });
            IdName defaultItem = initShadowTableDropDown(defaultName);
            // The default id is taken from the list entry. It stays null only when the project's
            // sets name no table for this kind.
            CurrentDefaultShadowTableId = defaultItem?.Id;
            // Editing starts on the default table.
            BeingEditedShadowTableId = CurrentDefaultShadowTableId;
            BeingEditedShadowTableName = CurrentDefaultShadowTableName;
            // Hooked after the first fill, so loading the box during Init does not run a save and
            // reload.
            _cb.SelectedValueChanged += cbShadowTableName_SelectedValueChanged;
        }
        /// <summary>
        /// Runs when the user picks a table: the edited id is found by name in the list, then
        /// _saver.Save and _datum.loadData run, in that order.
        /// </summary>
        void cbShadowTableName_SelectedValueChanged(object sender, System.EventArgs e)
        {
            if (_amLoading)
                return;
            string name = _cb.Text;
            BeingEditedShadowTableId = getItemFromName(_shadowtables, name).Id;
            BeingEditedShadowTableName = name;

            _saver.Save();
            _datum.loadData();
        }

        void reload(string chosen)
        {
            DevExUtils.loadDropDownBox(_cb, _shadowtables, chosen);
        }
        IdName initShadowTableDropDown(string initname)
        {
            if(_amLoading)
                return null;
            _amLoading = true;
            // Match is by exact name; when none matches, the box keeps its current text and null
            // is returned, and Init then leaves the default id null.
            IdName item = _shadowtables.FirstOrDefault(x => x.Name == initname);
            if(item != null)
                _cb.Text = initname;
            DevExUtils.loadDropDownBox(_cb, _shadowtables, _cb.Text);
            _amLoading = false;
            return item;
        }
        public virtual void TriggerSetAsDefault(Flags flags,
                                                ISetDefaultShadowTable defaulter)
        {
            // Without an edited id nothing is sent to the defaulter; the context is renewed after
            // the error message.
            if (!BeingEditedShadowTableId.HasValue)
            {
                ErrorHandler.ShowErrorMessage("Did not recognize table.");
                renewContext();
                return;
            }
            SplashScreenHandler.Show("Processing ...");
            bool worked = defaulter.setDefaultTable(BeingEditedShadowTableId.Value);
            SplashScreenHandler.Hide();
            // On failure the flags and the current default stay as they were.
            if (!worked)
                return;
            flags.ShadowChanged = true;
            flags.RefreshDbData = true;
            // On success the edited table becomes the current default, which
            // VerifyBeforeDeleteEntireTable then refuses to delete.
            CurrentDefaultShadowTableId = BeingEditedShadowTableId;
            CurrentDefaultShadowTableName = BeingEditedShadowTableName;
        }

        public void TriggerDuplicateTable(
                                IDuplicateTable duplicator)
        {
            // A failed save ends the action before the user is asked for a name.
            if(!_saver.Save())
                return ;
            // The name is trimmed and upper-cased, and a null reply ends the action; the clash
            // check compares upper-cased names, so " general " becomes GENERAL and is refused if
            // General exists.
            string tablename = UiFormsMain.InvokeBasicInput
                                ("Save To New Table", "Enter Table Name")?.Trim()?.ToUpper();
            if(tablename == null)
                return ;
            if (_shadowtables.Any(x => x.Name.ToUpper() == tablename))
            {
                _saver.HandleError("Already have table with Tablename: " + tablename);
                return;
            }
            SplashScreenHandler.Show("Processing ...");
            // Gets an id for the name under the project's folder, which the duplicator then fills.
            int newtableid = _shadower.FindOrAddShadowTableName(_dbforms, 
                                                                _folder.Id,
                                                                tablename);
            bool duplicated = duplicator.duplicateTable(newtableid);
            SplashScreenHandler.Hide();
            if (!duplicated)
                return;
            _dbforms.SaveNoRethrow();
            // Added only when absent, so a table already known by id is not listed twice; the box
            // is then reloaded with the new table selected.
            if (!_shadowtables.Any(x => x.Id == newtableid))
            {
                IdName item = new IdName () { Id = newtableid, Name = tablename };
                _shadowtables.Add(item);
            }
            reload(tablename);
            _datum.loadData(); 
        }
        public bool DuplicateRows<T>(IManageShadowedDataEx<T> source, int nooId) where T : class, new()
        {
            // Copies the rows of the table being edited into table nooId. Returns false when there
            // is nothing to copy.
            if (!BeingEditedShadowTableId.HasValue)
                return false;
            IList<T> things = source.shadowgetFiltered(BeingEditedShadowTableId.Value);
            if(things == null || things.Count <= 0)
                return false;
            foreach (T thing in things)
                source.duplicateitem(thing, nooId);		
            return true;
        }

        public void TriggerDeleteTable(IDeleteShadowTable deleter)
        {
            // Null means an unknown table, the default table or a declined confirmation; nothing
            // is deleted or changed then.
            IdName del_item = VerifyBeforeDeleteEntireTable();
            if(del_item != null)
            {
                SplashScreenHandler.Show("Processing ...");
                bool deleted = deleter.deleteTable(del_item);
                SplashScreenHandler.Hide();
                // A failed delete leaves the list and the selection untouched.
                if(!deleted)
                    return ;
            }
            if (del_item == null)
                return;
            // The list entry is removed by name, and the box and the edited table fall back to the
            // default, or to no selection when there is no default id.
            removeItem(_shadowtables, del_item.Name);
            string newname = CurrentDefaultShadowTableId.HasValue ? 
                                CurrentDefaultShadowTableName : null;
            reload(newname);
            BeingEditedShadowTableId = CurrentDefaultShadowTableId;
            BeingEditedShadowTableName = newname;
            _datum.loadData();
        }
        IdName VerifyBeforeDeleteEntireTable()
        {
            string name = BeingEditedShadowTableName;
            IdName item = getItemFromName(_shadowtables, name);
            if (item == null)
            {
                _saver.HandleError("Did not recognize table to be deleted.");
                return null;
            }
            // The comparison is by name and case-sensitive.
            if (name.Equals(CurrentDefaultShadowTableName))
            {
                _saver.HandleError("Cannot delete the Project default table.\nTo delete, " +
                                                    "change the default table to a different table.");
                return null;
            }
            // Any answer but Yes returns null.
            if (XtraMessageBox.Show(
                       $"You are about to delete {name} Table. Are you sure?",
                       "Confirm delete",
                       System.Windows.Forms.MessageBoxButtons.YesNo,
                       System.Windows.Forms.MessageBoxIcon.Question)
                    != System.Windows.Forms.DialogResult.Yes)
                return null;
            return item;
        }
        /// <summary>
        /// Removes the table's shadowed entries for the given object, marks _saver as changed, and
        /// returns the result of the save that follows.
        /// </summary>
        public bool DeleteTable(IdName del_item, ShadowedObject shadowing)
        {
            _shadower.DeleteShadowedEntriesFromShadowedObject(_dbforms, shadowing, del_item.Id);
            _saver.AnyChanges = true;
            return _saver.Save();
        }

        /// <summary>
        /// Returns the first exact, case-sensitive match, or null.
        /// </summary>
        IdName getItemFromName(List<IdName> list, string name)
        {
            return list.Where(x => x.Name == name).FirstOrDefault();
        }


        /// <summary>
        /// Removes only the first entry with that name; an absent name is ignored.
        /// </summary>
        void removeItem(List<IdName> list, string name)
        {
            IdName del = list.Where(x => x.Name == name).FirstOrDefault();
            if (del == null)
                return;
            list.Remove(del);
        }
    }
}
