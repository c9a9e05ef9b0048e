/*
 * Edits supplementary data records and adds a title box above the table box. Each title has its
 * own set of shadow tables and its own project default, so changing the title rebuilds the table
 * list and reloads the grid. Rows are read fresh from the database for every load and then
 * filtered to the chosen title. The wood-type title uses its own record set and shows a species
 * column instead of category. pickTitle must run before rows are read or added, because it sets
 * the title id and enum value that those steps use.
 */
using BllCompute;
using Common;
using Db_Two2;
using DevExpress.XtraEditors;
using DTOs;
using ObneBex;
using System;
using System.Collections.Generic;
using System.Linq;

namespace IxteTro
{
    public class SuppleDataFormBase : FormsBase<FormsSuppleDataRecord, SupplementaryData>
    {
        public SuppleDataFormBase() : base()
        {}
        public SuppleDataFormBase(ComputeProject project, ComputeStand stand, Flags ProjectFlags, string TitleName)
            : base(project, stand, ProjectFlags)
        {
            // InitSelectors first selects this title name in the title box.
            _titlename = TitleName;
        }

        // start

        protected int? _titleid;
        /// <summary>
        /// The id of the WOODTYPE title row, compared against _titleid to switch record set and
        /// columns.
        /// </summary>
        private int? _wtTitleId;
        private string _titlename;
        private SuppleTitles _enTitle;
        private DevExpress.XtraEditors.ComboBoxEdit _cbTitle;
        private List<Common.IdName> _titles;
        public override string FORM_TYPE { get { return _titlename; } }

        // format setters

        protected void InitSelectors(ComboBoxEdit cbTitle)
        {
            _cbTitle = cbTitle;
            _cbTitle.SelectedValueChanged += title_SelectedValueChanged;

            // Every title is read as an id and name pair to fill the title box.
            _titles = _dbforms.SuppleTitles.SelectiveRead(x => new IdName()
            { Id = x.Id, Name = x.Name }).ToList();
            _wtTitleId = _dbforms.SuppleTitles.ReadOne(x => x.Name == SuppleTitles.WOODTYPE.ToString())?.Id;

            // The box text is set to the constructor's title name, and pickTitle reads it back.
            loadDropDownBox(_cbTitle, _titles, _titlename);

            _ = pickTitle();
        }
        protected int? pickTitle()
        {
            _titlename = _cbTitle.Text;
            _titleid = getIdFromName(_titles, _titlename);
            // Enum.Parse throws when the box text is not a SuppleTitles name, for example when it
            // is empty.
            _enTitle = (SuppleTitles)Enum.Parse(typeof(SuppleTitles), _titlename);
            return _titleid;
        }
        protected void title_SelectedValueChanged(object sender, EventArgs e)
        {
            // Changes made by code are ignored, and the flag is then held for the whole rebuild.
            if (_amLoading) return;
            if (!(sender is ComboBoxEdit)) return;

            var amLoading = _amLoading;
            _amLoading = true;

            // Null when the box text matches no title, and then nothing is rebuilt.
            var destitleid = pickTitle();
            if (destitleid == null)
            {
                _amLoading = amLoading;
                return;
            }

            // The table in the box, found in the list of the title being left.
            var boxTableId = BeingEditedShadowTableId;
            _shadowtables = _shadower.GetSuppleShadowTableNames(_dbforms, _folder.Id, destitleid.Value);
            // The title's project table becomes the default that Delete Table refuses; a title with
            // no project entry keeps the table in the box, and the grid on it.
            var projectTable = _shadower.GetSuppleShadowTablename(dbProject, _enTitle);
            var projectTableId = _shadower.GetSuppleSetEntry(dbProject.ShadowSetForSupple, _enTitle);
            if (projectTableId != null)
                (_grid._currentDefaultShadowTableId, _grid._currentDefaultShadowTableName) = (projectTableId, projectTable);
            // The project table is added if the list lacks it.
            addMissingTable(projectTableId, projectTable);
            if (projectTableId == null)
                addMissingTable(boxTableId, _cb.Text);
            // Keeps the box text when it is in the new list, or else shows the project table.
            // Example: if OAK is shown, the new list lacks OAK and the project table is GENERAL,
            // the box shows GENERAL.
            var initname = _shadowtables.Any(x => x.Name == _cb.Text) ? _cb.Text : projectTable;
            loadDropDownBox(_cb, _shadowtables, initname);

            _grid.LoadData();

            _amLoading = amLoading;
        }

