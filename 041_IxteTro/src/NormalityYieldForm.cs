/*
 * Builds a form that edits one stored normality-and-yield table: a normality grid made here over
 * _normalityBinding, and the yield grid and toolbar that TableFormControls supplies. Each grid is
 * wrapped by a ShadowedGrid over its own data manager, and all of them share one
 * ShadowedTableManager, so a table choice, copy, delete or default acts on normality and yield
 * together. The constructor only wires controls and events; data is first read in the Load
 * handler, and loadData runs last. The _amLoading flag keeps species-box events raised while the
 * form fills itself from counting as a user's species change. Every edit, species change or
 * default change passes through AnyChanges, which also asks the ShadowManager to reassess the
 * project Flags.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BllCompute;
using BllEdit;
using BllShadow;
using Common;
using DevExCommon;
using DevExpress.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using Db_Two2;
using DTOs;

namespace IxteTro
{
    /// <summary>
    /// The normality and yield rules of one table (ShadowedObject.Yield names both) for one
    /// species. The normality grid (a row per NormLow-NormHigh band, a result per age class) and
    /// the yield grid share one place and are switched by the radio buttons.
    /// </summary>
    public class NormalityYieldForm : DualOverlapFormsBase, IDuplicateTable, ILoadShadowTable, IDeleteShadowTable,
        ISetDefaultShadowTable
    {
        private readonly TableFormControls _controls;
        private readonly GridControl _gcNormality = new GridControl();
        private readonly GridView _gvNormality = new GridView();
        private readonly BindingSource _normalityBinding = new BindingSource();
        private readonly ComboBoxEdit _cbSpecies = new ComboBoxEdit { Location = new Point(350, 8), Size = new Size(80, 20) };
        /// <summary>
        /// Starts checked, so the normality grid is the one shown first; Print, Add row and Delete
        /// row read this button to pick the grid they act on.
        /// </summary>
        private readonly RadioButton _rbNormality = new RadioButton { Text = "Normality", Checked = true, AutoSize = true, Size = new Size(85, 18), Location = new Point(450, 9) };
        private readonly ShadowedTableManager _tableManager;
        private readonly NormalityDataManager _normalityData;
        private readonly YieldDataManager _yieldData;
        private readonly ShadowedGrid<FormsNormalityRecord, RulesNormality> _normalityGrid;
        private readonly ShadowedGrid<RulesYield, RulesYield> _yieldGrid;
        private readonly ShadowManager _shadower = new ShadowManager();
        /// <summary>
        /// True while controls are filled from stored data; the species handler then returns at
        /// once, so filling the box neither changes species nor sets AnyChanges.
        /// </summary>
        private bool _amLoading;

        public NormalityYieldForm(ComputeProject project, ComputeStand stand, Flags ProjectFlags) : base(project, stand, ProjectFlags)
        {
            // Supplies the yield grid (grid, view, binding), the top panel, the table-name box,
            // the status label and the toolbar buttons used below.
            _controls = new TableFormControls(this, "Normality & Yield", "SiteIndex", "TotalAge", "BHAge", "Height", "Dbh",
                "BasalArea", "TreesPerAcre", "CubicGross", "CubicNet", "ScribnerGross", "ScribnerNet");
            // The age classes are ten years wide, as ComputeCore.NormalityAgeClass counts them; the
            // Tag is the class index that NormalityDataManager reads.
            _gvNormality.Columns.AddRange(new[] { "NormLow", "NormHigh" }
                .Select((f, i) => new GridColumn { FieldName = f, Caption = f, VisibleIndex = i })
                .Concat(Enumerable.Range(0, Constants.DEFAULT_NUM_NORMALITY_AGE_CLASSES).Select(i => new GridColumn
                {
                    FieldName = "AgeClass" + i, Caption = i < 9 ? $"{10 * i + 1}-{10 * i + 10}" : "91+", Tag = i,
                    UnboundType = UnboundColumnType.String, VisibleIndex = i + 2,
                })).ToArray());
            // The columns are added before the view is bound, so the view keeps exactly these
            // columns instead of creating one per field of the rows. With i = 3 the column is
            // AgeClass3, captioned 31-40 and tagged 3; index 9 and any later index are captioned
            // 91+.
            _gcNormality.MainView = _gvNormality;
            _gcNormality.DataSource = _normalityBinding;
            Controls.Add(_gcNormality);
            // Both grids occupy the same place, and this one goes in front; the radio buttons then
            // choose which of the two is shown.
            _gcNormality.BringToFront();
            _controls.pnlTop.Controls.AddRange(new Control[] { new LabelControl { Text = "Species", Location = new Point(300, 11) },
                _cbSpecies, _rbNormality, new RadioButton { Text = "Yield", AutoSize = true, Size = new Size(55, 18), Location = new Point(540, 9) } });
            Init(_gvNormality, _controls.view, _gcNormality, _controls.grid, _rbNormality);

            // The one table manager that both data managers and both ShadowedGrids get, so they
            // all follow the same selected table.
            _tableManager = new ShadowedTableManager(_dbh, _controls.cbTableName, this, this);
            _normalityData = new NormalityDataManager(_dbforms, this, _cbSpecies, "Normality", _tableManager);
            _yieldData = new YieldDataManager(_dbforms, _cbSpecies, "Yield", _tableManager);
            // Only the normality grid needs unbound data when printing, because its age-class
            // columns hold no row field and are filled by the data manager's unbound handler.
            _normalityGrid = new ShadowedGrid<FormsNormalityRecord, RulesNormality>(_dbh, this, _tableManager, _normalityData, this) { PrintNeedsUnboundData = true };
            _yieldGrid = new ShadowedGrid<RulesYield, RulesYield>(_dbh, this, _tableManager, _yieldData, this);

            // The age-class cells are read and written through the data manager, which uses each
            // column's Tag as the class index.
            _gvNormality.CustomUnboundColumnData += _normalityData.gv_CustomUnboundColumnData;
            // A band edit goes to every age-class record of the row; the rule validators know no
            // NormLow or NormHigh, so only the yield grid is validated.
            _gvNormality.CellValueChanged += (s, e) =>
            {
                // Age-class columns are unbound, so only edits to NormLow or NormHigh get past
                // this check and are spread over the row's records.
                if (e.Column.UnboundType != UnboundColumnType.Bound) return;
                _normalityData.propagateNorm((FormsNormalityRecord)_gvNormality.GetRow(e.RowHandle), e.Column.FieldName, e.Value.cvt_zi());
                AnyChanges = true;
            };
            _controls.view.ValidatingEditor += _yieldGrid.gv_ValidatingEditor;
            _cbSpecies.SelectedValueChanged += (s, e) =>
            {
                if (_amLoading) return;
                // Both managers change species at once, so the two grids always show the same
                // species.
                _normalityData.changeSpecies(_cbSpecies.Text);
                _yieldData.changeSpecies(_cbSpecies.Text);
                AnyChanges = true;
            };
            _controls.btnSave.ItemClick += (s, e) => Save();
            _controls.btnSaveAs.ItemClick += (s, e) => _tableManager.TriggerDuplicateTable(this);
            _controls.btnDeleteTable.ItemClick += (s, e) => _tableManager.TriggerDeleteTable(this);
            _controls.btnSetAsDefault.ItemClick += (s, e) => _tableManager.TriggerSetAsDefault(Flags, this);
            _controls.btnPrint.ItemClick += (s, e) => { if (_rbNormality.Checked) _normalityGrid.btnPrint_ItemClick(s, e); else _yieldGrid.btnPrint_ItemClick(s, e); };
            _controls.btnAddRow.ItemClick += (s, e) => { if (_rbNormality.Checked) _normalityGrid.AddRow("NormLow"); else _yieldGrid.AddRow("SiteIndex"); };
            _controls.btnDeleteRow.ItemClick += (s, e) => { if (_rbNormality.Checked) _normalityGrid.DeleteRow(); else _yieldGrid.DeleteRow(); };
            // A save that returns false cancels the close, so unsaved rows are not lost.
            FormClosing += (s, e) => { if (!Save()) e.Cancel = true; };
            Load += (s, e) =>
            {
                // The flag stays set through the whole setup, so loading the species list into the
                // box raises no species change; loadData is called only after the flag is cleared,
                // and it sets the flag itself.
                _amLoading = true;
                var species = _dbforms.StaticSpecies.SelectiveRead(x => new IdName { Id = x.Id, Name = x.SpcsAbrv }).ToList();
                _yieldData.init(species);
                DevExUtils.loadDropDownBox(_cbSpecies, species, null);
                // The table list is read for this folder and ShadowedObject.Yield before either
                // grid is initialised with the same folder and object.
                _tableManager.Init(dbProject, ShadowedObject.Yield, _shadower.ReadTableIdNamesForShadow(_dbforms, folder.Id, ShadowedObject.Yield));
                // One validator instance serves both grids.
                var validator = new ValidateGeneric();
                _normalityGrid.Init(folder, _normalityBinding, _gvNormality, validator, ShadowedObject.Yield);
                _yieldGrid.Init(folder, _controls.binding, _controls.view, validator, ShadowedObject.Yield);
                _amLoading = false;
                loadData();
            };
        }

        public override bool AnyChanges
        {
            // The getter reads the field directly, but the setter goes through the base, so every
            // assignment, true or false, also reassesses the shadow impact.
            get { return _anychanges; }
            set
            {
                base.AnyChanges = value;
                _shadower.assessShadowChangeImpact(Flags, ShadowedObject.Yield);
            }
        }

        public void loadData()
        {
            // Loading sets the species box from the rows; that is no species change.
            bool temp = _amLoading;
            _amLoading = true;
            _normalityGrid.LoadData();
            _yieldGrid.LoadData();
            // The count covers both grids: for example, 12 normality rows and 30 yield rows give
            // "42 Records Loaded".
            _controls.lblStatus.Caption = string.Format("{0} Records Loaded", _normalityBinding.Count + _controls.binding.Count);
            _amLoading = temp;
        }

        public bool duplicateTable(int ShadowId)
        {
            try
            {
                // Normality rows are copied first and yield rows second, into the same target
                // table, and the two copies are saved together afterwards.
                _tableManager.DuplicateRows(_normalityData, ShadowId);
                _tableManager.DuplicateRows(_yieldData, ShadowId);
                _dbforms.SaveNoRethrow();
                return true;
            }
            catch (Exception e)
            {
                // Any exception from the copy or the save ends here, and the method returns
                // whatever HandleError returns, not a fixed false.
                return HandleError(ErrorHandler.BuildErrorMessage(e, "Could not duplicate table: " + _tableManager.BeingEditedShadowTableName));
            }
        }

        public bool deleteTable(IdName table)
        {
            try
            {
                // One delete takes both the normality and the yield rows of the table.
                if (!_tableManager.DeleteTable(table, ShadowedObject.Yield)) return false;
                _dbforms.SaveNoRethrow();
                return true;
            }
            catch (Exception e)
            {
                return HandleError(ErrorHandler.BuildErrorMessage(e, "Could not delete table: " + _tableManager.BeingEditedShadowTableName));
            }
        }

        public bool setDefaultTable(int ShadowId)
        {
            try
            {
                // The chosen table is recorded as the project's default for ShadowedObject.Yield
                // and saved, and the impact is reassessed only after that.
                _shadower.SetShadowSetEntry(_dbforms, ShadowedObject.Yield, ShadowId, dbProject);
                _dbforms.SaveNoRethrow();
                _shadower.assessShadowChangeImpact(Flags, ShadowedObject.Yield);
                return true;
            }
            catch (Exception e)
            {
                return HandleError(ErrorHandler.BuildErrorMessage(e, "Could not set table: " + _tableManager.BeingEditedShadowTableName + " as default"));
            }
        }
    }
}
