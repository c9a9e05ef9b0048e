/*
 * Edits two linked tables side by side, one of diameter ranges and one of length ranges, which
 * share one shadow table chosen in the table-name combo box. The constructor builds a single
 * ShadowedTableManager and one ShadowedGrid per table, each backed by its own data manager, then
 * hooks the toolbar buttons to handlers. On Load both grids read their rows, and the form refuses
 * to go on if their default shadow table ids differ. Table-level actions go through the manager
 * with the form passed in; the form implements the duplicate, load, delete and set-default
 * interfaces so each action covers both tables and then saves.
 */
using BllCompute;
using BllEdit;
using BllShadow;
using Common;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraPrinting;
using ObneBex;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Db_Two2;
using UiForms;

namespace IxteTro
{
    public partial class DualDiaLthForm : DualFormsBase, IDuplicateTable, ILoadShadowTable, IDeleteShadowTable,
        ISetDefaultShadowTable
    {
        private ShadowedGrid<ClassesLogDia, ClassesLogDia> _logDiametersGrid;
        private ShadowedGrid<ClassesLogLength, ClassesLogLength> _logLengthsGrid;
        private DiametersDataManager _logDiametersData;
        private LengthsDataManager _logLengthsData;

        private ShadowedTableManager _dualTableManager;
        /// <summary>
        /// Set by Load when the two tables' default ids differ; Load returns at once whenever it is
        /// already true.
        /// </summary>
        private bool _wasConstructionError = false;
        protected DevExpress.XtraEditors.ComboBoxEdit _cb;
        /// <summary>
        /// loadData raises this while both grids reload and afterwards puts back whatever value it
        /// held before.
        /// </summary>
        protected bool _amLoading;

        /// <summary>
        /// Leaves every designer control unset, because InitializeComponent is not called here.
        /// </summary>
        public DualDiaLthForm()
        {
        }

        public DualDiaLthForm(ComputeProject project, ComputeStand stand, Flags ProjectFlags) : base(project, stand,
            ProjectFlags)
        {
            InitializeComponent();
            // Must be assigned before the table manager is built, since the manager is handed this
            // combo box.
            _cb = comboBoxEditTableName;
            Init(pnlLogDiameters, pnlLogLengths, gvLogDiameters, gvLogLengths, gcLogDiameters, gcLogLengths);
            _dualTableManager = new ShadowedTableManager(_dbh, _cb, this, this);

            _logDiametersData = new DiametersDataManager(_dbforms, "LogStock Diameters");
            _logLengthsData = new LengthsDataManager(_dbforms, "LogStock Lengths");
            // Both grids receive the same table manager, so one table selection drives the
            // diameters and the lengths together.
            _logDiametersGrid = new ShadowedGrid<ClassesLogDia, ClassesLogDia>(_dbh, this, _dualTableManager,
                _logDiametersData, this);
            _logLengthsGrid = new ShadowedGrid<ClassesLogLength, ClassesLogLength>(_dbh, this, _dualTableManager,
                _logLengthsData, this);
            // Each grid validates its own cell edits through its ShadowedGrid handler.
            gvLogDiameters.ValidatingEditor += _logDiametersGrid.gv_ValidatingEditor;
            gvLogLengths.ValidatingEditor += _logLengthsGrid.gv_ValidatingEditor;
            barButtonItem6.ItemClick += btnSave_ItemClick;
            barBtnItem_SaveToNew.ItemClick += btnSaveAs_ItemClick;
            barBtnItem_Delete.ItemClick += btnDeleteTable_ItemClick;
            barBtnItem_SetAsDefault.ItemClick += btnSetAsDefault_ItemClick;
            barButtonItem10.ItemClick += btnAddRow_ItemClick;
            barButtonItem11.ItemClick += btnDeleteRow_ItemClick;
            barLargeButtonItem1.ItemClick += barLargeButtonItem1_ItemClick;
        }

        private void LogDiameterForm_Load(object sender, EventArgs e)
        {
            if (_wasConstructionError) return;
            ValidateGeneric validator = new ValidateGeneric();
            // Names are read for the LogLength kind only, and the shared manager is initialised
            // with that same kind, so the lengths table's shadow list serves both grids.
            List<IdName> shadows = readShadowNames();
            _dualTableManager.Init(dbProject, ShadowedObject.LogLength, shadows);
            _logDiametersGrid.Init(folder, logDiametersBindingSource, gvLogDiameters, validator,
                ShadowedObject.LogDia);
            _logLengthsGrid.Init(folder, logLengthsBindingSource, gvLogLengths, validator, ShadowedObject.LogLength);
            _logDiametersGrid.LoadData();
            _logLengthsGrid.LoadData();
            // Both grids must report the same default shadow table; for example, a diameters
            // default of 3 against a lengths default of 5 shows the error and sets the flag.
            var length = _logLengthsGrid._currentDefaultShadowTableId;
            var diameter = _logDiametersGrid._currentDefaultShadowTableId;
            if (length != diameter)
            {
                ErrorHandler.ShowErrorMessage("LogDiameters " + _logDiametersGrid._currentDefaultShadowTableName +
                                              " & LogLength " + _logLengthsGrid._currentDefaultShadowTableName +
                                              " are not in sync.\nCannot continue with form edit. Please submit error.");
                _wasConstructionError = true;
                return;
            }

            // The status bar shows the combined row count, so 6 diameter rows and 4 length rows
            // read "10 Records Loaded".
            barStaticItem6.Caption = string.Format("{0} Records Loaded",
                logDiametersBindingSource.Count + logLengthsBindingSource.Count);
        }

        private ShadowManager _shadower = new();

        /// <summary>
        /// The setter also runs each grid's shadow-change assessment when that grid has a shadowing
        /// kind, and marks Flags.Changed whatever value is assigned.
        /// </summary>
        public override bool AnyChanges
        {
            get { return _anychanges; }
            set
            {
                _anychanges = value;
                if (_logDiametersGrid._shadowing.HasValue)
                    _logDiametersGrid._shadower.assessShadowChangeImpact(Flags, _logDiametersGrid._shadowing.Value);
                if (_logLengthsGrid._shadowing.HasValue)
                    _logLengthsGrid._shadower.assessShadowChangeImpact(Flags, _logLengthsGrid._shadowing.Value);
                Flags.Changed = true;
            }
        }

        protected void btnSave_ItemClick(object sender, ItemClickEventArgs e)
        {
            Save();
        }

        protected void btnSaveAs_ItemClick(object sender, ItemClickEventArgs e)
        {
            _dualTableManager.TriggerDuplicateTable(this);
        }

        protected void btnDeleteTable_ItemClick(object sender, ItemClickEventArgs e)
        {
            _dualTableManager.TriggerDeleteTable(this);
        }

        private void btnSetAsDefault_ItemClick(object sender, ItemClickEventArgs e)
        {
            _dualTableManager.TriggerSetAsDefault(Flags, this);
        }

        private void LogDiameter_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing the form always triggers a save, with no prompt; a save the user chose to
            // keep editing cancels the close.
            if (!Save()) e.Cancel = true;
        }