        private bool resetColumnLayout()
        {
            // Columns are found by field name, and the category column's field is "data.Category".
            var colCategory = _gv.Columns["data.Category"];
            var colSpecies = _gv.Columns[nameof(FormsSuppleDataRecord.WoodTypeSpeciesIncluded)];

            // For wood type, species is shown and category is hidden.
            if (_titleid == _wtTitleId)
            {
                colSpecies.Visible = true;
                colCategory.Visible = false;
                return true;
            }
            colSpecies.Visible = false;
            // Otherwise, category is shown only when at least one filtered row has a category.
            var catVisible = _filtereddata.Any(x => x.data.Category != null);
            colCategory.Visible = catVisible;
            return true;
        }



        // data operations
        private List<FormsSuppleDataRecord> _allsuppledata;
        private List<FormsSuppleDataRecord> _woodtypedata;
        private List<FormsSuppleDataRecord> _filtereddata;

        private bool _editedAfterLoad = false;
        private int lastLoaded;

        /// <summary>
        /// gets all supple data, which can include more than one table (from older data upload)
        /// then filters to SuppleData rows that match the currently chosen title
        /// </summary>
        private bool filterDataSet()
        {
            // Keeps only rows whose TitleId equals the chosen title's id.
            _filtereddata = _allsuppledata.Where(x => x.data.TitleId == _titleid)?.ToList();
            return true;
        }

        public override IList<FormsSuppleDataRecord> shadowgetFiltered(int ShadowId)
        {
            // always refresh rather than keep data because of shadowing issues
            loadSuppleData(ShadowId);

            // Each load records its table and clears the edit mark. The title is read again so
            // filtering uses the box's current title.
            lastLoaded = ShadowId;
            _editedAfterLoad = false;

            _ = pickTitle();

            if (!filterDataSet()) return null;
            if (!resetColumnLayout()) return null;

            // With no title there are no rows.
            if (_titleid == null) return null;
            // Wood-type rows come from their own set, not from the title filter.
            if (_titleid == _wtTitleId) return _woodtypedata;
            return _filtereddata;
        }

        private void loadSuppleData(int ShadowId)
        {
            _allsuppledata = _dbforms.SuppleData.ShadowGetSuppleRecords(ShadowId);
            _woodtypedata = _dbforms.SuppleData.ShadowGetWoodTypeRecords(ShadowId);
        }
        public override void additem(FormsSuppleDataRecord item, int ShadowId)
        {
            var dbItem = new SupplementaryData();
            dbItem.ShadowId = ShadowId;
            // The new entity takes the chosen title, and _titleid must have a value or this
            // throws.
            dbItem.TitleId = _titleid.Value;

            _dbforms.SuppleData.Add(dbItem);
            // The row is bound to the new entity, which a later save writes.
            item.data = dbItem;
            _editedAfterLoad = true;
        }
        public override void removeitem(FormsSuppleDataRecord item)
        {
            if (item == null || item.data == null) return;

            try
            {
                _dbforms.SuppleData.Remove(item.data);
                _editedAfterLoad = true;
            }
            catch (Exception e)
            {
                // The message names the item's code.
                string message = ErrorHandler.BuildErrorMessage(e, "Cannot delete item" + item.data.Code);
                HandleError(message);
            }
        }
        public override bool? duplicateitem(FormsSuppleDataRecord old, FormsSuppleDataRecord noo, int ShadowId)
        {
            // Copies the fields into a new entity for ShadowId and keeps the old title. It always
            // returns true, so every row is copied.
            var dbItem = new SupplementaryData();
            noo.data = dbItem;
            noo.data.ShadowId = ShadowId;
            noo.data.Category = old.data.Category;
            noo.data.Code = old.data.Code;
            noo.data.Description = old.data.Description;
            noo.data.Order = old.data.Order;
            noo.data.TitleId = old.data.TitleId;
            _dbforms.SuppleData.Add(dbItem);

            return true;
        }


