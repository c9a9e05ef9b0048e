/*
 * Copies or merges a chosen set of stands from their project into a destination project, and can
 * delete the originals afterwards. On load each stand becomes a StandMaintainRecord holding a
 * read-only source snapshot and an editable destination copy, bound to a banded grid. Grid edits
 * pass through the base-class hooks isMyField, validateField and assignField, which write
 * validated values into the row's destination and mark it edited. OK runs process, which calls
 * copyStands or mergeStands according to the radio buttons, then deleteAfter on success. When
 * stands were modified inside the same project, OK also sets the recompute flags.
 */
using BllCompute;
using BllCrud;
using BllEdit;
using Common;
using Db_Two2;
using DbAccess;
using DevExCommon;
using DevExpress.XtraEditors;
using ObneBex;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using UiForms;

namespace IxteTro
{
    public class StandMaintainForm : EmptyFormsBase
    {
        /// <summary>
        /// Id of the project the stands come from. It is also exposed through _Id, and mergeStands
        /// compares it with the destination id to tell a same-project merge.
        /// </summary>
        protected int _projectid;
        /// <summary>
        /// Stand ids handed in by the caller. An empty or null list makes loadData fail, so the
        /// grid stays unbound.
        /// </summary>
        private List<Int32> _stands;
        private List<IdName> _projects;
        /// <summary>
        /// One record per stand read in loadData. It is the grid's data source and the input to
        /// copy, merge and delete.
        /// </summary>
        private List<StandMaintainRecord> _data;
        protected ComputeProject _cpproject;
        protected DataProjectMain _dbProject;
        /// <summary>
        /// Flags object received from the caller. btnOK_Click and process set Changed and
        /// RecomputeProject on it.
        /// </summary>
        protected Flags _ProjectFlags;
        private BindingSource _binding;
        /// <summary>
        /// Set only around the process call in btnOK_Click, so a second OK or a Cancel during that
        /// call is refused with a message.
        /// </summary>
        private bool _stillWorking;

        public override DataProjectMain dbProject { get { return _dbProject; } }
        public override int? _Id { get { return _projectid; } }

        private Editor _edtr = new();
        private Crudder _crudder = new();
        private ValidateStand _validator = new();

        public StandMaintainForm()
        {
        }

        /// <summary>
        /// Stores the project, stand ids and flags, then hooks the grid's editor validation to the
        /// base handler gv_ValidatingEditor. That handler routes cell edits through the overrides
        /// below.
        /// </summary>
        public StandMaintainForm(DataProjectMain project, List<Int32> stands, Flags NeedRecompute)
        {
            _edtr = new();
            _crudder = new();
            _validator = new();

            InitializeComponent();

            _dbProject = project;
            _projectid = project.Id;
            _stands = stands;
            _ProjectFlags = NeedRecompute;

            _dbh = new(WhichDb.SuperAce22);
            bgvStands.ValidatingEditor += gv_ValidatingEditor;
            FormClosing += new FormClosingEventHandler(formClosing);
        }

        /// <summary>
        /// Stops after loadData returns false, so the label, combo box and grid binding are only
        /// set up when there is a project and at least one stand.
        /// </summary>
        private void StandMaintainForm_Load(object? sender, EventArgs e)
        {
            if (!loadData())
            {
                return;
            }
            initTextBoxes();
            loadComboBoxes();
            loadBindings();
        }

        /// <summary>
        /// Returns false for a missing project or an empty stand list. It throws when the project
        /// has no shadow record with a CompanyFolderId.
        /// </summary>
        private bool loadData()
        {
            if (_dbProject == null)
            {
                return false;
            }
            if (!(_stands?.Count > 0))
            {
                return false;
            }
            // The full project list feeds the destination combo box and the duplicate-name check
            // in btnNewProject_Click.
            _projects = _dbforms.DataProjects.ReadAll().Select(x => new IdName() { Id = x.Id, Name = x.ProjectName }).ToList();
            var shadowsetId = _dbforms.DataShadows.ReadOne(x => x.DataProjectMainId == _projectid)?.CompanyFolderId;
            if (!shadowsetId.HasValue)
            {
                throw new ApplicationException("Unexpected internal error. Missing FolderId.");
            }
            var generalId = _dbforms.Shadows.GetId(shadowsetId.Value, "GENERAL");

            var rowData = _dbforms.Stands.ReadStandViewRows(_dbforms, _stands.ToArray());
            // src keeps the stand's Id and source code, which merge and delete need. dst starts as
            // a copy of the location and names only, so a row nobody edits keeps its original
            // names in the destination.
            _data = rowData.Select(x => new StandMaintainRecord()
            {
                id = x.StandId,
                src = new DataStandMain()
                {
                    Id = x.StandId,
                    State = x.State,
                    County = x.County,
                    Township = x.Township,
                    Range = x.Range,
                    Section = x.Section,
                    TractName = x.TractName,
                    StandName = x.StandName,
                    GrossGeographicAcres = x.Acres,
                    ZZv2d2_StandSourceCode = x.Source
                },
                dst = new DataStandMain()
                {
                    State = x.State,
                    County = x.County,
                    Township = x.Township,
                    Range = x.Range,
                    Section = x.Section,
                    TractName = x.TractName,
                    StandName = x.StandName
                },
                edited = false
            }).ToList();
            return true;
        }

