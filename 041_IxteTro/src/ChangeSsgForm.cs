/*
 * A dialog that lets the user remap the species, log sort and log grade codes used by one project,
 * or by a set of stands, to other codes. On load it reads reference code lists from the project's
 * shadow sets, fills the drop-down editors with them, and fills three grids with the codes now in
 * use, each row holding an old code and an empty new one. On OK, only rows given a new code are
 * relinked through Crudder, species first, then sorts, then grades, stopping at the first error. A
 * run with no error and at least one relinked row marks the caller's flags as changed and needing
 * recompute.
 */
using Common;
using DTOs;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BllCompute;
using Db_Two2;
using ObneBex;
using BllEdit;
using DbAccess;
using BllCrud;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.Utils;
using DevExpress.XtraBars;

namespace IxteTro
{
    public class ChangeSsgForm : EmptyFormsBase
    {
        protected int _projectid;
        private List<int> _standids;
        protected ComputeProject _cpproject;
        protected DataProjectMain _dbProject;
        public override DataProjectMain dbProject => _dbProject;
        /// <summary>
        /// The conditional is int?, so in project mode this is _projectid; in stand mode it is the
        /// first stand id, or 0 when the stand list is null.
        /// </summary>
        public override int? _Id => (_isProjectLevelChange ? _projectid : _standids?[0]) ?? 0;
        private Editor _edtr = new Editor();
        protected IValidator _validator;
        private Crudder _crudder = new Crudder();
        private BindingSource _bindingSpecies;
        private BindingSource _bindingSorts;
        private BindingSource _bindingGrades;
        /// <summary>
        /// Chooses whether loading and relinking act on _projectid once or on each id in _standids.
        /// </summary>
        private bool _isProjectLevelChange = true;
        /// <summary>
        /// Shadow set ids taken from the project; each is 0 when the project has none.
        /// </summary>
        private int _idSpecies;
        private int _idSorts;
        private int _idGrades;
        /// <summary>
        /// Reference lists built by loadData: _species maps a display name to the id used for
        /// relinking, while _sorts and _grades pair a species group display code (Paired) with an
        /// input code (Name).
        /// </summary>
        private List<IdName> _species;
        private List<StringPair> _sorts;
        private List<StringPair> _grades;
        /// <summary>
        /// Shared with the caller and set by btnOK_Click only when a relink succeeded.
        /// </summary>
        protected Flags _ProjectFlags;

        private System.ComponentModel.IContainer components;
        private GridControl gcSpecies;
        private BindingSource ChangeSsgBindingSource;
        private GridView gvSpecies;
        private RepositoryItemComboBox repositorySpecies;
        private Bar bar1;
        private RepositoryItemTextEdit repositoryItemTextEdit1;
        private GridColumn Id;
        private GridColumn colOld;
        private GridColumn colNew;
        private Panel pnlSpecies;
        private Panel pnlGrids;
        private Panel pnlTopBorder;
        private Panel pnlGrades;
        private GridControl gcGrades;
        private GridView gvGrades;
        private GridColumn gridColumn4;
        private GridColumn gridColumn5;
        private GridColumn gridColumn6;
        private RepositoryItemComboBox repositoryGrades;
        private RepositoryItemTextEdit repositoryItemTextEdit3;
        private Panel panel1;
        private Panel pnlSorts;
        private GridControl gcSorts;
        private GridView gvSorts;
        private GridColumn gridColumn1;
        private GridColumn gridColumn2;
        private GridColumn gridColumn3;
        private RepositoryItemComboBox repositorySorts;
        private RepositoryItemTextEdit repositoryItemTextEdit2;
        private Panel pnlSpacer;
        private Label label3;
        private Label label2;
        private Label label1;
        private Button btnOK;
        private Button btnCancel;
        private GridColumn gridColumn8;
        private GridColumn gridColumn7;