        //      =========   shadow manager inits, handlers,  and operations

        protected override string initShadowTableDropDown(string initname)
        {
            // With no title, the box is left as it is and null is returned.
            if (!_titleid.HasValue) return null;

            // The table list is scoped to both the folder and the chosen title.
            _shadowtables = _shadower.GetSuppleShadowTableNames(_dbforms, _folder.Id, _titleid.Value);
            addMissingTable(_grid._currentDefaultShadowTableId, _grid._currentDefaultShadowTableName);

            if (_shadowtables.Any(x => x.Name == initname))
                _cb.Text = initname;
            loadDropDownBox(_cb, _shadowtables, _cb.Text);
            return _cb.Text;
        }

        protected override void setDefaultShadow(int ShadowId)
        {
            // The title is parsed from the current name, so a name that is not a SuppleTitles
            // value throws.
            var suppletitle = (SuppleTitles)Enum.Parse(typeof(SuppleTitles), _titlename);
            // The default is stored per title through SetSuppleSetEntry. Unlike the base class, no
            // ShadowChanged flag or impact check follows.
            _shadower.SetSuppleSetEntry(_dbforms, suppletitle, ShadowId, _dbproject);
            AnyChanges = true;
            _grid._currentDefaultShadowTableId = BeingEditedShadowTableId;
            _grid._currentDefaultShadowTableName = BeingEditedShadowTableName;
            Save();
        }

        protected override IdName VerifyBeforeDeleteEntireTable()
        {
            // Makes the same checks as the base class but uses plain message boxes, so the context
            // is not renewed here. DeleteTable reloads the grid afterwards.
            var title = _cb.Text;
            var del_item = getItemFromName(_shadowtables, title);
            if (del_item == null)
            {
                _ = DevExpress.XtraEditors.XtraMessageBox.Show("Did not recognize table to be deleted.", "Error",
                    System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                return null;
            }
            if (title.Equals(_grid._currentDefaultShadowTableName))
            {
                _ = DevExpress.XtraEditors.XtraMessageBox.Show("Cannot delete the Project default table.\nTo delete, change the default table to a different table.", "Error",
                    System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                return null;
            }
            // Stand use is checked for this title only, and the stand's name is reported.
            var instandids = _shadower.GetStandsUsingSuppleShadowTable(_dbforms, del_item.Id, _enTitle);
            if (instandids?.Count > 0)
            {
                var first = _reader.GetStand(_dbforms, instandids[0])?.StandName;
                var others = instandids.Count() > 1 ? " and others" : "";

                _ = DevExpress.XtraEditors.XtraMessageBox.Show(string.Format("Cannot delete the table.\n. In Use by Stand: {0}{1}", first, others), "Error",
                    System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                return null;
            }


            var result = DevExpress.XtraEditors.XtraMessageBox.Show(string.Format("You are about to delete {0} Table. Are you sure?", title), "Confirm delete",
                System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question);

            if (result != System.Windows.Forms.DialogResult.Yes) return null;
            return del_item;
        }

        protected override void deleteShadowEntriesForTable(IdName del_item)
        {
            // With no title chosen, nothing is deleted.
            if (!_titleid.HasValue) return;
            _shadower.DeleteSuppleShadowEntries(_dbforms, del_item.Id, _titleid.Value);
            AnyChanges = true;
            var saved = Save();
            if (!saved) return;

            removeItem(_shadowtables, del_item.Name);
            loadDropDownBox(_cb, _shadowtables, _grid._currentDefaultShadowTableName);
        }

    }
}