        private void initTextBoxes()
        {
            lcOrigProject.Text = dbProject.ProjectName;
        }

        private void loadComboBoxes()
        {
            // Fills the destination combo with all projects and preselects the source project by
            // name, so OK without a choice targets the same project.
            Helper.loadList(cbDestProject, _projects, _dbProject.ProjectName, false);
        }

        private void loadBindings()
        {
            // Uses the designer binding source, which is typed to StandMaintainRecord so column
            // field names such as dst.Township resolve to nested properties.
            _binding = StandMaintainBindingSource;
            _binding.Clear();
            _binding.DataSource = _data;
        }

        #region Base class overrides

        /// <summary>
        /// The validator answers with a nullable bool, and null counts as a field this form does
        /// not handle.
        /// </summary>
        protected override bool isMyField(string field)
        {
            var valid = _validator.IsValidField(field);
            return valid ?? false;
        }

        /// <summary>
        /// Returns the validator's converted value and leaves any messages in errors. The ok flag
        /// is not consulted here.
        /// </summary>
        protected override object? validateField(object data, string membername, object? val, Errors errors)
        {
            var (ok, newval) = _validator.Validate(membername, val?.ToString(), errors);
            return newval;
        }

        /// <summary>
        /// Writes the validated value into the row's destination stand, never into src, and marks
        /// the row edited. Data that is not a record yields null.
        /// </summary>
        protected override object? assignField(object data, string field, object? val, object validated, Errors errors)
        {
            if (data is not StandMaintainRecord row) return null;
            _validator.Assign(row.dst, field, validated);
            row.edited = true;
            return validated;
        }

        #endregion Base class overrides

        /// <summary>
        /// The entered name is upper-cased before the duplicate check, so "north" clashes with an
        /// existing "NORTH". A null result from the input box ends the method without a message.
        /// </summary>
        private void btnNewProject_Click(object sender, EventArgs e)
        {
            var projectname = UiFormsMain.InvokeBasicInput("Copy To New Project", "Enter Project Name")?.ToUpper();
            if (projectname == null)
            {
                return;
            }
            if (_projects.Any(x => x.Name == projectname))
            {
                MessageBox.Show("Name exists. Please enter unique project name.", "Error. Duplicate name.", MessageBoxButtons.OK);
                return;
            }
            // Matches any character that is not a letter, digit, hyphen or whitespace. For example
            // "NORTH-40 A" passes, while "NORTH_40" is rejected for its underscore.
            Regex reg = new Regex("[^a-zA-Z0-9-\\s]");
            bool code = reg.IsMatch(projectname);
            if (code == true)
            {
                MessageBox.Show("Invalid character was entered");
                return;
            }
            SplashScreenHandler.Show("Creating new project...");
            // The new project is created from the current project's company and id, then added to
            // the destination combo. It is not added to _projects.
            var newproject = new Crudder().CreateNewProject(
                _dbforms,
                dbProject.CompanyMainId,
                dbProject.Id,
                projectname
                );
            var item = new IdName(newproject.Id, newproject.ProjectName);
            Helper.addItem(cbDestProject, item, true);
            SplashScreenHandler.Hide();
        }

        /// <summary>
        /// Validate commits and checks the active editor before anything is written. Failed
        /// validation leaves the dialog open.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            if (!Validate())
            {
                return;
            }

            if (_stillWorking)
            {
                HandleError("Already processing. Please wait for previous operation to conclude.", null);
                return;
            }

            _stillWorking = true;
            var err = process();
            _stillWorking = false;
            if (err != null)
            {
                HandleError(err, null);
                _stillWorking = false;
                return;
            }