        public ChangeSsgForm()
        {
        }
        /// <summary>
        /// InitializeComponent must run first, because the grids and the components container it
        /// creates are used below.
        /// </summary>
        public ChangeSsgForm(DataProjectMain project, List<int> StandIds, bool bProjectLevel, Flags f)
        {
            InitializeComponent();

            _dbProject = project;
            _projectid = project.Id;
            _standids = StandIds;
            _isProjectLevelChange = bProjectLevel;
            _ProjectFlags = f;

            _dbh = new DbHandler(WhichDb.SuperAce22);

            _idSpecies = project.ShadowSetForData.ClassesTreeSpeciesShadowId ?? 0;
            _idSorts = project.ShadowSetForData.ClassesLogSortShadowId ?? 0;
            _idGrades = project.ShadowSetForData.ClassesLogGradeShadowId ?? 0;

            _bindingSpecies = new BindingSource(components);
            _bindingSorts = new BindingSource(components);
            _bindingGrades = new BindingSource(components);

            // These replace the designer's shared ChangeSsgBindingSource so each grid gets its own
            // list of rows.
            gcSpecies.DataSource = _bindingSpecies;
            gcGrades.DataSource = _bindingGrades;
            gcSorts.DataSource = _bindingSorts;

            FormClosing += formClosing;

        }
        /// <summary>
        /// Reference lists must be read before the editors and grids are filled, since both steps
        /// read _species, _sorts and _grades; if loadData fails the grids stay empty.
        /// </summary>
        private void ChangeSsgForm_Load(object sender, EventArgs e)
        {
            if (!loadData())
            {
                return;
            }
            loadInplaceEditors();
            if (_isProjectLevelChange)
            {
                loadBindingsForProjects();
            }
            else
            {
                loadBindingsForStands();
            }
        }
        /// <summary>
        /// Returns false when there is no project, or in stand mode when there are no stand ids; a
        /// null read leaves its list null through the ?. operator.
        /// </summary>
        private bool loadData()
        {
            if (_dbProject == null) { return false; }
            if (!_isProjectLevelChange)
            {
                if (!(_standids?.Count > 0)) { return false; }
            }
            // Ordered by input code but shown by abbreviation; entries without an abbreviation are
            // dropped.
            _species =
                _dbforms.Species.ShadowRead(_idSpecies)?
                .OrderBy(x => x.InputCode)
                .Select(
                    x => new IdName()
                    {
                        Id = x.Id,
                        Name = x.SpcsAbrv
                    })
                .Where(x => !string.IsNullOrEmpty(x.Name))
                .ToList();
            // One sort input code can appear under several species groups, so this list may hold
            // the same Name more than once.
            _sorts =
                _dbforms.DataProjects.ShadowGetSpeciesLogSortRecords(_idSorts)?
                .OrderBy(x => x.logSort.InputCode)
                .Select(
                    x => new StringPair()
                    {
                        Paired = x.SpeciesGroupDisplayCode,
                        Name = x.logSort.InputCode
                    })
                .Where(x => !string.IsNullOrEmpty(x.Name))
                .ToList();
            _grades =
                _dbforms.DataProjects.ShadowGetSpeciesLogGradeRecords(_idGrades)?
                .OrderBy(x => x.logGrade.InputCode)
                .Select(
                    x => new StringPair()
                    {
                        Paired = x.SpeciesGroupDisplayCode,
                        Name = x.logGrade.InputCode
                    })
                .Where(x => !string.IsNullOrEmpty(x.Name))
                .ToList();
            return true;
        }
        /// <summary>
        /// Sort and grade codes go through Distinct because the same code can appear under several
        /// species groups; each drop-down then lists each code once.
        /// </summary>
        public void loadInplaceEditors()
        {
            repositorySpecies.Items.AddRange(_species.Select(x => x.Name).ToList());
            repositorySorts.Items.AddRange(_sorts.Select(x => x.Name).Distinct().ToList());
            repositoryGrades.Items.AddRange(_grades.Select(x => x.Name).Distinct().ToList());
        }
        /// <summary>
        /// Merges the codes used by every stand: species are de-duplicated by Id, sorts and grades
        /// by their group:code key, with codes missing from the reference lists collapsed to
        /// code-only entries.
        /// </summary>
        private void loadBindingsForStands()
        {
            List<IdName> species = new List<IdName>();
            List<StringPair> sorts = new List<StringPair>();
            List<StringPair> grades = new List<StringPair>();
            foreach (var standid in _standids)
            {
                var standSpecies = _dbforms.Stands.ReadUsedSpecies(standid);
                var standSorts = _dbforms.Stands.ReadUsedSorts(standid);
                var standGrades = _dbforms.Stands.ReadUsedGrades(standid);
                addIfNotAlready(species, standSpecies);
                addIfContainedInReference(sorts, standSorts, _sorts);
                addIfContainedInReference(grades, standGrades, _grades);
            }
            loadBinding(_bindingSpecies, species);
            loadBinding(_bindingSorts, sorts);
            loadBinding(_bindingGrades, grades);
        }
        /// <summary>
        /// Project mode reads the used codes once; species are bound as read, with no
        /// de-duplication.
        /// </summary>
        private void loadBindingsForProjects()
        {
            var projectSpecies = _dbforms.DataProjects.ReadUsedSpecies(_projectid);
            loadBinding(_bindingSpecies, projectSpecies);
            List<StringPair> sorts = new List<StringPair>();
            List<StringPair> grades = new List<StringPair>();
            var projectSorts = _dbforms.DataProjects.ReadUsedSorts(_projectid);
            var projectGrades = _dbforms.DataProjects.ReadUsedGrades(_projectid);
            addIfContainedInReference(sorts, projectSorts, _sorts);
            addIfContainedInReference(grades, projectGrades, _grades);
            loadBinding(_bindingSorts, sorts);
            loadBinding(_bindingGrades, grades);
        }
        /// <summary>
        /// dstIds is a deferred query over dst, so each Contains sees items added earlier in this
        /// loop; with dst empty and src ids 3, 5, 3, only 3 and 5 are added.
        /// </summary>
        private void addIfNotAlready(List<IdName> dst, List<IdName> src)
        {
            var dstIds = dst.Select(x => x.Id);
            foreach (var item in src)
            {
                var contains = dstIds.Contains(item.Id);
                if (!contains)
                {
                    dst.Add(item);
                }
            }
        }
        /// <summary>
        /// Keys are built once before the loop, so a duplicate inside src is not caught, only one
        /// already present in dst.
        /// </summary>
        private void addIfNotAlready(List<StringPair> dst, List<StringPair> src)
        {
            var dstCodes =
                dst
                .Select(x => x.Paired + ":" + x.Name)
                .ToList();
            foreach (var item in src)
            {
                var check = item.Paired + ":" + item.Name;
                var contains = dstCodes.Contains(check);
                if (!contains)
                {
                    dst.Add(item);
                }
            }
        }
        /// <summary>
        /// Keys are "Paired:Name". A src item whose key is in the reference table is added as is;
        /// otherwise a new pair with only Name set is added, whose null Paired makes the key
        /// ":Name". With table key "DF:12", items (DF,12), (WH,12), (RC,12) give DF:12, then :12,
        /// and the third is skipped because :12 already exists.
        /// </summary>
        private void addIfContainedInReference(List<StringPair> dst, List<StringPair> src, List<StringPair> table)
        {
            var tableCodes =
                table
                .Select(x => x.Paired + ":" + x.Name)
                .ToList();
            foreach (var item in src)
            {
                // Rebuilt on every pass so that items added earlier in this loop count as present.
                var dstCodes =
                    dst
                    .Select(x => x.Paired + ":" + x.Name)
                    .ToList();
                var inReferenceTable = new StringPair() { Name = item.Name };
                var check = item.Paired + ":" + item.Name;
                if (tableCodes.Contains(check))
                {
                    if (!dstCodes.Contains(check))
                    {
                        dst.Add(item);
                    }
                }
                else
                {
                    var without = inReferenceTable.Paired + ":" + inReferenceTable.Name;
                    if (!dstCodes.Contains(without))
                    {
                        dst.Add(inReferenceTable);
                    }
                }
            }
        }
        /// <summary>
        /// Each row carries the species id and old name, with noo left empty until the user picks;
        /// a null list gives a null DataSource, which leaves the grid empty.
        /// </summary>
        private void loadBinding(BindingSource binding, List<IdName> list)
        {
            var recs =
                list?
                .Select(
                    x => new FormsChangeSsgRecord()
                    {
                        id = x.Id,
                        old = x.Name,
                    })
                .OrderBy(x => x.old)
                .ToList();
            binding.Clear();
            binding.DataSource = recs;
        }
        /// <summary>
        /// xtra carries the species group code, shown in the Spcs column and passed as the species
        /// code when relinking.
        /// </summary>
        private void loadBinding(BindingSource binding, List<StringPair> list)
        {
            var recs =
                list?
                .Select(
                    x => new FormsChangeSsgRecord()
                    {
                        xtra = x.Paired,
                        old = x.Name,
                    })
                .OrderBy(x => x.old)
                .ToList();
            binding.Clear();
            binding.DataSource = recs;
        }
        /// <summary>
        /// On error the message is shown and the dialog stays open; this method does not undo
        /// relinks made before the error.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            string error = process();
            if(error != null)
            {
                HandleError(error, null);
                return;
            }
            // WasModified is set by the process helpers once a grid's rows are relinked without
            // error.
            if (WasModified)
            {
                _ProjectFlags.Changed = true;
                _ProjectFlags.RecomputeProject = true;
            }
            DialogResult = DialogResult.OK;
        }
        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
        /// <summary>
        /// Species are processed first, then sorts, then grades; the first error returned stops the
        /// rest.
        /// </summary>
        private string process()
        {
            var error = process(_bindingSpecies, _species);
            if(error != null) { return error; }
            error = process(_bindingSorts, ShadowedObject.LogSort);
            if (error != null) { return error; }
            error = process(_bindingGrades, ShadowedObject.LogGrade);
            return error;
        }
        /// <summary>
        /// Only rows with a new code count; a grid with none returns null and leaves WasModified
        /// unchanged.
        /// </summary>
        private string process(BindingSource binding, List<IdName> source)
        {
            var list = filter(binding.DataSource as List<FormsChangeSsgRecord>);
            if (!(list?.Count > 0)) { return null; }
            var error = process(list, source);
            if (error == null) { WasModified = true; }
            return error;
        }
        /// <summary>
        /// shadowclass.Value is read unguarded; both callers in process() pass a value.
        /// </summary>
        private string process(BindingSource binding, ShadowedObject? shadowclass = null)
        {
            var list = filter(binding.DataSource as List<FormsChangeSsgRecord>);
            if (!(list?.Count > 0)) { return null; }
            var error = process(list, shadowclass.Value);
            if (error == null) { WasModified = true; }
            return error;
        }
        private List<FormsChangeSsgRecord> filter(List<FormsChangeSsgRecord> data)
        {
            // A null data list gives null here, so the caller treats it as having no rows.
            return data?.Where(x => !string.IsNullOrEmpty(x.noo)).ToList();
        }
        /// <summary>
        /// The new name came from the drop-down filled from the same list, so it is looked up there
        /// to get the id; a miss returns an error naming the species class.
        /// </summary>
        private string process(List<FormsChangeSsgRecord> data, List<IdName> source)
        {
            foreach (var item in data)
            {
                int? nooid = source.FirstOrDefault(x => x.Name == item.noo)?.Id;
                if (!nooid.HasValue)
                {
                    return ("Unexpected error. Could not find match for " + ShadowedObject.TreeSpecies.ToClassname() + " " + item.noo);
                }
                var error = relink(item.old, nooid.Value, item.noo);
                if (error != null) { return error; }
            }
            return null;
        }
        /// <summary>
        /// xtra is passed as the species code so that only sorts or grades under that species group
        /// are relinked.
        /// </summary>
        private string process(List<FormsChangeSsgRecord> data, ShadowedObject shadowclass)
        {
            foreach (var item in data)
            {
                var error = relink(shadowclass, item.old, item.noo, item.xtra);
                if (error != null) { return error; }
            }
            return null;
        }
        /// <summary>
        /// In stand mode each stand is relinked in list order, and the first error ends the loop.
        /// </summary>
        private string relink(string oldCode, int nooid, string noocode)
        {
            if (_isProjectLevelChange)
            {
                return _crudder.RelinkProjectSpecies(_dbforms, _projectid, oldCode, nooid, noocode);
            }
            foreach (var item in _standids)
            {
                var error = _crudder.RelinkStandSpecies(_dbforms, item, oldCode, nooid, noocode);
                if (error != null) { return error; }
            }
            return null;
        }
        /// <summary>
        /// Follows the same project-or-each-stand rule as the species overload.
        /// </summary>
        private string relink(ShadowedObject shadowclass, string oldCode, string noocode, string spcsCode)
        {
            if (_isProjectLevelChange)
            {
                return _crudder.RelinkProjectSortsGrades(_dbforms, _projectid, shadowclass, oldCode, noocode, spcsCode);
            }
            foreach (var item in _standids)
            {
                var error = _crudder.RelinkStandSortsGrades(_dbforms, item, shadowclass, oldCode, noocode, spcsCode);
                if (error != null) { return error; }
            }
            return null;
        }
        /// <summary>
        /// Disposing the container also disposes the three binding sources created with it in the
        /// constructor.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Lays out three left-docked grids side by side: species 140 wide, a 20 spacer, sorts 190,
        /// a 20 spacer, grades 190. The Id columns are never made visible, and each grid starts on
        /// ChangeSsgBindingSource, typed to FormsChangeSsgRecord, which the constructor then
        /// replaces. The Load handler and button clicks are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            GridLevelNode gridLevelNode1 = new GridLevelNode();
            GridLevelNode gridLevelNode2 = new GridLevelNode();
            GridLevelNode gridLevelNode3 = new GridLevelNode();
            bar1 = new Bar();
            gcSpecies = new GridControl();
            ChangeSsgBindingSource = new BindingSource(components);
            gvSpecies = new GridView();
            Id = new GridColumn();
            colOld = new GridColumn();
            colNew = new GridColumn();
            repositorySpecies = new RepositoryItemComboBox();
            repositoryItemTextEdit1 = new RepositoryItemTextEdit();
            pnlSpecies = new Panel();
            pnlGrids = new Panel();
            pnlGrades = new Panel();
            gcGrades = new GridControl();
            gvGrades = new GridView();
            gridColumn4 = new GridColumn();
            repositoryGrades = new RepositoryItemComboBox();
            gridColumn5 = new GridColumn();
            gridColumn6 = new GridColumn();
            repositoryItemTextEdit3 = new RepositoryItemTextEdit();
            panel1 = new Panel();
            pnlSorts = new Panel();
            gcSorts = new GridControl();
            gvSorts = new GridView();
            gridColumn1 = new GridColumn();
            gridColumn2 = new GridColumn();
            gridColumn3 = new GridColumn();
            repositorySorts = new RepositoryItemComboBox();
            repositoryItemTextEdit2 = new RepositoryItemTextEdit();
            pnlSpacer = new Panel();
            pnlTopBorder = new Panel();
            label3 = new Label();
            label2 = new Label();
            label1 = new Label();
            btnOK = new Button();
            btnCancel = new Button();
            gridColumn7 = new GridColumn();
            gridColumn8 = new GridColumn();
            ((System.ComponentModel.ISupportInitialize)gcSpecies).BeginInit();
            ((System.ComponentModel.ISupportInitialize)ChangeSsgBindingSource).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gvSpecies).BeginInit();
            ((System.ComponentModel.ISupportInitialize)repositorySpecies).BeginInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemTextEdit1).BeginInit();
            pnlSpecies.SuspendLayout();
            pnlGrids.SuspendLayout();
            pnlGrades.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)gcGrades).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gvGrades).BeginInit();
            ((System.ComponentModel.ISupportInitialize)repositoryGrades).BeginInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemTextEdit3).BeginInit();
            pnlSorts.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)gcSorts).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gvSorts).BeginInit();
            ((System.ComponentModel.ISupportInitialize)repositorySorts).BeginInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemTextEdit2).BeginInit();
            pnlTopBorder.SuspendLayout();
            SuspendLayout();
            // bar1
            bar1.BarName = "AddDelete";
            bar1.DockCol = 0;
            bar1.DockRow = 1;
            bar1.DockStyle = BarDockStyle.Top;
            bar1.OptionsBar.AllowQuickCustomization = false;
            bar1.OptionsBar.UseWholeRow = true;
            bar1.Text = "AddDelete";
            // gcSpecies
            gcSpecies.DataSource = ChangeSsgBindingSource;
            gcSpecies.Dock = DockStyle.Fill;
            gridLevelNode1.RelationName = "Level1";
            gcSpecies.LevelTree.Nodes.AddRange(new GridLevelNode[] { gridLevelNode1 });
            gcSpecies.Location = new System.Drawing.Point(0, 0);
            gcSpecies.MainView = gvSpecies;
            gcSpecies.Name = "gcSpecies";
            gcSpecies.RepositoryItems.AddRange(new RepositoryItem[] { repositorySpecies, repositoryItemTextEdit1 });
            gcSpecies.Size = new System.Drawing.Size(140, 415);
            gcSpecies.TabIndex = 10;
            gcSpecies.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gvSpecies });
            // ChangeSsgBindingSource
            ChangeSsgBindingSource.DataSource = typeof(FormsChangeSsgRecord);
            // gvSpecies
            gvSpecies.Appearance.HeaderPanel.Options.UseTextOptions = true;
            gvSpecies.Appearance.HeaderPanel.TextOptions.HAlignment = HorzAlignment.Center;
            gvSpecies.Appearance.HeaderPanel.TextOptions.WordWrap = WordWrap.NoWrap;
            gvSpecies.ColumnPanelRowHeight = 25;
            gvSpecies.Columns.AddRange(new GridColumn[] { Id, colOld, colNew });
            gvSpecies.GridControl = gcSpecies;
            gvSpecies.Name = "gvSpecies";
            gvSpecies.OptionsCustomization.AllowFilter = false;
            gvSpecies.OptionsCustomization.AllowGroup = false;
            gvSpecies.OptionsCustomization.AllowQuickHideColumns = false;
            gvSpecies.OptionsCustomization.AllowSort = false;
            gvSpecies.OptionsNavigation.EnterMoveNextColumn = true;
            gvSpecies.OptionsSelection.MultiSelect = true;
            gvSpecies.OptionsView.ColumnAutoWidth = false;
            gvSpecies.OptionsView.ShowGroupPanel = false;
            // Id
            Id.AppearanceHeader.Options.UseTextOptions = true;
            Id.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            Id.AppearanceHeader.TextOptions.VAlignment = VertAlignment.Bottom;
            Id.AppearanceHeader.TextOptions.WordWrap = WordWrap.NoWrap;
            Id.FieldName = "Id";
            Id.Name = "Id";
            // colOld
            colOld.Caption = "Old";
            colOld.FieldName = "old";
            colOld.Name = "colOld";
            colOld.OptionsColumn.AllowEdit = false;
            colOld.OptionsColumn.AllowFocus = false;
            colOld.OptionsColumn.ReadOnly = true;
            colOld.Visible = true;
            colOld.VisibleIndex = 0;
            colOld.Width = 50;
            // colNew
            colNew.Caption = "New";
            colNew.ColumnEdit = repositorySpecies;
            colNew.FieldName = "noo";
            colNew.Name = "colNew";
            colNew.Visible = true;
            colNew.VisibleIndex = 1;
            colNew.Width = 50;
            // repositorySpecies
            repositorySpecies.AutoHeight = false;
            repositorySpecies.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            repositorySpecies.Name = "repositorySpecies";
            // repositoryItemTextEdit1
            repositoryItemTextEdit1.AutoHeight = false;
            repositoryItemTextEdit1.CharacterCasing = CharacterCasing.Upper;
            repositoryItemTextEdit1.Name = "repositoryItemTextEdit1";
            // pnlSpecies
            pnlSpecies.Controls.Add(gcSpecies);
            pnlSpecies.Dock = DockStyle.Left;
            pnlSpecies.Location = new System.Drawing.Point(0, 0);
            pnlSpecies.Name = "pnlSpecies";
            pnlSpecies.Size = new System.Drawing.Size(140, 415);
            pnlSpecies.TabIndex = 11;
            // pnlGrids
            pnlGrids.Controls.Add(pnlGrades);
            pnlGrids.Controls.Add(panel1);
            pnlGrids.Controls.Add(pnlSorts);
            pnlGrids.Controls.Add(pnlSpacer);
            pnlGrids.Controls.Add(pnlSpecies);
            pnlGrids.Dock = DockStyle.Top;
            pnlGrids.Location = new System.Drawing.Point(0, 23);
            pnlGrids.Name = "pnlGrids";
            pnlGrids.Size = new System.Drawing.Size(579, 415);
            pnlGrids.TabIndex = 12;
            // pnlGrades
            pnlGrades.Controls.Add(gcGrades);
            pnlGrades.Dock = DockStyle.Left;
            pnlGrades.Location = new System.Drawing.Point(370, 0);
            pnlGrades.Name = "pnlGrades";
            pnlGrades.Size = new System.Drawing.Size(190, 415);
            pnlGrades.TabIndex = 13;
            // gcGrades
            gcGrades.DataSource = ChangeSsgBindingSource;
            gcGrades.Dock = DockStyle.Fill;
            gridLevelNode2.RelationName = "Level1";
            gcGrades.LevelTree.Nodes.AddRange(new GridLevelNode[] { gridLevelNode2 });
            gcGrades.Location = new System.Drawing.Point(0, 0);
            gcGrades.MainView = gvGrades;
            gcGrades.Name = "gcGrades";
            gcGrades.RepositoryItems.AddRange(new RepositoryItem[] { repositoryGrades, repositoryItemTextEdit3 });
            gcGrades.Size = new System.Drawing.Size(190, 415);
            gcGrades.TabIndex = 10;
            gcGrades.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gvGrades });
            // gvGrades
            gvGrades.Appearance.HeaderPanel.Options.UseTextOptions = true;
            gvGrades.Appearance.HeaderPanel.TextOptions.HAlignment = HorzAlignment.Center;
            gvGrades.Appearance.HeaderPanel.TextOptions.WordWrap = WordWrap.NoWrap;
            gvGrades.ColumnPanelRowHeight = 25;
            gvGrades.Columns.AddRange(new GridColumn[] { gridColumn4, gridColumn8, gridColumn5, gridColumn6 });
            gvGrades.GridControl = gcGrades;
            gvGrades.Name = "gvGrades";
            gvGrades.OptionsCustomization.AllowFilter = false;
            gvGrades.OptionsCustomization.AllowGroup = false;
            gvGrades.OptionsCustomization.AllowQuickHideColumns = false;
            gvGrades.OptionsCustomization.AllowSort = false;
            gvGrades.OptionsNavigation.EnterMoveNextColumn = true;
            gvGrades.OptionsSelection.MultiSelect = true;
            gvGrades.OptionsView.ColumnAutoWidth = false;
            gvGrades.OptionsView.ShowGroupPanel = false;
            // gridColumn4
            gridColumn4.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn4.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            gridColumn4.AppearanceHeader.TextOptions.VAlignment = VertAlignment.Bottom;
            gridColumn4.AppearanceHeader.TextOptions.WordWrap = WordWrap.NoWrap;
            gridColumn4.ColumnEdit = repositoryGrades;
            gridColumn4.FieldName = "Id";
            gridColumn4.Name = "gridColumn4";
            // repositoryGrades
            repositoryGrades.AutoHeight = false;
            repositoryGrades.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            repositoryGrades.Name = "repositoryGrades";
            // gridColumn5
            gridColumn5.Caption = "Old";
            gridColumn5.FieldName = "old";
            gridColumn5.Name = "gridColumn5";
            gridColumn5.OptionsColumn.AllowEdit = false;
            gridColumn5.OptionsColumn.AllowFocus = false;
            gridColumn5.OptionsColumn.ReadOnly = true;
            gridColumn5.Visible = true;
            gridColumn5.VisibleIndex = 1;
            gridColumn5.Width = 50;
            // gridColumn6
            gridColumn6.Caption = "New";
            gridColumn6.ColumnEdit = repositoryGrades;
            gridColumn6.FieldName = "noo";
            gridColumn6.Name = "gridColumn6";
            gridColumn6.Visible = true;
            gridColumn6.VisibleIndex = 2;
            gridColumn6.Width = 50;
            // repositoryItemTextEdit3
            repositoryItemTextEdit3.AutoHeight = false;
            repositoryItemTextEdit3.CharacterCasing = CharacterCasing.Upper;
            repositoryItemTextEdit3.Name = "repositoryItemTextEdit3";
            // panel1
            panel1.Dock = DockStyle.Left;
            panel1.Location = new System.Drawing.Point(350, 0);
            panel1.Name = "panel1";
            panel1.Size = new System.Drawing.Size(20, 415);
            panel1.TabIndex = 16;
            // pnlSorts
            pnlSorts.Controls.Add(gcSorts);
            pnlSorts.Dock = DockStyle.Left;
            pnlSorts.Location = new System.Drawing.Point(160, 0);
            pnlSorts.Name = "pnlSorts";
            pnlSorts.Size = new System.Drawing.Size(190, 415);
            pnlSorts.TabIndex = 12;
            // gcSorts
            gcSorts.DataSource = ChangeSsgBindingSource;
            gcSorts.Dock = DockStyle.Fill;
            gridLevelNode3.RelationName = "Level1";
            gcSorts.LevelTree.Nodes.AddRange(new GridLevelNode[] { gridLevelNode3 });
            gcSorts.Location = new System.Drawing.Point(0, 0);
            gcSorts.MainView = gvSorts;
            gcSorts.Name = "gcSorts";
            gcSorts.RepositoryItems.AddRange(new RepositoryItem[] { repositorySorts, repositoryItemTextEdit2 });
            gcSorts.Size = new System.Drawing.Size(190, 415);
            gcSorts.TabIndex = 10;
            gcSorts.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gvSorts });
            // gvSorts
            gvSorts.Appearance.HeaderPanel.Options.UseTextOptions = true;
            gvSorts.Appearance.HeaderPanel.TextOptions.HAlignment = HorzAlignment.Center;
            gvSorts.Appearance.HeaderPanel.TextOptions.WordWrap = WordWrap.NoWrap;
            gvSorts.ColumnPanelRowHeight = 25;
            gvSorts.Columns.AddRange(new GridColumn[] { gridColumn1, gridColumn7, gridColumn2, gridColumn3 });
            gvSorts.GridControl = gcSorts;
            gvSorts.Name = "gvSorts";
            gvSorts.OptionsCustomization.AllowFilter = false;
            gvSorts.OptionsCustomization.AllowGroup = false;
            gvSorts.OptionsCustomization.AllowQuickHideColumns = false;
            gvSorts.OptionsCustomization.AllowSort = false;
            gvSorts.OptionsNavigation.EnterMoveNextColumn = true;
            gvSorts.OptionsSelection.MultiSelect = true;
            gvSorts.OptionsView.ColumnAutoWidth = false;
            gvSorts.OptionsView.ShowGroupPanel = false;
            // gridColumn1
            gridColumn1.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn1.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            gridColumn1.AppearanceHeader.TextOptions.VAlignment = VertAlignment.Bottom;
            gridColumn1.AppearanceHeader.TextOptions.WordWrap = WordWrap.NoWrap;
            gridColumn1.FieldName = "Id";
            gridColumn1.Name = "gridColumn1";
            // gridColumn2
            gridColumn2.Caption = "Old";
            gridColumn2.FieldName = "old";
            gridColumn2.Name = "gridColumn2";
            gridColumn2.OptionsColumn.AllowEdit = false;
            gridColumn2.OptionsColumn.AllowFocus = false;
            gridColumn2.OptionsColumn.ReadOnly = true;
            gridColumn2.Visible = true;
            gridColumn2.VisibleIndex = 1;
            gridColumn2.Width = 50;
            // gridColumn3
            gridColumn3.Caption = "New";
            gridColumn3.ColumnEdit = repositorySorts;
            gridColumn3.FieldName = "noo";
            gridColumn3.Name = "gridColumn3";
            gridColumn3.Visible = true;
            gridColumn3.VisibleIndex = 2;
            gridColumn3.Width = 50;
            // repositorySorts
            repositorySorts.AutoHeight = false;
            repositorySorts.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            repositorySorts.Name = "repositorySorts";
            // repositoryItemTextEdit2
            repositoryItemTextEdit2.AutoHeight = false;
            repositoryItemTextEdit2.CharacterCasing = CharacterCasing.Upper;
            repositoryItemTextEdit2.Name = "repositoryItemTextEdit2";
            // pnlSpacer
            pnlSpacer.Dock = DockStyle.Left;
            pnlSpacer.Location = new System.Drawing.Point(140, 0);
            pnlSpacer.Name = "pnlSpacer";
            pnlSpacer.Size = new System.Drawing.Size(20, 415);
            pnlSpacer.TabIndex = 15;
            // pnlTopBorder
            pnlTopBorder.Controls.Add(label3);
            pnlTopBorder.Controls.Add(label2);
            pnlTopBorder.Controls.Add(label1);
            pnlTopBorder.Dock = DockStyle.Top;
            pnlTopBorder.Location = new System.Drawing.Point(0, 0);
            pnlTopBorder.Name = "pnlTopBorder";
            pnlTopBorder.Size = new System.Drawing.Size(579, 23);
            pnlTopBorder.TabIndex = 13;
            // label3
            label3.AutoSize = true;
            label3.Location = new System.Drawing.Point(328, 4);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(36, 13);
            label3.TabIndex = 2;
            label3.Text = "Grade";
            // label2
            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point(170, 4);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(27, 13);
            label2.TabIndex = 1;
            label2.Text = "Sort";
            // label1
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(8, 4);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(43, 13);
            label1.TabIndex = 0;
            label1.Text = "Species";
            // btnOK
            btnOK.FlatStyle = FlatStyle.Popup;
            btnOK.Location = new System.Drawing.Point(111, 455);
            btnOK.Name = "btnOK";
            btnOK.Size = new System.Drawing.Size(75, 23);
            btnOK.TabIndex = 14;
            btnOK.Text = "OK";
            btnOK.UseVisualStyleBackColor = true;
            btnOK.Click += btnOK_Click;
            // btnCancel
            btnCancel.FlatStyle = FlatStyle.Popup;
            btnCancel.Location = new System.Drawing.Point(271, 455);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new System.Drawing.Size(75, 23);
            btnCancel.TabIndex = 14;
            btnCancel.Text = "Cancel";
            btnCancel.UseVisualStyleBackColor = true;
            btnCancel.Click += btnCancel_Click;
            // gridColumn7
            gridColumn7.Caption = "Spcs";
            gridColumn7.FieldName = "xtra";
            gridColumn7.Name = "gridColumn7";
            gridColumn7.OptionsColumn.AllowEdit = false;
            gridColumn7.OptionsColumn.AllowFocus = false;
            gridColumn7.OptionsColumn.ReadOnly = true;
            gridColumn7.Visible = true;
            gridColumn7.VisibleIndex = 0;
            gridColumn7.Width = 50;
            // gridColumn8
            gridColumn8.Caption = "Spcs";
            gridColumn8.FieldName = "xtra";
            gridColumn8.Name = "gridColumn8";
            gridColumn8.OptionsColumn.AllowEdit = false;
            gridColumn8.OptionsColumn.AllowFocus = false;
            gridColumn8.OptionsColumn.ReadOnly = true;
            gridColumn8.Visible = true;
            gridColumn8.VisibleIndex = 0;
            gridColumn8.Width = 50;
            // ChangeSsgForm
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(579, 492);
            Controls.Add(btnCancel);
            Controls.Add(btnOK);
            Controls.Add(pnlGrids);
            Controls.Add(pnlTopBorder);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "ChangeSsgForm";
            Text = "Change Species/Sort/Grade";
            Load += ChangeSsgForm_Load;
            ((System.ComponentModel.ISupportInitialize)gcSpecies).EndInit();
            ((System.ComponentModel.ISupportInitialize)ChangeSsgBindingSource).EndInit();
            ((System.ComponentModel.ISupportInitialize)gvSpecies).EndInit();
            ((System.ComponentModel.ISupportInitialize)repositorySpecies).EndInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemTextEdit1).EndInit();
            pnlSpecies.ResumeLayout(false);
            pnlGrids.ResumeLayout(false);
            pnlGrades.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)gcGrades).EndInit();
            ((System.ComponentModel.ISupportInitialize)gvGrades).EndInit();
            ((System.ComponentModel.ISupportInitialize)repositoryGrades).EndInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemTextEdit3).EndInit();
            pnlSorts.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)gcSorts).EndInit();
            ((System.ComponentModel.ISupportInitialize)gvSorts).EndInit();
            ((System.ComponentModel.ISupportInitialize)repositorySorts).EndInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemTextEdit2).EndInit();
            pnlTopBorder.ResumeLayout(false);
            pnlTopBorder.PerformLayout();
            ResumeLayout(false);
        }
    }
}
