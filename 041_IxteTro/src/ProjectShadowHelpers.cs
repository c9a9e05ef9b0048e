/*
 * Lets a project form choose which shadow table backs each shadowed object or supple title. Init
 * loads the project and its folder. loadDefaultData maps each SuppleTitles enum value to its
 * database id. loadTablenameComboBox fills a combo box with table names, caches them per key and
 * selects the project's current entry. After NotYetActive and AmLoading are both set false, a
 * change in the combo box writes the chosen table into the project's shadow set, flags the change,
 * assesses its impact and saves.
 */
using BllEdit;
using BllShadow;
using Common;
using DevExpress.XtraEditors;
using Db_Two2;
using ObneBex;
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using DevExCommon;
using static DevExpress.XtraPrinting.Native.ExportOptionsPropertiesNames;
using DbAccess;

namespace IxteTro
{
    public class ProjectShadowHelpers        
    {
        private Flags _ProjectFlags;
        private DataProjectMain _dbproject;
        private CompanyFolder _folder;
        protected DbHandler _dbh;
        protected One8Handler _dbforms { get { return _dbh._One8Handler ; } }
        ShadowManager _shadower = new ShadowManager();
        Editor _editor = new Editor();
        private bool _notYetActive = true;
        private bool _amLoading = true;
        public bool NotYetActive { get => _notYetActive; set => _notYetActive = value; }
        public bool AmLoading { get => _amLoading; set => _amLoading = value; }

        // initialize the public readaccess to the databases
        public bool Init(Flags flags, int projectid,DbHandler dbh)
        {
            _ProjectFlags = flags;
            _dbh = dbh;
            _dbproject = _editor.GetProject(_dbforms, projectid);
            _folder = _editor.GetFolderForProject(_dbforms, projectid);
            // Returns false if either the project or the folder is missing; later methods use both
            // without checking for null.
            return _folder != null && _dbproject != null;
        }


        // get the shadow names that are in use (and stash them away) - then set the combobox to the current value
        Dictionary<ShadowedObject?, List<IdName>> _shadowIdns = new Dictionary<ShadowedObject?,List<IdName>>();
        /// <summary>
        /// Id-name lists are cached per key as they are loaded, so the change handlers can resolve
        /// the chosen name back to an id.
        /// </summary>
        Dictionary<SuppleTitles?, List<IdName>> _suppleIdns = new Dictionary<SuppleTitles?, List<IdName>>();
        /// <summary>
        /// An enum value with no SuppleTitles row of the same name gets no entry here, so loading
        /// table names for it throws KeyNotFoundException.
        /// </summary>
        private Dictionary<SuppleTitles, int> _suppleIds;

        public void loadDefaultData()
        {
            // get supple titles (long id)
            var titles = _dbforms.SuppleTitles.ReadAll().ToList();

            // initialize _suppleIds -  
            _suppleIds = new Dictionary<SuppleTitles, int>();

            // loop around all the SuppleTitles - and get the Id value in teh database
            var names = Enum.GetValues(typeof(SuppleTitles));
            foreach (SuppleTitles name in names)
            {
                var name2 = name.ToString();
                var id = titles.FirstOrDefault(x => x.Name == name2)?.Id;
                if (id != null)
                {
                    _suppleIds[name] = id.Value;
                }
            }
        }

        public void loadTablenameComboBox(ComboBoxEdit cbe, AddEditFormType ftype, ShadowedObject? esso = null, SuppleTitles? supple = null)
        {
            // At least one key must be given; when both are given, isSupple makes the supple title
            // decide which table names are loaded.
            if (esso == null && supple == null)
                throw new ApplicationException("Invalid arguments");
            bool isSupple = supple != null;

            if (isSupple)
                cbe.SelectedIndexChanged += cbeSuppleTableName_SelectedIndexChanged;
            else
                cbe.SelectedIndexChanged += cbeShadowTableName_SelectedIndexChanged;
            // The Tag holds the key that the change handler reads back; the object cast lets one
            // ?? combine the two nullable enum types.
            cbe.Tag = esso ?? (object)supple;

            var namesD = isSupple ? loadTableNames(supple.Value) : loadTableNames(esso.Value);
            cbe.Properties.Items.Clear();
            var names = namesD?.Select(x => x.Name).ToList();
            if (names?.Count > 0)
                cbe.Properties.Items.AddRange(names);
            // With no names, the combo box stays empty and no shadow set entry is read or written.
            if (!(namesD?.Count > 0))
                return;

            // initialize combo box to show the table name that is assoicated with the data object
            int id = isSupple ? initShadowSet(supple.Value, ftype) : initShadowSet(esso.Value, ftype);
            // Falls back to the first name if the stored id is not among the loaded tables.
            var item = namesD.FirstOrDefault(x => x.Id == id) ?? namesD[0];
            cbe.Text = item?.Name;
        }