            var destP = Helper.getIdFromList(cbDestProject);
            // Recompute is requested here only when the destination is the source project itself.
            // A copy or merge elsewhere sets the flags only through the delete step in process.
            if (WasModified)
            {
                if (_projectid == destP)
                {
                    _ProjectFlags.Changed = true;
                    _ProjectFlags.RecomputeProject = true;
                }
            }

            DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            if (_stillWorking)
            {
                HandleError("Cannot terminate. Please wait for operation to conclude.", null);
                return;
            }
            DialogResult = System.Windows.Forms.DialogResult.Cancel;
        }

        /// <summary>
        /// The delete step runs only when the operation returned no error and a list of handled
        /// rows. The list holds only rows actually copied or merged, so skipped rows keep their
        /// originals.
        /// </summary>
        private string? process()
        {
            SplashScreenHandler.Show(rbCopy.Checked ? "Copying ..." : "Merging ...");
            var (err, updatedIds) = rbCopy.Checked ? copyStands(_data) : mergeStands(_data);
            if ((err == null) && (updatedIds != null) && (ckbDeleteAfter.CheckState == CheckState.Checked))
            {
                deleteAfter(updatedIds);
                _ProjectFlags.RecomputeProject = true;
            }
            SplashScreenHandler.Hide();
            return err;
        }

        /// <summary>
        /// Removes each source stand from the main database one by one. It then opens a separate
        /// growth-database handler, removes growth data for all the same ids in one call, and
        /// disposes the handler when the method ends.
        /// </summary>
        private void deleteAfter(List<StandMaintainRecord> data)
        {
            foreach (var item in data)
            {
                _crudder.DeleteStand(_dbforms, item.src.Id);
            }
            using DbHandler dbh = new(WhichDb.SuperAceGrowth);
            _crudder.DeleteStandGrowthAll(dbh._GrowthHandler, data.Select(x => x.src.Id).ToArray());
        }

        // copies the source stand to the destination project, applying the edited
        // location, tract and stand names
        private (string? err, List<StandMaintainRecord> ids) copyStands(List<StandMaintainRecord> data)
        {
            // The selected destination may be the source project itself, in which case copies land
            // alongside the originals.
            var destId = Helper.getIdFromList(cbDestProject);
            if (!destId.HasValue)
            {
                return ("Destination project not valid", null);
            }
            var destProject = destId.Value;

            var dstShadowsetId = _dbforms.DataProjects.ReadOne(destProject)?.ShadowSetForDataId;
            var srcShadowsetId = _dbProject.ShadowSetForDataId;
            if (srcShadowsetId == null || dstShadowsetId == null)
            {
                return ("Internal project error. Could not complete copy.", null);
            }

            // Both shadow sets are read once and reused for every row's copy.
            var src_ssd = _dbforms.DataShadows.ReadOne(_dbProject.ShadowSetForDataId.Value);
            var dst_ssd = _dbforms.DataShadows.ReadOne(dstShadowsetId.Value);

            var donelist = new List<StandMaintainRecord>();
            // Stops at the first failing row and returns no list, so nothing is deleted
            // afterwards. Rows copied before the failure remain, and AnyChanges and WasModified
            // are already set for them.
            foreach (StandMaintainRecord row in data)
            {
                var err = docopy(row, destProject, src_ssd, dst_ssd);
                if (err != null)
                {
                    return (err, null);
                }
                donelist.Add(row);
                AnyChanges = true;
                WasModified = true;
            }

            return (null, donelist);
        }

        /// <summary>
        /// Maps both null and empty text to null, for example "" becomes null and "A1" stays "A1".
        /// </summary>
        private string? forceNull(string? s)
        {
            if (string.IsNullOrEmpty(s))
            {
                return null;
            }
            return s;
        }

        /// <summary>
        /// Passes the edited township, range, section, tract and stand name to the copy. A null
        /// result from CopyStandTo counts as failure and is reported by the source stand's name.
        /// </summary>
        private string? docopy(StandMaintainRecord row, int dstId, ShadowSetForData src_ssd, ShadowSetForData dst_ssd)
        {
            var dst = row.dst;

            var ok = _crudder.CopyStandTo(
                _dbforms,
                row.src.Id,
                dstId,
                null, src_ssd, dst_ssd, null,
                dst.Township, dst.Range, dst.Section,
                dst.TractName, dst.StandName,
                true
                );
            if (ok == null)
            {
                return "error copying stand " + row.src.StandName;
            }
            return null;
        }

