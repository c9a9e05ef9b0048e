/*
 * A grid editor for the species groups of a project's folder, where each row pairs a group
 * abbreviation with a comma-separated list of species abbreviations. The project constructor wires
 * the grid, binding and toolbar. On Load, loadData reads the folder, the project, that folder's
 * editable groups and a species lookup, and the groups become the grid's data source.
 * validateField checks a new Abbrev for uniqueness or parses a CsvSpecies list against the lookup,
 * and assignField writes the accepted value onto the row and flags it Edited. save sends each
 * edited row to an add or an edit, depending on whether its Id is already stored, and then
 * reloads.
 */
using BllCompute;
using BllCrud;
using BllEdit;
using Common;
using DbAccess;
using Db_Two2;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DTOs;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace IxteTro
{
    public partial class GroupSpeciesSortGradeForm : EmptyFormsBase
    {

        /// <summary>
        /// Taken from the project's DbData in the project constructor; loadData uses it to find the
        /// folder and project record.
        /// </summary>
        protected int _projectid;
        protected CompanyFolder _folder;
        /// <summary>
        /// Null when the parameterless constructor is used.
        /// </summary>
        protected ComputeProject _cpproject = null;
        /// <summary>
        /// Set only by loadData and exposed through the dbProject override, so it stays null until
        /// a load succeeds.
        /// </summary>
        protected Db_Two2.DataProjectMain _dbProjectOverride;
        private BindingSource _binding;
        protected IValidator _validator;
        /// <summary>
        /// Rows bound to the grid, and the set against which Abbrev uniqueness is checked; replaced
        /// on each successful loadData.
        /// </summary>
        List<FormsGroupSpeciesSortGradeRecord> _data;
        /// <summary>
        /// Species lookup whose Name holds the species abbreviation; parseSpecies checks names
        /// against it and processForSaving maps names to Ids with it.
        /// </summary>
        List<IdName> _species;
        private Editor _edtr = new Editor();
        Crudder _crudder = new Crudder();

        public GroupSpeciesSortGradeForm()
        {
            _edtr = new Editor();
            _crudder = new Crudder();
            InitializeComponent();
        }

        /// <summary>
        /// Only this constructor assigns _binding and hooks the grid and toolbar events.
        /// </summary>
        public GroupSpeciesSortGradeForm(ComputeProject project)
        {
            _edtr = new Editor();
            _crudder = new Crudder();
            InitializeComponent();
            _cpproject = project;
            _projectid = _cpproject.DbData()
                .Id;
            _gv = gridView1;
            _dbh = new DbHandler(WhichDb.SuperAce22);
            _binding = groupSsgBindingSource;
            // intercept validation and assignment
            gridView1.ValidatingEditor += gv_ValidatingEditor;
            // Appends an empty row to the grid; it is stored only once edited and saved.
            barButtonItem1.ItemClick += (s, e) => gridView1.AddNewRow();
            barLargeButtonItem1.ItemClick += barLargeButtonItem1_ItemClick;
            this.FormClosing += formClosing;
        }

        private void GroupSpeciesSortGradeForm_Load(object sender, EventArgs e)
        {
            // On failure the binding is left as set up by the designer and no rows are shown.
            if (!loadData())
            {
                return;
            }
            _binding.Clear();
            _binding.DataSource = _data;
        }

        public override Db_Two2.DataProjectMain dbProject
            => _dbProjectOverride;

        /// <summary>
        /// The folder is read first because the groups are read by its Id; a missing folder or
        /// project returns false and leaves _data and _species as they were.
        /// </summary>
        private bool loadData()
        {
            _folder = _edtr.GetFolderForProject(
                _dbforms, _projectid);
            if (_folder == null)
            {
                return false;
            }
            _dbProjectOverride =
                _dbforms.DataProjects.ReadOne(_projectid);
            if (_dbProjectOverride == null)
            {
                return false;
            }
            _data = _dbforms.SortGradeSpeciesGroups
            .getEditable(_folder.Id);
            // Projects each species to an IdName whose Name is the abbreviation, so later lookups
            // compare abbreviations, not full names.
            _species = _dbforms.StaticSpecies
                .SelectiveRead(x => new IdName
                {
                    Id = x.Id,
                    Name = x.SpcsAbrv
                })?.ToList();
            return true;
        }

        private void barLargeButtonItem1_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            gridControl1.ShowPrintPreview();
        }

        /// <summary>
        /// These are the only two fields that validateField and assignField accept; any other name
        /// reaching them throws ApplicationException.
        /// </summary>
        protected override bool isMyField(string field)
        {
            switch (field)
            {
                case "Abbrev":
                case "CsvSpecies":
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Returns null after adding an error to reject the value; otherwise returns the value to
        /// keep: the string itself for Abbrev, or the parsed List&lt;string&gt; for CsvSpecies.
        /// </summary>
        protected override object validateField(
            object data,
            string membername,
            object val,
            Errors errors)
        {
            var row = data as FormsGroupSpeciesSortGradeRecord;
            if (row == null)
            {
                errors?.Add("Internal error. Data row was null.",
                    ErrorCategory.InternalError);
                return null;
            }
            var val_str = val?.ToString();
            // An empty string is rejected with the same message as null.
            if (string.IsNullOrEmpty(val_str))
            {
                errors?.Add("Value cannot be null",
                    ErrorCategory.IncorrectInput);
                return null;
            }
            switch (membername)
            {
                case nameof(FormsGroupSpeciesSortGradeRecord.Abbrev):
                    // The comparison is exact and case-sensitive, and the row's own Id is
                    // excluded, so re-entering a row's current Abbrev passes; for example "ab" is
                    // accepted even when "AB" exists.
                    if (_data.Any(
                        x => x.Abbrev == val_str &&
                        x.Id != row.Id))
                    {
                        errors?.Add(
                            "Already have entry for " + val_str,
                            ErrorCategory.IncorrectInput);
                        return null;
                    }
                    break;
                case nameof(FormsGroupSpeciesSortGradeRecord.CsvSpecies):
                    return parseSpecies(val_str, errors);
                default:
                    throw new ApplicationException(
                        "Unexpected case branch");
            }
            return val_str;
        }

        /// <summary>parse list of SpcsAbrv, check each against the
        /// species table and return the abbreviations</summary>
        private List<string> parseSpecies(
            string sp_group,
            Errors errors = null)
        {
            // we split on comma and check each abbreviation,
            // returning the list of abbreviations
            var abreviations = sp_group.Split(',');
            // Parts are not trimmed, so "DF,WH" splits into DF and WH, while "DF, WH" fails on the
            // space in " WH" and "DF,,WH" fails on the empty part.
            if (abreviations.Any(a => a.Length == 0 || !a.All(char.IsLetterOrDigit)))
            {
                errors?.Add(
                    "Malformed species group. Separate spcs abreviations with commas.",
                    ErrorCategory.IncorrectInput);
                return null;
            }
            var spcs_list = new List<string>();
            foreach (var abrv in abreviations)
            {
                // Stops at the first abbreviation not found, so for "DF,XX,YY" only XX is
                // reported.
                if (!_species.Any(
                    x => x.Name == abrv))
                {
                    errors?.Add(
                        "Unrecognized species " + abrv + ". Please add to species tables",
                        ErrorCategory.IncorrectInput);
                    return null;
                }
                spcs_list.Add(abrv);
            }
            return spcs_list;
        }

        /// <summary>
        /// Casts validated to a string for Abbrev and to a List&lt;string&gt; for CsvSpecies, which
        /// matches what validateField returns for those fields.
        /// </summary>
        protected override object assignField(object data, string field,
            object val, object validated, Errors errors)
        {
            var row = data as FormsGroupSpeciesSortGradeRecord;
            if (row == null)
            {
                return null;
            }
            switch (field)
            {
                case nameof(FormsGroupSpeciesSortGradeRecord.Abbrev):
                    row.Abbrev = validated as string;
                    row.Edited = true;
                    return validated;
                case nameof(FormsGroupSpeciesSortGradeRecord.CsvSpecies):
                    var abbrevs = (validated as List<string>)
                        .ToArray();
                    // Both the array and the rejoined text are stored, so for ["DF","WH"] Species
                    // becomes {"DF","WH"} and CsvSpecies becomes "DF,WH" with no spaces.
                    row.Species = abbrevs;
                    row.CsvSpecies = string.Join(",", abbrevs);
                    row.Edited = true;
                    return row.CsvSpecies;
                default:
                    throw new ApplicationException(
                        "Unexpected case branch");
            }
        }

        /// <summary>
        /// Always returns true, including when there are no changes or when the reload fails.
        /// </summary>
        protected override bool save()
        {
            // Form.Validate validates the control that has focus, so a pending cell edit can be
            // validated and applied before the rows are scanned.
            Validate();
            if (!AnyChanges)
            {
                return true;
            }
            foreach (FormsGroupSpeciesSortGradeRecord row in _data)
            {
                if (row.Edited == true)
                {
                    processForSaving(row);
                }
            }
            // Cleared only after every edited row is processed; the rows are then reloaded so the
            // Edited flags and Ids match what was stored.
            AnyChanges = false;
            if (loadData())
            {
                _binding.Clear();
                _binding.DataSource = _data;
            }
            return true;
        }

        /// <summary>
        /// Expects row.Species to have been set by assignField, because it is read without a null
        /// check.
        /// </summary>
        private void processForSaving(
            FormsGroupSpeciesSortGradeRecord row)
        {
            // new data item?
            var ids = row.Species.Select(
                x => _species.FirstOrDefault(y => y.Name == x)
                .Id).ToArray();
            // A row is new when no stored group has its Id; existing rows are updated by Id, and
            // their abbreviation is set on the tracked group, which the edit's save stores.
            var found = _dbforms.SortGradeSpeciesGroups
                .GetOne(row.Id);
            if (found == null)
            {
                _crudder.AddSsgGroup(
                    _dbforms,
                    _folder.Id,
                    row.Abbrev,
                    ids);
            }
            else
            {
                found.Abbrev = row.Abbrev;
                _crudder.EditSsgGroup(
                    _dbforms,
                    _folder.Id,
                    row.Id,
                    ids);
            }
        }

        /// <summary>
        /// Releases the designer container's components before the base form disposes itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out a grid bound to groupSsgBindingSource with the Id, Abbrev and CsvSpecies
        /// columns, and turns off filtering, grouping, sorting and quick column hiding. It also
        /// places a bottom bar holding the Add Row and Print buttons, whose click handlers are
        /// attached in the project constructor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.XtraGrid.GridLevelNode gridLevelNode1 = new DevExpress.XtraGrid.GridLevelNode();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.bar1 = new DevExpress.XtraBars.Bar();
            this.barButtonItem1 = new DevExpress.XtraBars.BarButtonItem();
            this.barLargeButtonItem1 = new DevExpress.XtraBars.BarLargeButtonItem();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.groupSsgBindingSource = new System.Windows.Forms.BindingSource();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.Id = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colGroupAbbrev = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCsvSpecies = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemComboBox3 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.repositoryItemTextEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupSsgBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).BeginInit();
            this.SuspendLayout();
            // 
            // barManager1
            // 
            this.barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.bar1});
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.Form = this;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barButtonItem1,
            this.barLargeButtonItem1});
            this.barManager1.MaxItemId = 2;
            // 
            // bar1
            // 
            this.bar1.BarName = "AddDelete";
            this.bar1.DockCol = 0;
            this.bar1.DockRow = 1;
            this.bar1.DockStyle = DevExpress.XtraBars.BarDockStyle.Bottom;
            this.bar1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem1),
            new DevExpress.XtraBars.LinkPersistInfo(this.barLargeButtonItem1, true)});
            this.bar1.OptionsBar.AllowQuickCustomization = false;
            this.bar1.OptionsBar.UseWholeRow = true;
            this.bar1.Text = "AddDelete";
            // 
            // barButtonItem1
            // 
            this.barButtonItem1.Caption = "Add Row";
            this.barButtonItem1.Id = 0;
            this.barButtonItem1.Name = "barButtonItem1";
            // 
            // barLargeButtonItem1
            // 
            this.barLargeButtonItem1.Caption = "Print";
            this.barLargeButtonItem1.Id = 1;
            this.barLargeButtonItem1.Name = "barLargeButtonItem1";
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Manager = this.barManager1;
            // 
            // gridControl1
            // 
            this.gridControl1.DataSource = this.groupSsgBindingSource;
            this.gridControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            gridLevelNode1.RelationName = "Level1";
            this.gridControl1.LevelTree.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] {
            gridLevelNode1});
            this.gridControl1.Location = new System.Drawing.Point(0, 0);
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemComboBox3,
            this.repositoryItemTextEdit1});
            this.gridControl1.Size = new System.Drawing.Size(447, 492);
            this.gridControl1.TabIndex = 10;
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            // 
            // groupSsgBindingSource
            // 
            this.groupSsgBindingSource.DataSource = typeof(DTOs.FormsGroupSpeciesSortGradeRecord);
            // 
            // gridView1
            // 
            this.gridView1.Appearance.HeaderPanel.Options.UseTextOptions = true;
            this.gridView1.Appearance.HeaderPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridView1.Appearance.HeaderPanel.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.gridView1.ColumnPanelRowHeight = 40;
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.Id,
            this.colGroupAbbrev,
            this.colCsvSpecies});
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsCustomization.AllowFilter = false;
            this.gridView1.OptionsCustomization.AllowGroup = false;
            this.gridView1.OptionsCustomization.AllowQuickHideColumns = false;
            this.gridView1.OptionsCustomization.AllowSort = false;
            this.gridView1.OptionsNavigation.EnterMoveNextColumn = true;
            this.gridView1.OptionsSelection.MultiSelect = true;
            this.gridView1.OptionsView.ColumnAutoWidth = false;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            // 
            // Id
            // 
            this.Id.AppearanceHeader.Options.UseTextOptions = true;
            this.Id.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.Id.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Bottom;
            this.Id.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.Id.FieldName = "Id";
            this.Id.Name = "Id";
            // 
            // colGroupAbbrev
            // 
            this.colGroupAbbrev.Caption = "Group Abbrev";
            this.colGroupAbbrev.FieldName = "Abbrev";
            this.colGroupAbbrev.Name = "colGroupAbbrev";
            this.colGroupAbbrev.Visible = true;
            this.colGroupAbbrev.VisibleIndex = 0;
            this.colGroupAbbrev.Width = 50;
            // 
            // colCsvSpecies
            // 
            this.colCsvSpecies.Caption = "Comma Separated Species Codes";
            this.colCsvSpecies.FieldName = "CsvSpecies";
            this.colCsvSpecies.Name = "colCsvSpecies";
            this.colCsvSpecies.Visible = true;
            this.colCsvSpecies.VisibleIndex = 1;
            this.colCsvSpecies.Width = 176;
            // 
            // repositoryItemComboBox3
            // 
            this.repositoryItemComboBox3.AutoHeight = false;
            this.repositoryItemComboBox3.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemComboBox3.Items.AddRange(new object[] {
            "CCF",
            "MBF"});
            this.repositoryItemComboBox3.Name = "repositoryItemComboBox3";
            // 
            // repositoryItemTextEdit1
            // 
            this.repositoryItemTextEdit1.AutoHeight = false;
            this.repositoryItemTextEdit1.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.repositoryItemTextEdit1.Name = "repositoryItemTextEdit1";
            // 
            // GroupSpeciesSortGradeForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(447, 492);
            this.Controls.Add(this.gridControl1);
            this.Controls.Add(this.barDockControlBottom);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "GroupSpeciesSortGradeForm";
            this.Text = "Species Groups for Sorts & Grades";
            this.Load += new System.EventHandler(this.GroupSpeciesSortGradeForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupSsgBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).EndInit();
            this.ResumeLayout(false);

        }

        private IContainer components;
        private GridControl gridControl1;
        private BindingSource groupSsgBindingSource;
        private GridView gridView1;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox3;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.Bar bar1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem1;
        private DevExpress.XtraBars.BarLargeButtonItem barLargeButtonItem1;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit1;
        private GridColumn Id;
        private GridColumn colGroupAbbrev;
        private GridColumn colCsvSpecies;
    }
}
