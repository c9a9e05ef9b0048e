/*
 * Defines the interfaces through which the controllers and pages reach the main window's holders,
 * pages and databases, and implements them on MainForm. Start builds everything once, in
 * dependency order: configuration and databases, globals and options, model, managers,
 * controllers, menu and error panels, pages, the plot grid handlers, then the event wiring.
 * LoadStands and LoadPlots rebind the stand and plot grids with computed figures and resync the
 * managers to the focused rows. _rebindingStands keeps the stand grid's CurrentChanged from
 * syncing mid-rebind, and every menu button is bound through an on overload that hands the click
 * to a controller.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Common;
using DbAccess;
using Db_LandadexOut;
using DevExCommon;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Navigation;
using DevExpress.XtraGrid.Views.Grid;
using Licensing;
using QlmLicenseLib;
using UiForms;
using VmFalcon;
using VmMainScreens;

namespace SuperAce22
{
    /// <summary>What the controllers read from the application; read on every access.</summary>
    public interface IApp
    {
        SaView _saView { get; }
        SaController _saCtrl { get; }
        SaDomain _saMgrs { get; }
        SaDatabases _saDb { get; }
        SaModel _saModel { get; }
        AppGlobals _AppGlobals { get; }
    }

    /// <summary>The pages of the main window and their loads.</summary>
    public interface ILoader
    {
        MnStandMaster _mnStandMaster { get; }
        MnStandSampling _mnStandSampling { get; }
        MnStandHauling _mnStandHauling { get; }
        MnStandInput _mnStandInput { get; }
        MnTreeFieldInput _mnFieldInput { get; }
        MnTreeDeskInput _mnDataEntry { get; }
        MnTreeEdit _mnEdit { get; }
        VmMessageTree _vmTreeErrorHandler { get; }
        Task<int?> LoadStands();
        int? LoadPlots();
    }

    /// <summary>The program's databases as the pages reach them.</summary>
    public interface ISaDatabase : IDbHandler
    {
        SaDatabases db { get; }
        DbHandler dbh { get; }
        DbHandler dbhBack { get; }
        DbHandler dbhGrowth { get; }
        void RenewDatabases();
    }

    public partial class MainForm : IMainform, IApp, ILoader, ILandadexExecuter
    {
        /// <summary>
        /// The view, controller and manager holders exist from construction, and Start fills their
        /// members. _saDb and _saModel stay null until Start sets them.
        /// </summary>
        public SaView _saView { get; } = new SaView();
        public SaController _saCtrl { get; } = new SaController();
        public SaDomain _saMgrs { get; } = new SaDomain();
        public SaDatabases _saDb { get; private set; }
        public SaModel _saModel { get; private set; }

        /// <summary>
        /// The pages are created with the form and have no controls or managers until initPages
        /// runs.
        /// </summary>
        public MnStandMaster _mnStandMaster { get; } = new MnStandMaster();
        public MnStandSampling _mnStandSampling { get; } = new MnStandSampling();
        public MnStandHauling _mnStandHauling { get; } = new MnStandHauling();
        public MnStandInput _mnStandInput { get; } = new MnStandInput();
        public MnTreeFieldInput _mnFieldInput { get; } = new MnTreeFieldInput();
        public MnTreeDeskInput _mnDataEntry { get; } = new MnTreeDeskInput();
        public MnTreeEdit _mnEdit { get; } = new MnTreeEdit();
        public VmMessageTree _vmTreeErrorHandler { get; } = new VmMessageTree();
        /// <summary>
        /// Error panel of the tree edit page, set up in Start and handed to the edit page.
        /// </summary>
        VmMessageSegment _vmSegErrors = new VmMessageSegment();

        nvMenu _menu = new nvMenu();
        /// <summary>
        /// These helpers are built in Start; any use before it finds null.
        /// </summary>
        nvForms _forms;
        nvImport _import;
        nvExport _export;
        nvReports _reports;
        internal nvCrud _crud;
        /// <summary>
        /// Loaded in Start and replaced whenever the column chooser returns new specs.
        /// </summary>
        List<UserColumnSpecs> _columnSpecs;

        public Form mainform => this;

        /// <summary>
        /// These members forward to the view, the sync and growth controllers, and the settings
        /// store.
        /// </summary>
        public void SwitchScreen(WhichScreen screen) => _saView.view.SwitchScreen(screen);

        public Task<bool> ValidateSaveRecalc() => _saCtrl.sync.ValidateSaveRecalc();

        public Task<bool> growStand(int StandId, DateTime growTo) => _saCtrl.grow.growStand(StandId, growTo);

        public void UpdateSetting(string setting, object value) => ManageSettings.UpdateSetting(setting, value);

        public LandadexExecute getExecutor() => new LandadexExecute();

        /// <summary>
        /// Behind the licence gate: configuration, databases, options, then the model, the
        /// controllers and the pages, in the order each class documents.
        /// </summary>
        public DbHandler getDb() => _saDb.dbh;

        /// <summary>
        /// The project's stands with their computed figures, bound to the home grid in their sort
        /// order, with the tract footers' figures. The current stand stays current on its row of
        /// the new order (a grow or a recompute can move it), and the pages sync to that row once;
        /// a list without it (a new project, a deleted stand) keeps the binding's position.
        /// </summary>
        public async Task<int?> LoadStands()
        {
            // Views may be null; the compute wait is then skipped.
            var views = _saMgrs.project.LoadStandViews(_saDb.dbh._One8Handler, _saCtrl.cptOptions);
            // The project is computed before its figures are merged; the wait runs off this thread,
            // so the compute's continuations don't wait on this thread's messages.
            if (views != null) Task.Run(() => _saMgrs.project._compute.WaitTillComputed(_saDb.dbh, _saCtrl.cptOptions)).Wait();
            // Figures are merged and the list is ordered by the home screen sort option, so a
            // stand's row can change.
            views = _saMgrs.project.getComputedData(views, _saCtrl.rptOptions.HomeScreenSort);
            // Read before rebinding, since the binding may move during AssignBinding while the
            // flag keeps the manager from following it.
            var current = _saMgrs.stand._Id;
            // The row at the old position may be another stand in the new list; it is not synced to.
            _rebindingStands = true;
            // The flag is cleared in finally, so a throw in AssignBinding cannot leave every later
            // stand change unsynced.
            try
            {
                _saMgrs.stand.AssignBinding(views);
                // Trace: current stand 7 found at index 3 of the new list sets Position 3. With no
                // current stand, a stand not in the list, or null views, at is -1 and the position
                // stays where the binding put it.
                var at = current is int id ? views?.FindIndex(x => x.StandId == id) ?? -1 : -1;
                if (at >= 0) bindingStands.Position = at;
            }
            finally { _rebindingStands = false; }
            // The single sync after the rebind, to whatever row is now current.
            _saCtrl.sync.syncMetaAndSelectedToCurrentFocus();
            _saView.view.summarizeAndDisplay();
            // The method has no real await point, so it finishes on the caller's thread and
            // returns a completed task holding the count, or null.
            return await Task.FromResult(views?.Count);
        }
        /// <summary>
        /// Set only inside LoadStands; read by the CurrentChanged handler wired in wireEvents.
        /// </summary>
        bool _rebindingStands;

        /// <summary>The current stand's plots with their computed figures, bound to the plot grid.</summary>
        public int? LoadPlots()
        {
            var standId = _saMgrs.stand._Id;
            var plots = _saModel.reader.GetPlotsForStand(_saDb.dbh._One8Handler, standId);
            // With no current stand, the plots are bound as read, without computed figures.
            if (standId.HasValue && plots != null)
                _saCtrl.compute.UpdateWithComputedPlots(_saMgrs.project._compute, _saDb.dbh, _saCtrl.cptOptions, standId.Value, plots);
            bindingPlots.DataSource = plots;
            // followPlot runs after every bind, since binding alone need not raise a focus change.
            followPlot();
            // Null when the reader returned no list.
            return plots?.Count;
        }

        /// <summary>
        /// After a load the plot grid and the plot manager hold one plot: the manager's plot is
        /// focused when the grid lists it, else the manager takes the focused plot. A reload that
        /// leaves the focus on the same row raises no FocusedRowChanged, and a project or stand
        /// change has cleared the manager, so without this the grid would highlight a plot whose
        /// edits had nowhere to go.
        /// </summary>
        void followPlot()
        {
            // Index of the manager's plot in the bound list, or -1 when the source is not a plot
            // list or the plot is absent. The non-null id test keeps a cleared manager, whose id
            // is null, from matching a plot without an id.
            var held = (bindingPlots.DataSource as List<DTOs.ComboPlot>)?.FindIndex(x => x.dbplot?.Id != null && x.dbplot.Id == _saMgrs.plot._Id) ?? -1;
            // GetRowHandle turns the list index into the grid's row handle, which differs once the
            // grid sorts or filters.
            if (held >= 0) gvPlots.FocusedRowHandle = gvPlots.GetRowHandle(held);
            var focused = (gvPlots.GetFocusedRow() as DTOs.ComboPlot)?.dbplot?.Id;
            // No focused plot clears the manager, so it holds no stale plot.
            if (focused == null) _saMgrs.plot.Clear();
            else _saMgrs.plot.SetPlot(focused, _saDb.dbh._One8Handler);
        }

        /// <summary>
        /// Hands each page its controls, managers and bindings; needs the model, controllers,
        /// options and column specs that Start sets first.
        /// </summary>
        void initPages(OptionsCompute cpt, OptionsUi ui)
        {
            var m = _saMgrs;
            var reader = _saModel.reader;
            // The stand master and tree edit pages grow through the growth database's handler.
            var growth = _saDb.dbhGrowth._GrowthHandler;

            // The site index and age view models go to the stand master managers first and are
            // then given their text boxes.
            var sites = new VmSiteIndices();
            var ages = new VmAgeCodes(this);
            _mnStandMaster.InitManagers(this, m.stand, _saDb, growth, cpt, reader, sites, ages);
            _mnStandMaster.InitControls(btnSmGrow, btnSmGrowToNow, btnNonTimbered, dtInputDate, pnlProperties, dxError);
            _mnStandMaster.InitLabels(lblLogPricesTable, lblPolePricesTable, lblPilingPricesTable, lblCoreCostsTable);
            _mnStandMaster.InitControlsComboBoxes(cbState, cbCounty, cbLandadexVariant, cbLandadexLocation, cbYarding, cbLogPrice, cbPolePrice, cbPilingPrice, cbCoreCosts, cbSource);
            _mnStandMaster.InitControlsTextBoxes(tbProject, tbPlots, tbTract, tbStand, tbTownship, tbRange, tbSection, tbNetAcres, tbGrowToMonth, tbGrowToYear, tbNTNS, tbSpeciesTable, tbSortsTable, tbGradesTable, tbHaulingTable, tbYardingCost);
            // Each site index row takes the same index from the three species box arrays, so they
            // must be at least as long as tbSiteIndex.
            for (int i = 0; i < tbSiteIndex.Length; i++)
                sites.Init_SiteIndexControls_AddRow(tbSiteIndex[i], tbSiteSpc1[i], tbSiteSpc2[i], tbSiteSpc3[i]);
            sites.Init_Finalize();
            ages.Init_Ages(tbAges);
            ages.Init_Finalize();
            _mnStandMaster.Init_Finalize();

            _mnStandSampling.Init(this, m.stand, _saDb);
            _mnStandSampling.InitControls(pnlSamples, barStaticBottomBarCell_1, barStaticBottomBarCell_3, tbsSampling);
            var pf = _mnStandSampling.GetPlotFactorInitializer();
            pf.Init_Bafs(tbBafs);
            // Basal area factors and their limits are set before the area rows are added.
            pf.Init_BafLimits(tbBafLimits);
            // Area, rectangle and strip rows share one index, so each of their control arrays must
            // be at least as long as cbAreaCodes.
            for (int i = 0; i < cbAreaCodes.Length; i++)
            {
                pf.Init_AreaControls_AddRow(cbAreaCodes[i], tbAreaAcres[i], tbAreaRadius[i], tbAreaBlowup[i]);
                pf.Init_RectControls_AddRow(tbRectSideA[i], tbRectSideB[i], tbRectBlowup[i]);
                pf.Init_StripControls_AddRow(tbStripWidth[i], tbStripInterval[i], tbStripPercent[i], tbStripExpansion[i]);
            }
            pf.Init_Finalize();
            var perm = _mnStandSampling.GetPermPlotInitializer();
            perm.InitPermPlotSystem(this, bindingPerm, m.stand, gvPerm, gcPerm);
            perm.Init_Finalize();

            _mnStandHauling.Init(this, m.stand, _saDb);
            _mnStandHauling.InitControls(bindingHauling, gvHauling, gcHauling, btnClearRow, btnClearAll, cbHaulingShadow, tbsHauling);

            _mnStandInput.initHostControls(this, tabPaneMain, pgStandInput, barStaticBottomBarCell_1);
            _mnStandInput.initControls(pnlTopStandInput, tbsStandInput);
            _mnStandInput.initCustomControls(gvStandInputOrig, gvStandInputPai, gvStandInputGrown, gcStandInputCruised, grpCruise, grpGrown, tbGrownToStandInput);
            // The stand input page shares the stand, plot, tree and segment managers with the tree
            // pages, and reloads through the summarize and compute controllers.
            _mnStandInput.initManagers(_saDb, m.stand, m.plot, m.tree, m.seg, _vmTreeErrorHandler, reader, _saCtrl.summarize, _saCtrl.compute);
            _mnStandInput.initCustomManagers(m.standinput, cpt, bindingStandInputCruised, bindingStandInputGrown, bindingStandInputCai, bindingStandInputKbd, _saCtrl.sync);

            _mnFieldInput.initHostControls(this, tabPaneMain, pgTreeInput, barStaticBottomBarCell_1);
            _mnFieldInput.initControls(pnlTopTreeInput, tbsTreeInput);
            _mnFieldInput.initCustomControls(gcTrees, gvTrees, barBtnCheckTree, barBtnShowErrors);
            _mnFieldInput.initManagers(_saDb, m.stand, m.plot, m.tree, m.seg, _vmTreeErrorHandler, reader, _saCtrl.refreshInput);
            _mnFieldInput.initBindings(bindingTrees, m.tree, cpt, ui, _columnSpecs, _vmTreeErrorHandler);

            // The desk entry page uses the same tree page, grid and binding as the field input
            // page.
            _mnDataEntry.initHostControls(this, tabPaneMain, pgTreeInput, barStaticBottomBarCell_1);
            _mnDataEntry.initControls(pnlTopTreeInput, tbsTreeInput);
            _mnDataEntry.initCustomControls(gcTrees, gvTrees);
            _mnDataEntry.initManagers(_saDb, m.stand, m.plot, m.tree, m.seg, _vmTreeErrorHandler, reader, _saCtrl.refreshInput);
            _mnDataEntry.initBindings(bindingTrees, m.tree, cpt, ui, _columnSpecs, _vmTreeErrorHandler);
            // Only the page of the current mode attaches its grid handlers.
            if (ui.FieldDataEntry) _mnFieldInput.finalInit(); else _mnDataEntry.finalInit();

            _mnEdit.initHostControls(this, tabPaneMain, pgTreeEdit, barStaticBottomBarCell_1);
            _mnEdit.initControls(pnlTopTreeEdit, tbsTreeEdit);
            _mnEdit.initCustomControls(gcSegments, gvSegments, pnlGrowth, tbGrownToTreeEdit);
            _mnEdit.initManagers(this, _saDb, growth, m.stand, m.plot, m.tree, m.seg, _vmSegErrors, reader, _saCtrl.refreshEdit);
            _mnEdit.initBindings(bindingSegments, m.seg, cpt);
            _mnEdit.finalInit();
        }

        /// <summary>The page, grid, window and menu events, each handed to the controller that does the job.</summary>
        void wireEvents(OptionsCompute cpt, OptionsReport rpt, OptionsUi ui)
        {
            var view = _saView.view;
            var sync = _saCtrl.sync;
            var loader = _saCtrl.loader;
            var grow = _saCtrl.grow;

            // Leaving a page first validates and saves; a failure cancels the change and keeps the
            // user on the page. AlreadyLoaded bypasses the check.
            tabPaneMain.SelectedPageChanging += (s, e) => { if (!view.AlreadyLoaded && !sync.tryValidateSave()) e.Cancel = true; };
            tabPaneMain.SelectedPageChanged += async (s, e) =>
            {
                // No recompute or reload when the view marks the page as already loaded.
                if (view.AlreadyLoaded) return;
                var screen = view.getCurrentScreen();
                // The edits saved on leaving the page are computed before the new page loads, so
                // it and the Home row show them.
                await sync.recalc();
                // The sub-page reloads before the menus toggle and the caption resets for the new
                // screen.
                loader.reloadSubPage(screen);
                _menu.toggleMenusOnPageChange(screen);
                view.resetApplicationCaption();
            };
            // The tract footer figures come from the summarize controller.
            gvStands.CustomSummaryCalculate += (s, e) => _saCtrl.summarize.AssignTractSummary(e);
            // Ignored while LoadStands rebinds, since it syncs once itself.
            bindingStands.CurrentChanged += (s, e) => { if (!_rebindingStands) sync.syncMetaAndSelectedToCurrentFocus(); };
            // A double click with no focused stand row passes a null id.
            gvStands.DoubleClick += (s, e) => loader.changeStand((gvStands.GetFocusedRow() as DTOs.ReadStandView)?.Id, true);
            // The startup project loads after the window is first shown.
            Shown += async (s, e) => await loader.loadStartupProject();
            FormClosing += (s, e) =>
            {
                // Closing stops on a failed validation or save, or when the project manager
                // refuses the close; nothing is saved then.
                if (!sync.tryValidateSave() || !_saMgrs.project.CanCloseProject(_saDb.dbh._One8Handler, ui))
                {
                    e.Cancel = true;
                    return;
                }
                // The error filter state is copied into the UI options before they are saved.
                ui.TreeErrorFilterCsv = _vmTreeErrorHandler.FilterStateCsv;
                ManageSettings.SaveUiOptions(ui);
                ManageSettings.SaveComputeOptions(cpt);
                ManageSettings.SaveReportOptions(rpt);
                ManageSettings.SaveColumnSpecs(_columnSpecs);
                Properties.Settings.Default.Save();
                // Disposed last, after every settings save.
                _saDb.Dispose();
            };

            // Each button goes through the on overload that matches the lambda's return type. A
            // click runs the action, and awaits it when the overload takes a task.
            on(barBtnSelectProject, () => loader.selectProject());
            on(barBtnAddProject, () => _forms.triggerForm(CrudForms.AddProject));
            on(barBtnEditProject, () => _forms.triggerForm(CrudForms.EditProject));
            on(barBtnProjectMaintain, () => _forms.triggerForm(CrudForms.ProjectMaintain));
            on(barBtnProjectChangeSsg, () => _forms.triggerForm(CrudForms.ProjectChangeSsg));
            on(barBtnProjectChangeStaco, () => _forms.triggerForm(CrudForms.ProjectChangeStaco));
            on(barBtnEditProjectTables, () => _forms.triggerForm(CrudForms.EditProjectTables));
            on(barBtnDeleteProjects, () => _crud.DeleteProjects());
            on(barBtnGis, () => _forms.triggerGisForm());
            on(barBtnOwnership, () => _forms.triggerOwnershipForm());
            on(barBtnGroupSsg, () => _forms.triggerGroupSsgForm());

            on(barBtnAddStand, () => _forms.triggerForm(CrudForms.AddStand));
            on(barBtnStandMaintain, () => _forms.triggerFormMulti(CrudForms.StandMaintain));
            on(barBtnStandChangeSsg, () => _forms.triggerFormMulti(CrudForms.StandChangeSsg));
            on(barBtnPlotMaintain, () => _forms.triggerFormMulti(CrudForms.PlotMaintain));
            on(barBtnDeleteStands, () => _crud.DeleteStands());
            on(barBtnSelectAll, view.selectAll);

            // The first and last buttons pass int.MinValue and int.MaxValue, the others a step of
            // -1 or 1.
            on(barBtnMoveFirst, () => sync.move(int.MinValue, bindingStands, bindingTrees));
            on(barBtnMovePrevious, () => sync.move(-1, bindingStands, bindingTrees));
            on(barBtnMoveNext, () => sync.move(1, bindingStands, bindingTrees));
            on(barBtnMoveLast, () => sync.move(int.MaxValue, bindingStands, bindingTrees));

            on(barBtnAddPlot, () => _forms.triggerForm(CrudForms.AddPlot));
            on(barBtnDeletePlots, () => _crud.DeletePlots(_saDb.dbh._One8Handler, gvPlots, bindingPlots));
            on(barBtnAddTree, () => _crud.AddTree());
            on(barBtnDeleteTree, () => _crud.DeleteTree(_saDb.dbh, gvTrees, bindingTrees));
            on(barBtnAtm, () => _forms.triggerAtmForms());
            on(barBtnColumnChooser, () =>
            {
                // A null result means the chooser was cancelled and nothing changes. Otherwise the
                // specs are kept, saved and passed to the sync controller.
                var specs = _forms.triggerColumnSpecsForm(_columnSpecs);
                if (specs == null) return;
                _columnSpecs = specs;
                ManageSettings.SaveColumnSpecs(specs);
                sync.resetColumnOptions(specs);
            });

            on(barBtnTableSpecies, () => _forms.triggerForm(TableForms.Species));
            on(barBtnTableSorts, () => _forms.triggerForm(TableForms.Sort));
            on(barBtnTableGrades, () => _forms.triggerForm(TableForms.Grade));
            on(barBtnTablePrices, () => _forms.triggerForm(TableForms.Price));
            on(barBtnTableProjectCosts, () => _forms.triggerForm(TableForms.ProjectCost));
            on(barBtnTableHaulingCosts, () => _forms.triggerForm(TableForms.HaulingCost));
            on(barBtnTableYardingSystems, () => _forms.triggerForm(TableForms.YardingSystem));
            on(barBtnTableLogLengths, () => _forms.triggerDualLengthsOrDiametersForms(TableForms.LogLength));
            on(barBtnTableLogDiameters, () => _forms.triggerDualLengthsOrDiametersForms(TableForms.LogDiameter));
            on(barBtnTablePolePricing, () => _forms.triggerForm(TableForms.PolePricingTable));
            on(barBtnTablePilingPricing, () => _forms.triggerForm(TableForms.PilingPricing));
            on(barBtnTablePoleGrades, () => _forms.triggerForm(TableForms.PoleGrade));
            on(barBtnTablePoleLengths, () => _forms.triggerForm(TableForms.PoleLength));
            on(barBtnTablePilingGrades, () => _forms.triggerForm(TableForms.PilingGrade));
            on(barBtnTablePilingLengths, () => _forms.triggerForm(TableForms.PilingLength));
            on(barBtnTableLengthsAndDiameters, () => _forms.triggerLPP_LthsAndDiamsForm());
            on(barBtnTableReforestGrades, () => _forms.triggerForm(TableForms.ReforestGrade));
            on(barBtnTableSuppleData, () => _forms.triggerForm(TableForms.SuppleData, SuppleTitles.ASPECT));
            on(barBtnTableDominance, () => _forms.triggerForm(TableForms.Dominance));
            on(barBtnTableStandDiameters, () => _forms.triggerStandDiameterForm(TableForms.StandDiameter, rpt.StandDiamsTablename));
            on(barBtnTableStandSources, () => _forms.triggerForm(TableForms.StandSource));
            on(barBtnTableStandAdjustments, () => _forms.triggerStandAdjustmentsForm());
            on(barBtnTableASubO, () => _forms.triggerForm(TableForms.ASubO));
            on(barBtnTableBarkFactor, () => _forms.triggerForm(TableForms.BarkFactor));
            on(barBtnTableBoardFoot, () => _forms.triggerForm(TableForms.BoardFoot));
            on(barBtnTableCubicFoot, () => _forms.triggerForm(TableForms.CubicFoot));
            on(barBtnTableFormFactor, () => _forms.triggerForm(TableForms.FormFactor));
            on(barBtnTableNormalityYield, () => _forms.triggerForm(TableForms.Normality));
            on(barBtnAtDistanceRD, () => _forms.triggerAddOns(TableForms.AtDistanceRD));
            on(barBtnAtDistanceRD1000, () => _forms.triggerAddOns(TableForms.AtDistanceRD1000));
            on(barBtnTreesFromDistance, () => _forms.triggerAddOns(TableForms.TreesFromDistance));

            on(barBtnGrowProject, () => grow.growProject());
            on(barBtnGrowStands, () => grow.growStands());
            // With no current stand, nothing is grown and a completed false result is returned.
            on(barBtnGrowStand, () => _saMgrs.stand._Id is int sid ? grow.growStand(sid, DateTime.Today) : Task.FromResult(false));
            on(barBtnTriggerLandadexGrowthForProject, () => grow.landadexRecomputeProject());
            on(barBtnTriggerLandadexGrowthForStands, () => grow.landadexRecomputeProject());
            on(barBtnTestImportFvsout, () => grow.testImportFvsout());
            // _crud is read when the events are wired, so it must already exist; Start builds it
            // before calling wireEvents.
            on(barBtnRevertToCruised, _crud.DeleteProjectGrowth);
            on(barBtnMinimizeGrowthDb, _crud.DeleteGrowthAllButCurrentProject);

            on(barBtnImport08, () => _import.import08());
            on(barBtnImport2020, () => _import.import2020());
            on(barBtnImportPocketEasy, () => _import.importPocketEasy(false));
            on(barBtnImportPocketEasyPC, () => _import.importPocketEasy(true));
            on(barBtnImportMobileAce, () => _import.importMobileAce());
            on(barBtnExport2020Tables, () => _export.export2020Tables());
            on(barBtnExport2020Project, () => _export.export2020Project());
            on(barBtnExport2020Stands, () => _export.export2020Stands());
            on(barBtnExportPocketEasy, () => _export.exportPocketEasy());
            on(barBtnExportMobileAce, () => _export.exportMobileAce());

            // Reports run only after the validate, save and recalc succeed.
            on(barBtnReports, async () => { if (await sync.ValidateSaveRecalc(false)) await _reports.RunReports(cpt, rpt); });
            on(barBtnComputeOptions, async () =>
            {
                // A cancelled options dialog leaves the settings and the computation untouched.
                if (!UiFormsMain.InvokeComputeOptions(cpt)) return;
                ManageSettings.SaveComputeOptions(cpt);
                // The saved compute options are then handed to the sync controller, which is
                // awaited.
                await sync.resetComputeOptions(cpt);
            });
            on(barBtnDataEntryOptions, () =>
            {
                // The old values are kept so the reset is told which of the two changed, e.g.
                // switching from field to desk entry passes true as the first flag.
                bool mode = ui.FieldDataEntry, onePlot = ui.OnePlotAtTime;
                if (!UiFormsMain.InvokeDataEntryOptions(ui)) return;
                ManageSettings.SaveUiOptions(ui);
                // The new UI options are saved before the reset uses them.
                sync.resetDataInputMode(mode != ui.FieldDataEntry, onePlot != ui.OnePlotAtTime, ui);
            });
            on(barBtnReportOptions, () =>
            {
                // Report options are saved only when the dialog returns true.
                if (UiFormsMain.InvokeReportOptions(rpt, _saMgrs.project._compute)) ManageSettings.SaveReportOptions(rpt);
            });

            on(barBtnBackup, () => new SaBackups().ManualBackup());
            // Both restores hand their result to afterRestore, which reloads only on success.
            on(barBtnAutoRestore, () => afterRestore(new SaBackups().AutoRestore(this, _saMgrs.project, _saDb)));
            on(barBtnManualRestore, () => afterRestore(new SaBackups().ManualRestore(this, _saMgrs.project, _saDb)));
            on(barBtnPackageBug, () => new SaBugReport().PackageAndSendBugReport(new LicensingModel().GetComputerId()));
            on(barBtnPackageBugWithGrowth, () => new SaBugReport().PackageAndSendBugReportWithGrowth(new LicensingModel().GetComputerId()));

            // One licensing model and licence object serve the three licence buttons.
            var lm = new LicensingModel();
            var lic = new QlmLicense();
            // The caption is refreshed only when the button is clicked.
            on(barBtnLic_DaysLeft, () => barBtnLic_DaysLeft.Caption = $"Days left: {lm.ReadDaysLeft(lic)}");
            on(barBtnLic_Renew, () =>
            {
                // A refusal is shown as the activation shows its own, and nothing is renewed.
                var refused = lm.RefreshFeatures(lic, lm.GetComputerId(), lm.ReadComputerKey(lic));
                if (refused != null) { showMessage(refused); return; }
                // The expiry becomes today plus the product's duration, or the default when it has
                // none; e.g. a duration of 30 days renewed today expires in 30 days.
                lm.WriteExpiry(lic, DateTime.Today.AddDays(lm.ReadDurationProductProperty(lic) ?? LicensingConstants.DEFAULT_CHECKOUT_DURATION));
            });
            // The local licence is cleared before Close, whose FormClosing checks can still cancel
            // the close.
            on(barBtnLic_Release, () => { lm.ClearLocal(lic); Close(); });

            on(barBtnReload, () => loader.reload());
            // Reload and recompute hand straight to the loader and sync controllers.
            on(barBtnRecompute, () => sync.forceRecomputeAndRefresh());
        }

        /// <summary>After a restore the globals are read again and the last project reloads.</summary>
        async void afterRestore(bool restored)
        {
            // A cancelled or failed restore keeps the current state.
            if (!restored) return;
            // Globals are read again from the restored databases before the startup project loads.
            _saDb.InitGlobals(_AppGlobals);
            await _saCtrl.loader.loadStartupProject();
        }

        /// <summary>
        /// Each on overload attaches one click handler; the task overloads await the action, and
        /// the Func&lt;T&gt; one discards its result.
        /// </summary>
        static void on(BarItem item, Action action) => item.ItemClick += (s, e) => action();

        static void on<T>(BarItem item, Func<Task<T>> action) => item.ItemClick += async (s, e) => await action();

        static void on(BarItem item, Func<Task> action) => item.ItemClick += async (s, e) => await action();

        static void on<T>(BarItem item, Func<T> action) => item.ItemClick += (s, e) => action();

        bool Start()
        {
            // Configuration is loaded before the databases are created, and ConfigureAndBackup
            // runs before Init.
            LoadConfiguration();
            _saDb = new SaDatabases();
            _saDb.ConfigureAndBackup();
            // An upgrade that throws (e.g. a corrupted Version) ends the start with its message.
            try { if (!_saDb.Init(this)) return false; }
            catch (Exception e) { SplashScreenHandler.Hide(); ErrorHandler.ShowMessage(e.Message); return false; }
            // The SQL scripts of both business layers are initialised once the databases are
            // ready.
            BllCrud.SqlScripts.Init();
            BllShadow.SqlScripts.Init();
            _saDb.InitGlobals(_AppGlobals);
            // The program's assembly version is written into the globals after they are read.
            _AppGlobals.Version = typeof(MainForm).Assembly.GetName().Version.ToString();

            // The options are created on the controller and kept as locals for the rest of the
            // start; one call loads all three from settings.
            var cpt = _saCtrl.cptOptions = new OptionsCompute();
            var rpt = _saCtrl.rptOptions = new OptionsReport();
            var ui = _saCtrl.uiOptions = new OptionsUi();
            ManageSettings.LoadOptions(cpt, rpt, ui);
            _columnSpecs = ManageSettings.LoadColumnSpecs();

            var companyId = _AppGlobals.ActiveCompanyId;
            // The reader is bound to the active company from the globals.
            _saModel = new SaModel { reader = new VmfRead(companyId), editor = new VmfEdit() };
            _saCtrl.compute = new VmfCompute();
            _saCtrl.summarize = new VmfSummarize();
            _saCtrl.refreshInput = new VmRefreshTreeInput();
            _saCtrl.refreshEdit = new VmRefreshTreeEdit();

            _saView.binding = bindingStands;
            // The view takes the form three times, once as each interface it needs.
            _saView.view = new nvView(this, this, this);
            _saView.view.init(tabPaneMain, gvStands, pgHome, pgStandMaster, pgStandHauling, pgPlotData, pgTreeInput, pgTreeEdit, pgStandInput,
                barStaticBottomBarCell_1, barBtnFilter);

            var reader = _saModel.reader;
            var m = _saMgrs;
            // Managers are built parent first, each taking the ones above it. Tree and segment
            // refer to each other, so the sibling link is set once the segment manager exists.
            m.project = new MetaProject(reader, _saCtrl.compute, _saCtrl.summarize, _AppGlobals.statistics, _AppGlobals.HasLicenseForGrowth);
            m.stand = new MetaStand(this, m.project, reader, _saModel.editor, bindingStands);
            m.plot = new MetaPlot(m.stand, reader);
            m.tree = new MetaTree(m.stand, m.plot, reader, _saCtrl.refreshInput);
            m.seg = new MetaSegment(m.tree, reader, _saCtrl.refreshEdit);
            m.tree.SetSibling(m.seg);
            m.standinput = new MetaStandInput(m.stand, reader);
            // Options go to the managers after all of them exist.
            m.stand.SetMetaOptions(cpt, ui);
            m.tree.SetMetaOptions(cpt, ui, _columnSpecs);
            m.seg.SetMetaOptions(cpt, ui);

            // Controllers and helpers receive the form through its interfaces, and are built after
            // the managers they read through it.
            _saCtrl.sync = new nvSync(this, this, ui);
            _saCtrl.loader = new nvLoad(this, this, this, ui);
            _saCtrl.grow = new nvGrowth(this, this, companyId, this);
            _forms = new nvForms(this, this);
            _import = new nvImport(this, this, companyId);
            _export = new nvExport(this, this, companyId);
            _reports = new nvReports(this, this, this);
            _crud = new nvCrud(this, this, this);
            _menu.init(pnlMainScreenVolumes, barBtnLic_DaysLeft: barBtnLic_DaysLeft, barBtnLic_Release: barBtnLic_Release, barBtnLic_Renew: barBtnLic_Renew,
                barBtnColumnChooser: barBtnColumnChooser, barBtnAtm: barBtnAtm, barBtnFilter: barBtnFilter, barBtnSelectAll: barBtnSelectAll,
                barBtnDeleteTrees: barBtnDeleteTrees, barBtnDeleteSegments: barBtnDeleteSegments,
                barBtnTriggerLandadexGrowthForProject: barBtnTriggerLandadexGrowthForProject, barBtnGrowProject: barBtnGrowProject,
                barBtnTriggerLandadexGrowthForStands: barBtnTriggerLandadexGrowthForStands, barBtnGrowStands: barBtnGrowStands,
                barBtnPackageBugWithGrowth: barBtnPackageBugWithGrowth, barBtnMinimizeGrowthDb: barBtnMinimizeGrowthDb,
                barSubItemMeasFromDist: barSubItemMeasFromDist, barSubItemPlots: barSubItemPlots, barBtnAddTree: barBtnAddTree,
                barBtnDeleteTree: barBtnDeleteTree, barBtnCheckTree: barBtnCheckTree, barBtnShowErrors: barBtnShowErrors);

            // Error panels are set up before the refresh helpers that take them.
            _vmTreeErrorHandler.Init(tlTreeErrors, clbTree, sccTree, ui.TreeErrorSplit, _mnFieldInput, ui.TreeErrorFilterCsv);
            // Laid out, the error panel shows at its split, or stays hidden at a split of 0; the button says what a click does.
            barBtnShowErrors.Caption = ui.TreeErrorSplit > 0 ? Constants.BTN_HIDE_ERRORS : Constants.BTN_SHOW_ERRORS;
            // The edit page's panel uses the editor split and filter from the UI options.
            _vmSegErrors.Init(tlSegErrors, clbSeg, sccSeg, ui.EditorErrorSplit, _mnEdit, ui.EditorErrorFilterCsv);
            _saCtrl.refreshInput.Init(_vmTreeErrorHandler, gvTrees, bindingTrees);
            _saCtrl.refreshEdit.Init(_vmSegErrors, gvSegments, bindingSegments);

            // Pages come after the managers, controllers and error panels, which initPages hands
            // to them.
            initPages(cpt, ui);
            var rmPlots = new RmPlots(_saDb, m.stand, bindingPlots, gvPlots, m.plot);
            rmPlots.Init();
            // The row menu only; other grid menus keep the grid's default.
            gvPlots.PopupMenuShowing += (s, e) => { if (e.MenuType == GridMenuType.Row) rmPlots.PopupMenuShowing(s, e); };
            // The plot manager follows the focused plot, whose edits it validates and marks for the save.
            gvPlots.FocusedRowChanged += (s, e) => m.plot.SetPlot((gvPlots.GetFocusedRow() as DTOs.ComboPlot)?.dbplot?.Id, _saDb.dbh._One8Handler);
            gvPlots.ValidatingEditor += (s, e) =>
            {
                var errors = new Errors();
                var r = m.plot.ValidateEdits(_saDb.dbh._One8Handler, gvPlots.FocusedColumn.FieldName, e.Value, errors);
                // The grid writes back the plot number as the plot manager formatted it.
                if (r == true && gvPlots.FocusedColumn.FieldName == "dbplot.PlotNumber") e.Value = m.plot._data.PlotNumber;
                // Any non-null result accepts the value; only null marks it invalid, with the
                // first collected error as its text.
                if (r != null) return;
                e.Valid = false;
                e.ErrorText = errors.GetFirstMessage();
            };

            // The library licensing and growth menus follow the licence flags from the globals.
            // The single stand grow button takes the visibility that the growth toggle gave the
            // project grow button.
            if (!_AppGlobals.IsLibraryLicensing) _menu.disableLibraryLicensing();
            _menu.toggleGrowth(_AppGlobals.HasLicenseForGrowth);
            barBtnGrowStand.Visibility = barBtnGrowProject.Visibility;
            // Events are wired last, so no handler fires before everything it uses is built.
            wireEvents(cpt, rpt, ui);
            return true;
        }
    }
}