        /// <summary>
        /// Works in two passes. The first resolves every eligible row to a destination stand and
        /// stops on the first problem. The second performs the merges only after the plot-conflict
        /// check passes.
        /// </summary>
        private (string? err, List<StandMaintainRecord> ids) mergeStands(List<StandMaintainRecord> data)
        {
            var destId = Helper.getIdFromList(cbDestProject);
            if (!destId.HasValue)
            {
                return ("Destination project not valid", null);
            }
            var destProject = destId.Value;

            ShadowSetForData? srcShadow = null;
            ShadowSetForData? dstShadow = null;
            // Shadow sets are read only for a merge into another project. Within the same project
            // both stay null when passed to MergePlots.
            if (destProject != _projectid)
            {
                var dstShadowsetId = _dbforms.DataProjects.ReadOne(destProject)?.ShadowSetForDataId;
                var srcShadowsetId = _dbProject.ShadowSetForDataId;
                if (srcShadowsetId == null || dstShadowsetId == null)
                {
                    return ("Internal project error. Could not complete copy.", null);
                }

                srcShadow = _dbforms.DataShadows.ReadOne(_dbProject.ShadowSetForDataId.Value);
                dstShadow = _dbforms.DataShadows.ReadOne(dstShadowsetId.Value);
            }

            var donelist = new List<StandMaintainRecord>();
            foreach (StandMaintainRecord row in data)
            {
                // we can only merge TC into TC
                if (row.src.ZZv2d2_StandSourceCode != "TC")
                {
                    continue;
                }

                // An empty tract or stand name aborts the whole merge before any plots are merged,
                // though stands already found or created for earlier rows stay.
                if (string.IsNullOrEmpty(row.dst.TractName) || string.IsNullOrEmpty(row.dst.StandName))
                {
                    return ("Both Tractname and Standname are required", null);
                }

                var dsts = findOrCreateDstStand(row, destProject);
                if (dsts == null)
                {
                    return ("Could not create stand for " + row.dst.StandName, null);
                }
                // A row whose destination is its own stand has nothing to merge, so it is skipped.
                if (dsts.Id == row.src.Id)
                {
                    continue;
                }
                if (dsts.ZZv2d2_StandSourceCode != "TC")
                {
                    return ("Cannot merge into non-cruised stand. Dest " + row.dst.StandName + " must be Cruised stand.", null);
                }
                // Replaces the edited destination values with the stored stand, so the conflict
                // check and MergePlots work with its real Id.
                row.dst = dsts;
                donelist.Add(row);
            }

            // Declining the conflict prompt returns neither error nor list, so process deletes
            // nothing and btnOK_Click still closes the dialog with OK.
            if (!checkNoPlotConflicts(donelist))
            {
                return (null, null);
            }
            foreach (StandMaintainRecord row in donelist)
            {
                _crudder.MergePlots(_dbforms, row.src, row.dst, null, _projectid, destProject, srcShadow, dstShadow);
                AnyChanges = true;
                WasModified = true;
            }

            return (null, donelist);
        }

        /// <summary>
        /// Finds the stand in the destination project by the match key built from township, range,
        /// section, stand name and tract name. Only when none exists does it create one from the
        /// source stand. With unchanged names in the same project, the key finds the source stand
        /// itself.
        /// </summary>
        private DataStandMain? findOrCreateDstStand(StandMaintainRecord row, int dstProjectId)
        {
            var dst = row.dst;
            var matchkey = Helper.BuildMatchKey(dst.Township, dst.Range, dst.Section, dst.StandName, dst.TractName);
            var dest = _dbforms.Stands.ReadOne(x => x.DataProjectMainId == dstProjectId && x.MatchKey == matchkey);
            if (dest != null)
            {
                return dest;
            }

            dest = _crudder.CreateNewStand(_dbforms, dstProjectId, row.src.Id, dst.Township, dst.Range, dst.Section,
                dst.TractName, dst.StandName, false);
            return dest;
        }