        /// <summary>
        /// Shows a print preview of each grid, then prints both through FormPrinter; only the
        /// diameters printer asks for unbound data.
        /// </summary>
        private void barLargeButtonItem1_ItemClick(object sender, ItemClickEventArgs e)
        {
            gcLogDiameters.ShowPrintPreview();
            gcLogLengths.ShowPrintPreview();
            FormPrinter<ClassesLogDia> a = new FormPrinter<ClassesLogDia>
            {
                ReportHeader = "LogSort and SpeciesSortGrade Diameters",
                SubTitleName = _dualTableManager.BeingEditedShadowTableName,
                PrintNeedsUnboundData = true
            };
            a.Print(gvLogDiameters, logDiametersBindingSource);
            FormPrinter<ClassesLogLength> p = new FormPrinter<ClassesLogLength>
            {
                ReportHeader = "LogSort and SpeciesSortGrade Lengths",
                SubTitleName = _dualTableManager.BeingEditedShadowTableName
            };
            p.Print(gvLogLengths, logLengthsBindingSource);
        }

        /// <summary>
        /// With the left panel selected a row goes to the diameters; otherwise lengths are capped
        /// at 8, so with 8 length rows the button only shows a message. Below the cap, dependent
        /// pricing tables are checked without a plain confirmation before the row is added.
        /// </summary>
        protected virtual void btnAddRow_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (isLeftPanelSelected)
                _logDiametersGrid.AddRow("Lower");
            else
            {
                if (logLengthsBindingSource.Count >= 8)
                {
                    ErrorHandler.ShowMessage("Cannot have more than 8 length rows");
                    return;
                }

                if (!checkDependentPricingTables(
                        "Following Pricing Tables depend on these lengths. Pricing for new lengths will need to be added. OK to continue?",
                        false)) return;
                _logLengthsGrid.AddRow("Lower");
            }
        }

        /// <summary>
        /// Neither table may drop below one row, so with a single row the button only shows a
        /// message. Deleting lengths also checks pricing dependencies and, when none exist, asks
        /// for a Yes/No confirmation.
        /// </summary>
        protected virtual void btnDeleteRow_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (isLeftPanelSelected)
            {
                if (logDiametersBindingSource.Count <= 1)
                {
                    ErrorHandler.ShowMessage("Must have at least one row in table");
                    return;
                }

                _logDiametersGrid.DeleteRow(false);
            }
            else
            {
                if (logLengthsBindingSource.Count <= 1)
                {
                    ErrorHandler.ShowMessage("Must have at least one row in table");
                    return;
                }

                if (!checkDependentPricingTables(
                        "Following Pricing Tables depend on these lengths. Pricing for deleted lengths will also be deleted. OK to continue?",
                        true)) return;
                _logLengthsGrid.DeleteRow(false);
            }
        }

        /// <summary>
        /// Needs a table currently being edited, because the edited shadow id's Value is read. When
        /// dependent pricing tables exist, the list dialog's answer is returned. With none, the
        /// result is true unless askBasicConfirm is set, in which case only a Yes answer returns
        /// true.
        /// </summary>
        private bool checkDependentPricingTables(string message, bool askBasicConfirm)
        {
            List<string> tables =
                _dbforms.LogPriceSpecs.GetDependentPricingTables(_dualTableManager.BeingEditedShadowTableId.Value);
            if (tables.Count > 0)
                return UiFormsMain.InvokeListOkCancel("Pricing Dependencies", message, tables);
            if (!askBasicConfirm) return true;
            return XtraMessageBox.Show("Delete the Select Row(s)?", "Confirmation", MessageBoxButtons.YesNo) ==
                   DialogResult.Yes;
        }

        #region Shadow Manager Calls

        /// <summary>
        /// Reads the shadow table names for the current folder under the LogLength kind.
        /// </summary>
        private List<IdName> readShadowNames()
        {
            return _shadower.ReadTableIdNamesForShadow(_dbforms, folder.Id, ShadowedObject.LogLength);
        }

        /// <summary>
        /// Copies the diameters rows and then the lengths rows into ShadowId, saving only after
        /// both copies succeed. Any exception is reported through HandleError and gives false.
        /// </summary>
        public bool duplicateTable(int ShadowId)
        {
            try
            {
                _dualTableManager.DuplicateRows(_logDiametersData, ShadowId);
                _dualTableManager.DuplicateRows(_logLengthsData, ShadowId);
                _dbforms.SaveNoRethrow();
                return true;
            }
            catch (Exception e)
            {
                string text = ErrorHandler.BuildErrorMessage(e,
                    "Could not duplicate table: " + _dualTableManager.BeingEditedShadowTableName);
                HandleError(text);
                return false;
            }
        }

        /// <summary>
        /// Restoring the saved flag, rather than clearing it, keeps an outer load's flag raised if
        /// this is called during one. With zero rows in both tables the caption becomes null
        /// instead of "0 Records Loaded".
        /// </summary>
        public void loadData()
        {
            bool temp = _amLoading;
            _amLoading = true;
            _logDiametersGrid.LoadData();
            _logLengthsGrid.LoadData();
            string text = logDiametersBindingSource.Count + logLengthsBindingSource.Count > 0
                ? string.Format("{0} Records Loaded", logDiametersBindingSource.Count + logLengthsBindingSource.Count)
                : null;
            barStaticItem6.Caption = text;
            _amLoading = temp;
        }

        /// <summary>
        /// The diameters table is deleted first; if that returns false the lengths table is left
        /// alone and nothing is saved here. The lengths deletion must also succeed before the save
        /// runs.
        /// </summary>
        public bool deleteTable(IdName table)
        {
            try
            {
                bool result1 = _dualTableManager.DeleteTable(table, ShadowedObject.LogDia);
                if (!result1) return false;
                bool result2 = _dualTableManager.DeleteTable(table, ShadowedObject.LogLength);
                if (!result2) return false;
                _dbforms.SaveNoRethrow();
                return true;
            }
            catch (Exception e)
            {
                string text = ErrorHandler.BuildErrorMessage(e,
                    "Could not delete table: " + _dualTableManager.BeingEditedShadowTableName);
                HandleError(text);
                return false;
            }
        }

        /// <summary>
        /// Records ShadowId as the default only under the LogLength kind, the same kind used to
        /// read names and to initialise the manager. It then saves and assesses the change's impact
        /// on Flags, returning false with a reported error if anything throws.
        /// </summary>
        public bool setDefaultTable(int ShadowId)
        {
            try
            {
                _shadower.SetShadowSetEntry(_dbforms, ShadowedObject.LogLength, ShadowId, dbProject);
                _dbforms.SaveNoRethrow();
                _shadower.assessShadowChangeImpact(Flags, ShadowedObject.LogLength);
                return true;
            }
            catch (Exception e)
            {
                string text = ErrorHandler.BuildErrorMessage(e,
                    "Could not set table: " + _dualTableManager.BeingEditedShadowTableName + " as default");
                HandleError(text);
                return false;
            }
        }

        #endregion
    }
}