        private List<IdName> loadTableNames(ShadowedObject esso)
        {
            var names = _shadower.ReadTableIdNamesForShadow(_dbforms,_folder.Id, esso);
            _shadowIdns[esso] = names;
            return names;
        }

        private List<IdName> loadTableNames(SuppleTitles supple)
        {
            var entryid = _suppleIds[supple];
            var names = _shadower.GetSuppleShadowTableNames(_dbforms, _folder.Id, entryid);
            _suppleIdns[supple] = names;
            return names;
        }

        private int initShadowSet(ShadowedObject esso, AddEditFormType ftype)
        {
            int key;
            int? key0 = _shadower.GetShadowSetEntry(_dbproject.ShadowSetForData, _dbproject.ShadowSetForRule, esso);
            // With no stored entry, the first loaded table becomes the key: tables with ids 7 and
            // 9 give 7.
            key = key0 ?? _shadowIdns[esso][0].Id;
            // In Add mode the key is written to the shadow set even when it is only the default;
            // other modes just read it.
            if (ftype == AddEditFormType.Add)
                _shadower.SetShadowSetEntry(_dbforms, esso, key, _dbproject);
            return key;
        }

        private int initShadowSet(SuppleTitles supple, AddEditFormType ftype)
        {
            int key;
            int? key0 = _shadower.GetSuppleSetEntry(_dbproject.ShadowSetForSupple, supple);
            key = key0 ?? _suppleIdns[supple][0].Id;
            if (ftype == AddEditFormType.Add)
                _shadower.SetSuppleSetEntry(_dbforms, supple, key, _dbproject);
            return key;
        }

        private void cbeShadowTableName_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Skips changes made during setup, including the cbe.Text assignment in
            // loadTablenameComboBox.
            if (_notYetActive || _amLoading)
                return;
            if (!(sender is ComboBoxEdit cbe))
                return;

            ShadowedObject esso;
            if (cbe.Tag is ShadowedObject)
                esso = (ShadowedObject)cbe.Tag;
            else
                return;
            // The table is looked up by its displayed name; text that matches no table leaves
            // everything unchanged.
            int? key = _shadowIdns[esso].FirstOrDefault(x => x.Name == cbe.Text)?.Id;
            if (key == null)
                return;

            SplashScreenHandler.Show("Processing ...");
            // The entry is written, the project flags are marked, the shadow manager assesses the
            // impact, and then all pending changes are saved in one call.
            _shadower.SetShadowSetEntry(_dbforms, esso, (int)key, _dbproject);
            _ProjectFlags.ShadowChanged = true;

            _shadower.assessShadowChangeImpact(_ProjectFlags, esso);
            _dbforms.Save();

            SplashScreenHandler.Hide();
        }

        private void cbeSuppleTableName_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_notYetActive || _amLoading)
                return;
            if (!(sender is ComboBoxEdit cbe))
                return;

            SuppleTitles supple;
            if (cbe.Tag is SuppleTitles)
                supple = (SuppleTitles)cbe.Tag;
            else
                return;
            // Follows the same steps as the shadow handler, but for the SuppleTitles value held in
            // the Tag and its cached supple table names.
            int? key = _suppleIdns[supple].FirstOrDefault(x => x.Name == cbe.Text)?.Id;
            if (key == null)
                return;

            SplashScreenHandler.Show("Processing ...");
            _shadower.SetSuppleSetEntry(_dbforms, supple, (int)key, _dbproject);
            _ProjectFlags.ShadowChanged = true;

            _shadower.assessShadowChangeImpact(_ProjectFlags, supple);
            _dbforms.Save();

            SplashScreenHandler.Hide();
        }
    }
}