        /// <summary>
        /// Returns true when no source plot number collides with a destination plot number, and
        /// otherwise leaves the choice to the user's OK or Cancel on the list of duplicates.
        /// </summary>
        private bool checkNoPlotConflicts(List<StandMaintainRecord> data)
        {
            // Holds the plot numbers of each distinct destination stand, read once each and
            // skipping records whose destination Id is 0 or missing.
            var destplots = new Dictionary<int, List<string>>();
            foreach (var record in data ?? new())
            {
                if (record?.dst?.Id == default) continue;
                if (!destplots.ContainsKey(record.dst.Id))
                {
                    var x = _dbforms.Plots.ReadPlotNumbers(record.dst.Id);
                    destplots.Add(record.dst.Id, x);
                }
            }
            var dupes = new List<string>();

            // After checking each row, its source plots are appended to the destination's list, so
            // two sources merging into one stand also clash. For example, destination 7 holds
            // "1","2"; source A with "2","3" adds duplicate "2", then source B with "3" adds "3".
            foreach (var record in data ?? new())
            {
                if (record?.src?.Id == default) continue;
                if (record?.dst?.Id == default) continue;
                var srcplots = _dbforms.Plots.ReadPlotNumbers(record.src.Id);
                var destlist = destplots[record.dst.Id];
                dupes.AddRange(destlist.Intersect(srcplots));
                destlist.AddRange(srcplots);
                destplots[record.dst.Id] = destlist;
            }
            return dupes.Count <= 0 || UiFormsMain.InvokeListOkCancel("Plot Conflicts", "Duplicate plot numbers.\nTrees will be merged and renumbered.\nOK to continue?", dupes);
        }

        #region Class Overrides

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion Class Overrides

        #region Windows Form Designer generated code

        /// <summary>
        /// Copy is the default mode because rbCopy starts checked, and removing originals is off
        /// until ckbDeleteAfter is ticked. The Original band's columns are grey, read-only and
        /// unfocusable, while the Destination band's columns bind to dst and are editable.
        /// </summary>
        private void InitializeComponent()
        {
            this.gcStands = new DevExpress.XtraGrid.GridControl();
            this.StandMaintainBindingSource = new System.Windows.Forms.BindingSource();
            this.bgvStands = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridView();
            this.gbOrig = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.Id = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colOrigTwn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colOrigRge = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colOrigSec = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colOrigTract = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colOrigStandname = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gbDest = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colTwn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colRge = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colSec = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colTract = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colStandname = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.repositorySpecies = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.repositoryItemTextEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.bar1 = new DevExpress.XtraBars.Bar();
            this.pnlTop = new System.Windows.Forms.Panel();
            this.rbMerge = new System.Windows.Forms.RadioButton();
            this.rbCopy = new System.Windows.Forms.RadioButton();
            this.btnNewProject = new System.Windows.Forms.Button();
            this.cbDestProject = new System.Windows.Forms.ComboBox();
            this.lcOrigProject = new DevExpress.XtraEditors.LabelControl();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.pnlStands = new System.Windows.Forms.Panel();
            this.gridView2 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.pnlGrids = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.ckbDeleteAfter = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.gcStands)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.StandMaintainBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bgvStands)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositorySpecies)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).BeginInit();
            this.pnlTop.SuspendLayout();
            this.pnlStands.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).BeginInit();
            this.pnlGrids.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // gcStands
            // 
            this.gcStands.DataSource = this.StandMaintainBindingSource;
            this.gcStands.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcStands.Location = new System.Drawing.Point(0, 0);
            this.gcStands.MainView = this.bgvStands;
            this.gcStands.Name = "gcStands";
            this.gcStands.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositorySpecies,
            this.repositoryItemTextEdit1});
            this.gcStands.Size = new System.Drawing.Size(585, 359);
            this.gcStands.TabIndex = 10;
            this.gcStands.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.bgvStands});
            // 
            // StandMaintainBindingSource
            // 
            this.StandMaintainBindingSource.DataSource = typeof(StandMaintainForm.StandMaintainRecord);
            // 
            // bgvStands
            // 
            this.bgvStands.Appearance.HeaderPanel.Options.UseTextOptions = true;
            this.bgvStands.Appearance.HeaderPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.bgvStands.Appearance.HeaderPanel.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.bgvStands.Bands.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.GridBand[] {
            this.gbOrig,
            this.gbDest});
            this.bgvStands.ColumnPanelRowHeight = 25;
            this.bgvStands.Columns.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn[] {
            this.Id,
            this.colOrigTwn,
            this.colOrigRge,
            this.colOrigSec,
            this.colOrigTract,
            this.colOrigStandname,
            this.colTwn,
            this.colRge,
            this.colSec,
            this.colTract,
            this.colStandname});
            this.bgvStands.GridControl = this.gcStands;
            this.bgvStands.Name = "bgvStands";
            this.bgvStands.OptionsCustomization.AllowFilter = false;
            this.bgvStands.OptionsCustomization.AllowGroup = false;
            this.bgvStands.OptionsCustomization.AllowQuickHideColumns = false;
            this.bgvStands.OptionsCustomization.AllowSort = false;
            this.bgvStands.OptionsNavigation.EnterMoveNextColumn = true;
            this.bgvStands.OptionsSelection.MultiSelect = true;
            this.bgvStands.OptionsView.ColumnAutoWidth = false;
            this.bgvStands.OptionsView.ShowGroupPanel = false;
            // 
            // gbOrig
            // 
            this.gbOrig.AppearanceHeader.Options.UseTextOptions = true;
            this.gbOrig.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gbOrig.Caption = "Original";
            this.gbOrig.Columns.Add(this.Id);
            this.gbOrig.Columns.Add(this.colOrigTwn);
            this.gbOrig.Columns.Add(this.colOrigRge);
            this.gbOrig.Columns.Add(this.colOrigSec);
            this.gbOrig.Columns.Add(this.colOrigTract);
            this.gbOrig.Columns.Add(this.colOrigStandname);
            this.gbOrig.Name = "gbOrig";
            this.gbOrig.VisibleIndex = 0;
            this.gbOrig.Width = 282;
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
            // colOrigTwn
            // 
            this.colOrigTwn.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.colOrigTwn.AppearanceCell.Options.UseBackColor = true;
            this.colOrigTwn.Caption = "Twn";
            this.colOrigTwn.FieldName = "src.Township";
            this.colOrigTwn.Name = "colOrigTwn";
            this.colOrigTwn.OptionsColumn.AllowEdit = false;
            this.colOrigTwn.OptionsColumn.AllowFocus = false;
            this.colOrigTwn.OptionsColumn.ReadOnly = true;
            this.colOrigTwn.Visible = true;
            this.colOrigTwn.Width = 42;
            // 
            // colOrigRge
            // 
            this.colOrigRge.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.colOrigRge.AppearanceCell.Options.UseBackColor = true;
            this.colOrigRge.Caption = "Rge";
            this.colOrigRge.FieldName = "src.Range";
            this.colOrigRge.Name = "colOrigRge";
            this.colOrigRge.OptionsColumn.AllowEdit = false;
            this.colOrigRge.OptionsColumn.AllowFocus = false;
            this.colOrigRge.OptionsColumn.ReadOnly = true;
            this.colOrigRge.Visible = true;
            this.colOrigRge.Width = 42;
            // 
            // colOrigSec
            // 
            this.colOrigSec.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.colOrigSec.AppearanceCell.Options.UseBackColor = true;
            this.colOrigSec.Caption = "Sec";
            this.colOrigSec.FieldName = "src.Section";
            this.colOrigSec.Name = "colOrigSec";
            this.colOrigSec.OptionsColumn.AllowEdit = false;
            this.colOrigSec.OptionsColumn.AllowFocus = false;
            this.colOrigSec.OptionsColumn.ReadOnly = true;
            this.colOrigSec.Visible = true;
            this.colOrigSec.Width = 28;
            // 
            // colOrigTract
            // 
            this.colOrigTract.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.colOrigTract.AppearanceCell.Options.UseBackColor = true;
            this.colOrigTract.Caption = "Tract";
            this.colOrigTract.FieldName = "src.TractName";
            this.colOrigTract.Name = "colOrigTract";
            this.colOrigTract.OptionsColumn.AllowEdit = false;
            this.colOrigTract.OptionsColumn.AllowFocus = false;
            this.colOrigTract.OptionsColumn.ReadOnly = true;
            this.colOrigTract.Visible = true;
            this.colOrigTract.Width = 100;
            // 
            // colOrigStandname
            // 
            this.colOrigStandname.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.colOrigStandname.AppearanceCell.Options.UseBackColor = true;
            this.colOrigStandname.Caption = "Standname";
            this.colOrigStandname.FieldName = "src.StandName";
            this.colOrigStandname.Name = "colOrigStandname";
            this.colOrigStandname.OptionsColumn.AllowEdit = false;
            this.colOrigStandname.OptionsColumn.AllowFocus = false;
            this.colOrigStandname.OptionsColumn.ReadOnly = true;
            this.colOrigStandname.Visible = true;
            this.colOrigStandname.Width = 70;
            // 
            // gbDest
            // 
            this.gbDest.AppearanceHeader.Options.UseTextOptions = true;
            this.gbDest.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gbDest.Caption = "Destination";
            this.gbDest.Columns.Add(this.colTwn);
            this.gbDest.Columns.Add(this.colRge);
            this.gbDest.Columns.Add(this.colSec);
            this.gbDest.Columns.Add(this.colTract);
            this.gbDest.Columns.Add(this.colStandname);
            this.gbDest.Name = "gbDest";
            this.gbDest.VisibleIndex = 1;
            this.gbDest.Width = 282;
            // 
            // colTwn
            // 
            this.colTwn.AppearanceCell.BackColor = System.Drawing.Color.White;
            this.colTwn.AppearanceCell.Options.UseBackColor = true;
            this.colTwn.Caption = "Twn";
            this.colTwn.FieldName = "dst.Township";
            this.colTwn.Name = "colTwn";
            this.colTwn.Visible = true;
            this.colTwn.Width = 42;
            // 
            // colRge
            // 
            this.colRge.Caption = "Rge";
            this.colRge.FieldName = "dst.Range";
            this.colRge.Name = "colRge";
            this.colRge.Visible = true;
            this.colRge.Width = 42;
            // 
            // colSec
            // 
            this.colSec.Caption = "Sec";
            this.colSec.FieldName = "dst.Section";
            this.colSec.Name = "colSec";
            this.colSec.Visible = true;
            this.colSec.Width = 28;
            // 
            // colTract
            // 
            this.colTract.Caption = "Tract";
            this.colTract.FieldName = "dst.TractName";
            this.colTract.Name = "colTract";
            this.colTract.Visible = true;
            this.colTract.Width = 100;
            // 
            // colStandname
            // 
            this.colStandname.Caption = "Standname";
            this.colStandname.FieldName = "dst.StandName";
            this.colStandname.Name = "colStandname";
            this.colStandname.Visible = true;
            this.colStandname.Width = 70;
            // 
            // repositorySpecies
            // 
            this.repositorySpecies.AutoHeight = false;
            this.repositorySpecies.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositorySpecies.Name = "repositorySpecies";
            // 
            // repositoryItemTextEdit1
            // 
            this.repositoryItemTextEdit1.AutoHeight = false;
            this.repositoryItemTextEdit1.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.repositoryItemTextEdit1.Name = "repositoryItemTextEdit1";
            // 
            // bar1
            // 
            this.bar1.BarName = "AddDelete";
            this.bar1.DockCol = 0;
            this.bar1.DockRow = 1;
            this.bar1.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bar1.OptionsBar.AllowQuickCustomization = false;
            this.bar1.OptionsBar.UseWholeRow = true;
            this.bar1.Text = "AddDelete";
            // 
            // pnlTop
            // 
            this.pnlTop.Controls.Add(this.ckbDeleteAfter);
            this.pnlTop.Controls.Add(this.rbMerge);
            this.pnlTop.Controls.Add(this.rbCopy);
            this.pnlTop.Controls.Add(this.btnNewProject);
            this.pnlTop.Controls.Add(this.cbDestProject);
            this.pnlTop.Controls.Add(this.lcOrigProject);
            this.pnlTop.Controls.Add(this.label3);
            this.pnlTop.Controls.Add(this.label2);
            this.pnlTop.Controls.Add(this.label1);
            this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTop.Location = new System.Drawing.Point(0, 0);
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new System.Drawing.Size(585, 95);
            this.pnlTop.TabIndex = 13;
            // 
            // rbMerge
            // 
            this.rbMerge.AutoSize = true;
            this.rbMerge.Location = new System.Drawing.Point(168, 64);
            this.rbMerge.Name = "rbMerge";
            this.rbMerge.Size = new System.Drawing.Size(55, 17);
            this.rbMerge.TabIndex = 7;
            this.rbMerge.Text = "Merge";
            this.rbMerge.UseVisualStyleBackColor = true;
            // 
            // rbCopy
            // 
            this.rbCopy.AutoSize = true;
            this.rbCopy.Checked = true;
            this.rbCopy.Location = new System.Drawing.Point(109, 64);
            this.rbCopy.Name = "rbCopy";
            this.rbCopy.Size = new System.Drawing.Size(50, 17);
            this.rbCopy.TabIndex = 7;
            this.rbCopy.TabStop = true;
            this.rbCopy.Text = "Copy";
            this.rbCopy.UseVisualStyleBackColor = true;
            // 
            // btnNewProject
            // 
            this.btnNewProject.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnNewProject.Location = new System.Drawing.Point(433, 33);
            this.btnNewProject.Name = "btnNewProject";
            this.btnNewProject.Size = new System.Drawing.Size(75, 23);
            this.btnNewProject.TabIndex = 6;
            this.btnNewProject.Text = "New Project";
            this.btnNewProject.UseVisualStyleBackColor = true;
            this.btnNewProject.Click += new System.EventHandler(this.btnNewProject_Click);
            // 
            // cbDestProject
            // 
            this.cbDestProject.FormattingEnabled = true;
            this.cbDestProject.Location = new System.Drawing.Point(109, 34);
            this.cbDestProject.Name = "cbDestProject";
            this.cbDestProject.Size = new System.Drawing.Size(300, 21);
            this.cbDestProject.TabIndex = 5;
            // 
            // lcOrigProject
            // 
            this.lcOrigProject.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lcOrigProject.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Style3D;
            this.lcOrigProject.Location = new System.Drawing.Point(109, 5);
            this.lcOrigProject.Name = "lcOrigProject";
            this.lcOrigProject.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.lcOrigProject.Size = new System.Drawing.Size(300, 20);
            this.lcOrigProject.TabIndex = 4;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(8, 66);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(44, 13);
            this.label3.TabIndex = 2;
            this.label3.Text = "Options";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(8, 38);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(98, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "Destination Project";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(80, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Original Project";
            // 
            // btnOK
            // 
            this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnOK.Location = new System.Drawing.Point(120, 17);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 14;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnCancel.Location = new System.Drawing.Point(397, 17);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 14;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // pnlStands
            // 
            this.pnlStands.Controls.Add(this.gcStands);
            this.pnlStands.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlStands.Location = new System.Drawing.Point(0, 0);
            this.pnlStands.Name = "pnlStands";
            this.pnlStands.Size = new System.Drawing.Size(585, 359);
            this.pnlStands.TabIndex = 11;
            // 
            // gridView2
            // 
            this.gridView2.Name = "gridView2";
            // 
            // pnlGrids
            // 
            this.pnlGrids.Controls.Add(this.pnlStands);
            this.pnlGrids.Controls.Add(this.panel1);
            this.pnlGrids.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlGrids.Location = new System.Drawing.Point(0, 95);
            this.pnlGrids.Name = "pnlGrids";
            this.pnlGrids.Size = new System.Drawing.Size(585, 415);
            this.pnlGrids.TabIndex = 12;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnCancel);
            this.panel1.Controls.Add(this.btnOK);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 359);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(585, 56);
            this.panel1.TabIndex = 12;
            // 
            // ckbDeleteAfter
            // 
            this.ckbDeleteAfter.AutoSize = true;
            this.ckbDeleteAfter.Location = new System.Drawing.Point(261, 65);
            this.ckbDeleteAfter.Name = "ckbDeleteAfter";
            this.ckbDeleteAfter.Size = new System.Drawing.Size(218, 17);
            this.ckbDeleteAfter.TabIndex = 8;
            this.ckbDeleteAfter.Text = "Remove from Original after Copy/Merge";
            this.ckbDeleteAfter.UseVisualStyleBackColor = true;
            // 
            // StandMaintainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(585, 519);
            this.Controls.Add(this.pnlGrids);
            this.Controls.Add(this.pnlTop);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "StandMaintainForm";
            this.Text = "Stand Maintenance";
            this.Load += new System.EventHandler(this.StandMaintainForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gcStands)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.StandMaintainBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bgvStands)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositorySpecies)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).EndInit();
            this.pnlTop.ResumeLayout(false);
            this.pnlTop.PerformLayout();
            this.pnlStands.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).EndInit();
            this.pnlGrids.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.BindingSource StandMaintainBindingSource;
        private DevExpress.XtraBars.Bar bar1;
        private System.Windows.Forms.Panel pnlTop;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Panel pnlStands;
        private DevExpress.XtraGrid.GridControl gcStands;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridView bgvStands;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn Id;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colOrigTwn;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colTwn;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositorySpecies;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView2;
        private System.Windows.Forms.Panel pnlGrids;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colOrigRge;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colOrigSec;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colOrigTract;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colOrigStandname;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colRge;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colSec;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colTract;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colStandname;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gbOrig;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gbDest;
        private System.Windows.Forms.RadioButton rbMerge;
        private System.Windows.Forms.RadioButton rbCopy;
        private System.Windows.Forms.Button btnNewProject;
        private System.Windows.Forms.ComboBox cbDestProject;
        private DevExpress.XtraEditors.LabelControl lcOrigProject;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.CheckBox ckbDeleteAfter;

        /// <summary>
        /// Grid row pairing a stand as read (src) with its target values (dst). The merge path
        /// replaces dst with the actual destination stand.
        /// </summary>
        public class StandMaintainRecord
        {
            public int id { get; set; }
            public DataStandMain src { get; set; }
            public DataStandMain dst { get; set; }
            /// <summary>
            /// Set by assignField whenever a destination cell is accepted.
            /// </summary>
            public bool edited;
        }
    }
}
