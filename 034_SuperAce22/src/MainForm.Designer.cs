using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Navigation;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;

namespace SuperAce22
{
    partial class MainForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.SuspendLayout();
            initBars();

            this.tabPaneMain = new TabPane { Size = new Size(1280, 800) };
            this.pgHome = page("Home");
            this.pgStandMaster = page("Stand Master");
            this.pgStandSampling = page("Stand Sampling");
            this.pgStandHauling = page("Stand Hauling");
            this.pgPlotData = page("Plot Data");
            this.pgTreeInput = page("Tree Input");
            this.pgTreeEdit = page("Tree Edit");
            this.pgStandInput = page("Stand Input");

            this.bindingStands = new BindingSource(this.components);
            this.bindingPlots = new BindingSource(this.components);
            this.bindingTrees = new BindingSource(this.components);
            this.bindingSegments = new BindingSource(this.components);
            this.bindingHauling = new BindingSource(this.components);
            this.bindingPerm = new BindingSource(this.components);
            this.bindingStandInputCruised = new BindingSource(this.components);
            this.bindingStandInputGrown = new BindingSource(this.components);
            this.bindingStandInputCai = new BindingSource(this.components);
            this.bindingStandInputKbd = new BindingSource(this.components);
            this.dxError = new DXErrorProvider(this.components) { ContainerControl = this };

            initHome();
            initStandMaster();
            initStandSampling();
            initStandHauling();
            initPlotData();
            initTreeInput();
            initTreeEdit();
            initStandInput();

            dock(this, this.barDockControlTop, DockStyle.Top);
            dock(this, this.barDockControlBottom, DockStyle.Bottom);
            dock(this, this.tabPaneMain, DockStyle.Fill);
            this.barManager.EndInit();
            this.tabPaneMain.SelectedPage = this.pgHome;
            nameFields();

            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1280, 800);
            this.Name = "MainForm";
            this.Text = "SuperAce " + Common.Constants.VERSION_YEAR;
            this.ResumeLayout(false);
        }

        // The main menu holds a submenu per command group; the status bar three cells.
        void initBars()
        {
            this.barManager = new BarManager(this.components);
            this.barManager.BeginInit();

            this.barBtnSelectProject = btn("Select Project...");
            this.barBtnAddProject = btn("New Project...");
            this.barBtnEditProject = btn("Edit Project...");
            this.barBtnProjectMaintain = btn("Maintain Projects...");
            this.barBtnProjectChangeSsg = btn("Change Species/Sorts/Grades...");
            this.barBtnProjectChangeStaco = btn("Change State/County...");
            this.barBtnEditProjectTables = btn("Project Tables...");
            this.barBtnDeleteProjects = btn("Delete Projects...");
            this.barBtnGis = btn("GIS...");
            this.barBtnOwnership = btn("Ownership...");
            this.barBtnGroupSsg = btn("Group Species/Sorts/Grades...");

            this.barBtnAddStand = btn("Add Stand...");
            this.barBtnStandMaintain = btn("Maintain Stands...");
            this.barBtnStandChangeSsg = btn("Change Stand Species/Sorts/Grades...");
            this.barBtnPlotMaintain = btn("Maintain Plots...");
            this.barBtnDeleteStands = btn("Delete Stands...");
            this.barBtnSelectAll = btn("Select All");
            this.barBtnFilter = btn("Filter");

            this.barBtnMoveFirst = btn("First");
            this.barBtnMovePrevious = btn("Previous");
            this.barBtnMoveNext = btn("Next");
            this.barBtnMoveLast = btn("Last");

            this.barBtnAddPlot = btn("Add Plot...");
            this.barBtnDeletePlots = btn("Delete Plots");

            this.barBtnAddTree = btn("Add Tree");
            this.barBtnDeleteTree = btn("Delete Tree");
            this.barBtnDeleteTrees = btn("Delete Trees");
            this.barBtnDeleteSegments = btn("Delete Segments");
            this.barBtnCheckTree = btn("Check Tree");
            this.barBtnShowErrors = btn("Show Errors");
            this.barBtnAtm = btn("Additional Tree Measurements...");
            this.barBtnColumnChooser = btn("Columns...");

            this.barBtnTableSpecies = btn("Species...");
            this.barBtnTableSorts = btn("Sorts...");
            this.barBtnTableGrades = btn("Grades...");
            this.barBtnTablePrices = btn("Prices...");
            this.barBtnTableProjectCosts = btn("Project Costs...");
            this.barBtnTableHaulingCosts = btn("Hauling Costs...");
            this.barBtnTableYardingSystems = btn("Yarding Systems...");
            this.barBtnTableLogLengths = btn("Log Lengths...");
            this.barBtnTableLogDiameters = btn("Log Diameters...");
            this.barBtnTablePolePricing = btn("Pole Pricing...");
            this.barBtnTablePilingPricing = btn("Piling Pricing...");
            this.barBtnTablePoleGrades = btn("Pole Grades...");
            this.barBtnTablePoleLengths = btn("Pole Lengths...");
            this.barBtnTablePilingGrades = btn("Piling Grades...");
            this.barBtnTablePilingLengths = btn("Piling Lengths...");
            this.barBtnTableLengthsAndDiameters = btn("Log Lengths and Diameters...");
            this.barBtnTableReforestGrades = btn("Reforestation Grades...");
            this.barBtnTableSuppleData = btn("Supplemental Data...");
            this.barBtnTableDominance = btn("Dominance...");
            this.barBtnTableStandDiameters = btn("Stand Diameters...");
            this.barBtnTableStandSources = btn("Stand Sources...");
            this.barBtnTableStandAdjustments = btn("Stand Adjustments...");
            this.barBtnAtDistanceRD = btn("Diameter at Distance...");
            this.barBtnAtDistanceRD1000 = btn("Diameter at Distance (1000)...");
            this.barBtnTreesFromDistance = btn("Trees from Distance...");
            this.barBtnTableASubO = btn("A-sub-O...");
            this.barBtnTableBarkFactor = btn("Bark Factor...");
            this.barBtnTableBoardFoot = btn("Board Foot...");
            this.barBtnTableCubicFoot = btn("Cubic Foot...");
            this.barBtnTableFormFactor = btn("Form Factor...");
            this.barBtnTableNormalityYield = btn("Normality and Yield...");
            this.barSubItemVolumeRules = sub("Volume Rules", this.barBtnTableASubO, this.barBtnTableBarkFactor, this.barBtnTableBoardFoot,
                this.barBtnTableCubicFoot, this.barBtnTableFormFactor, this.barBtnTableNormalityYield);
            this.barSubItemMeasFromDist = sub("Measure from Distance", this.barBtnAtDistanceRD, this.barBtnAtDistanceRD1000, this.barBtnTreesFromDistance);

            this.barBtnGrowProject = btn("Grow Project");
            this.barBtnGrowStands = btn("Grow Stands");
            this.barBtnGrowStand = btn("Grow Stand");
            this.barBtnTriggerLandadexGrowthForProject = btn("Trigger Landadex for Project");
            this.barBtnTriggerLandadexGrowthForStands = btn("Trigger Landadex for Stands");
            this.barBtnTestImportFvsout = btn("Import Landadex Output");
            this.barBtnRevertToCruised = btn("Revert Project to Cruised");
            this.barBtnMinimizeGrowthDb = btn("Minimize Growth Database");

            this.barBtnImport08 = btn("SuperAce 2008...");
            this.barBtnImport2020 = btn("SuperAce 2020...");
            this.barBtnImportPocketEasy = btn("PocketEasy from Device...");
            this.barBtnImportPocketEasyPC = btn("PocketEasy from PC...");
            this.barBtnImportMobileAce = btn("MobileAce...");

            this.barBtnExport2020Tables = btn("SuperAce 2020 Tables...");
            this.barBtnExport2020Project = btn("SuperAce 2020 Project...");
            this.barBtnExport2020Stands = btn("SuperAce 2020 Stands...");
            this.barBtnExportPocketEasy = btn("PocketEasy...");
            this.barBtnExportMobileAce = btn("MobileAce...");

            this.barBtnReports = btn("Run Reports...");

            this.barBtnComputeOptions = btn("Compute Options...");
            this.barBtnDataEntryOptions = btn("Data Entry Options...");
            this.barBtnReportOptions = btn("Report Options...");

            this.barBtnBackup = btn("Backup Now");
            this.barBtnAutoRestore = btn("Restore Automatic Backup...");
            this.barBtnManualRestore = btn("Restore Backup...");

            this.barBtnPackageBug = btn("Send Bug Report");
            this.barBtnPackageBugWithGrowth = btn("Send Bug Report with Growth");

            this.barBtnLic_DaysLeft = btn("Days Left");
            this.barBtnLic_Renew = btn("Renew");
            this.barBtnLic_Release = btn("Release");

            this.barBtnReload = btn("Reload");
            this.barBtnRecompute = btn("Recompute");

            this.barSubItemProject = sub("Project", this.barBtnSelectProject, this.barBtnAddProject, this.barBtnEditProject, this.barBtnProjectMaintain,
                this.barBtnProjectChangeSsg, this.barBtnProjectChangeStaco, this.barBtnEditProjectTables, this.barBtnDeleteProjects,
                this.barBtnGis, this.barBtnOwnership, this.barBtnGroupSsg);
            this.barSubItemStands = sub("Stands", this.barBtnAddStand, this.barBtnStandMaintain, this.barBtnStandChangeSsg, this.barBtnPlotMaintain,
                this.barBtnDeleteStands, this.barBtnSelectAll, this.barBtnFilter);
            this.barSubItemNavigation = sub("Navigation", this.barBtnMoveFirst, this.barBtnMovePrevious, this.barBtnMoveNext, this.barBtnMoveLast);
            this.barSubItemPlots = sub("Plots", this.barBtnAddPlot, this.barBtnDeletePlots);
            this.barSubItemTrees = sub("Trees", this.barBtnAddTree, this.barBtnDeleteTree, this.barBtnDeleteTrees, this.barBtnDeleteSegments,
                this.barBtnCheckTree, this.barBtnShowErrors, this.barBtnAtm, this.barBtnColumnChooser);
            this.barSubItemTables = sub("Tables", this.barBtnTableSpecies, this.barBtnTableSorts, this.barBtnTableGrades, this.barBtnTablePrices,
                this.barBtnTableProjectCosts, this.barBtnTableHaulingCosts, this.barBtnTableYardingSystems,
                this.barBtnTableLogLengths, this.barBtnTableLogDiameters, this.barBtnTablePolePricing, this.barBtnTablePilingPricing,
                this.barBtnTablePoleGrades, this.barBtnTablePoleLengths, this.barBtnTablePilingGrades, this.barBtnTablePilingLengths,
                this.barBtnTableLengthsAndDiameters, this.barBtnTableReforestGrades, this.barBtnTableSuppleData, this.barBtnTableDominance,
                this.barBtnTableStandDiameters, this.barBtnTableStandSources, this.barBtnTableStandAdjustments, this.barSubItemVolumeRules, this.barSubItemMeasFromDist);
            this.barSubItemGrowth = sub("Growth", this.barBtnGrowProject, this.barBtnGrowStands, this.barBtnGrowStand,
                this.barBtnTriggerLandadexGrowthForProject, this.barBtnTriggerLandadexGrowthForStands, this.barBtnTestImportFvsout,
                this.barBtnRevertToCruised, this.barBtnMinimizeGrowthDb);
            this.barSubItemImport = sub("Import", this.barBtnImport08, this.barBtnImport2020, this.barBtnImportPocketEasy,
                this.barBtnImportPocketEasyPC, this.barBtnImportMobileAce);
            this.barSubItemExport = sub("Export", this.barBtnExport2020Tables, this.barBtnExport2020Project, this.barBtnExport2020Stands,
                this.barBtnExportPocketEasy, this.barBtnExportMobileAce);
            this.barSubItemReports = sub("Reports", this.barBtnReports);
            this.barSubItemOptions = sub("Options", this.barBtnComputeOptions, this.barBtnDataEntryOptions, this.barBtnReportOptions);
            this.barSubItemBackup = sub("Backup", this.barBtnBackup, this.barBtnAutoRestore, this.barBtnManualRestore);
            this.barSubItemSupport = sub("Support", this.barBtnPackageBug, this.barBtnPackageBugWithGrowth);
            this.barSubItemLicence = sub("Licence", this.barBtnLic_DaysLeft, this.barBtnLic_Renew, this.barBtnLic_Release);
            this.barSubItemRefresh = sub("Refresh", this.barBtnReload, this.barBtnRecompute);

            this.barStaticBottomBarCell_1 = new BarStaticItem();
            this.barStaticBottomBarCell_2 = new BarStaticItem();
            this.barStaticBottomBarCell_3 = new BarStaticItem();
            this.barManager.Items.AddRange(new BarItem[] { this.barStaticBottomBarCell_1, this.barStaticBottomBarCell_2, this.barStaticBottomBarCell_3 });

            this.barMainMenu = new Bar { BarName = "Main menu", Text = "Main menu", DockStyle = BarDockStyle.Top };
            this.barMainMenu.LinksPersistInfo.AddRange(new[] {
                this.barSubItemProject, this.barSubItemStands, this.barSubItemNavigation, this.barSubItemPlots, this.barSubItemTrees,
                this.barSubItemTables, this.barSubItemGrowth, this.barSubItemImport, this.barSubItemExport, this.barSubItemReports,
                this.barSubItemOptions, this.barSubItemBackup, this.barSubItemSupport, this.barSubItemLicence, this.barSubItemRefresh
            }.Select(i => new LinkPersistInfo(i)));
            this.barMainMenu.OptionsBar.MultiLine = true;
            this.barMainMenu.OptionsBar.UseWholeRow = true;
            this.barStatus = new Bar { BarName = "Status bar", Text = "Status bar", DockStyle = BarDockStyle.Bottom };
            this.barStatus.LinksPersistInfo.AddRange(new[] {
                new LinkPersistInfo(this.barStaticBottomBarCell_1), new LinkPersistInfo(this.barStaticBottomBarCell_2, true), new LinkPersistInfo(this.barStaticBottomBarCell_3, true) });
            this.barStatus.OptionsBar.UseWholeRow = true;

            this.barDockControlTop = new BarDockControl { Manager = this.barManager, CausesValidation = false };
            this.barDockControlBottom = new BarDockControl { Manager = this.barManager, CausesValidation = false };
            this.barManager.Bars.AddRange(new[] { this.barMainMenu, this.barStatus });
            this.barManager.DockControls.AddRange(new[] { this.barDockControlTop, this.barDockControlBottom });
            this.barManager.Form = this;
            this.barManager.MainMenu = this.barMainMenu;
            this.barManager.StatusBar = this.barStatus;
            this.barManager.MaxItemId = this.barManager.Items.Count;
        }

        void initHome()
        {
            this.gvStands = new GridView { OptionsSelection = { MultiSelect = true } };
            // The stands grouped by tract, whose group footers give the tract's figures.
            columns(this.gvStands, new[] { "TractGroup", "StandName", "Township", "Range", "Section", "Acres" }.Concat(new[] { "Plots", "StandTpa", "Bapa",
                "CuFtPa", "BdFtPa", "TotalCcf", "TotalMbf" }.Select(f => "Metrics." + f)).ToArray());
            this.gvStands.Columns["TractGroup"].GroupIndex = 0;
            footers(this.gvStands, ("Acres", 0), ("Metrics.Plots", 16), ("Metrics.StandTpa", 3), ("Metrics.Bapa", 4), ("Metrics.CuFtPa", 6),
                ("Metrics.BdFtPa", 7), ("Metrics.TotalCcf", 8), ("Metrics.TotalMbf", 9));
            this.gcStands = grid(this.pgHome, this.gvStands, this.bindingStands);
            this.pnlMainScreenVolumes = dock(this.pgHome, new Panel { Height = 80 }, DockStyle.Bottom);
        }

        void initStandMaster()
        {
            var top = dock(this.pgStandMaster, new PanelControl { Height = 96 }, DockStyle.Top);
            this.tbProject = cell<TextEdit>(top, "Project", 8, 4, 160);
            this.tbPlots = cell<TextEdit>(top, "Plots", 176, 4, 60);
            this.cbState = cell<ComboBox>(top, "State", 244, 4, 60);
            this.cbCounty = cell<ComboBox>(top, "County", 312, 4, 140);
            this.tbTract = cell<TextEdit>(top, "Tract", 460, 4, 100);
            this.tbStand = cell<TextEdit>(top, "Stand", 568, 4, 80);
            this.tbTownship = cell<TextEdit>(top, "Township", 656, 4, 70);
            this.tbRange = cell<TextEdit>(top, "Range", 734, 4, 70);
            this.tbSection = cell<TextEdit>(top, "Section", 812, 4, 70);
            this.tbNetAcres = cell<TextEdit>(top, "Net Acres", 8, 48, 80);
            this.dtInputDate = cell<DateEdit>(top, "Input Date", 96, 48, 100);
            this.cbSource = cell<ComboBox>(top, "Source", 204, 48, 140);
            this.tbNTNS = cell<TextEdit>(top, "NT/NS", 352, 48, 100);
            this.btnNonTimbered = at<SimpleButton>(top, 460, 64, 120);
            this.btnNonTimbered.Text = "Non-Timbered...";

            this.pnlProperties = dock(this.pgStandMaster, new PanelControl { AutoScroll = true }, DockStyle.Fill);
            this.tbSpeciesTable = cell<TextEdit>(this.pnlProperties, "Species Table", 8, 4, 140);
            this.tbSortsTable = cell<TextEdit>(this.pnlProperties, "Sorts Table", 156, 4, 140);
            this.tbGradesTable = cell<TextEdit>(this.pnlProperties, "Grades Table", 304, 4, 140);
            this.tbHaulingTable = cell<TextEdit>(this.pnlProperties, "Hauling Table", 452, 4, 140);
            this.cbYarding = cell<ComboBox>(this.pnlProperties, "Yarding", 600, 4, 140);
            this.tbYardingCost = cell<TextEdit>(this.pnlProperties, "Yarding Cost", 748, 4, 80);
            this.lblLogPricesTable = label(this.pnlProperties, "Log Prices", 8, 48);
            this.cbLogPrice = at<ComboBox>(this.pnlProperties, 8, 66, 140);
            this.lblPolePricesTable = label(this.pnlProperties, "Pole Prices", 156, 48);
            this.cbPolePrice = at<ComboBox>(this.pnlProperties, 156, 66, 140);
            this.lblPilingPricesTable = label(this.pnlProperties, "Piling Prices", 304, 48);
            this.cbPilingPrice = at<ComboBox>(this.pnlProperties, 304, 66, 140);
            this.lblCoreCostsTable = label(this.pnlProperties, "Costs", 452, 48);
            this.cbCoreCosts = at<ComboBox>(this.pnlProperties, 452, 66, 140);
            this.cbLandadexVariant = cell<ComboBox>(this.pnlProperties, "Landadex Variant", 8, 92, 140);
            this.cbLandadexLocation = cell<ComboBox>(this.pnlProperties, "Landadex Location", 156, 92, 140);
            this.cbLandadexLocation.Height = 21;
            this.tbGrowToMonth = cell<TextEdit>(this.pnlProperties, "Grow To Month", 304, 92, 90);
            this.tbGrowToYear = cell<TextEdit>(this.pnlProperties, "Grow To Year", 402, 92, 90);
            this.btnSmGrow = at<SimpleButton>(this.pnlProperties, 500, 108, 90);
            this.btnSmGrow.Text = "Grow";
            this.btnSmGrowToNow = at<SimpleButton>(this.pnlProperties, 598, 108, 110);
            this.btnSmGrowToNow.Text = "Grow to Now";

            var si = at<GroupControl>(this.pnlProperties, 8, 140, 360);
            si.Text = "Site Indices";
            si.Height = 160;
            this.tbSiteIndex = cells<TextEdit>(si, "Site Index", 8, 22, 4);
            for (int i = 0; i < 4; i++) this.tbSiteIndex[i].Tag = (i + 1) * 10;
            this.tbSiteSpc1 = cells<TextEdit>(si, "Species 1", 96, 22, 4);
            this.tbSiteSpc2 = cells<TextEdit>(si, "Species 2", 184, 22, 4);
            this.tbSiteSpc3 = cells<TextEdit>(si, "Species 3", 272, 22, 4);
            var ages = at<GroupControl>(this.pnlProperties, 376, 140, 104);
            ages.Text = "Age Codes";
            ages.Height = 280;
            this.tbAges = cells<TextEdit>(ages, "Age", 8, 22, 9);
        }

        void initStandSampling()
        {
            this.pnlTopSampling = topPanel(this.pgStandSampling, out this.tbsSampling);
            this.pnlSamples = dock(this.pgStandSampling, new PanelControl { AutoScroll = true }, DockStyle.Fill);
            const int rows = 5;
            var baf = at<GroupControl>(this.pnlSamples, 8, 4, 184);
            baf.Text = "Variable Plots (BAF)";
            baf.Height = 180;
            this.tbBafs = cells<TextEdit>(baf, "BAF", 8, 22, rows);
            this.tbBafLimits = cells<TextEdit>(baf, "Limit", 96, 22, rows);
            var area = at<GroupControl>(this.pnlSamples, 200, 4, 360);
            area.Text = "Fixed Area Plots";
            area.Height = 180;
            this.cbAreaCodes = cells<ComboBoxEdit>(area, "Plot", 8, 22, rows);
            this.tbAreaAcres = cells<TextEdit>(area, "Acres", 96, 22, rows);
            this.tbAreaRadius = cells<TextEdit>(area, "Radius", 184, 22, rows);
            this.tbAreaBlowup = cells<TextEdit>(area, "Blowup", 272, 22, rows);
            var rect = at<GroupControl>(this.pnlSamples, 568, 4, 272);
            rect.Text = "Rectangular Plots";
            rect.Height = 180;
            this.tbRectSideA = cells<TextEdit>(rect, "Side A", 8, 22, rows);
            this.tbRectSideB = cells<TextEdit>(rect, "Side B", 96, 22, rows);
            this.tbRectBlowup = cells<TextEdit>(rect, "Blowup", 184, 22, rows);
            var strip = at<GroupControl>(this.pnlSamples, 848, 4, 360);
            strip.Text = "Strip Plots";
            strip.Height = 180;
            this.tbStripWidth = cells<TextEdit>(strip, "Width", 8, 22, rows);
            this.tbStripInterval = cells<TextEdit>(strip, "Interval", 96, 22, rows);
            this.tbStripPercent = cells<TextEdit>(strip, "Percent", 184, 22, rows);
            this.tbStripExpansion = cells<TextEdit>(strip, "Expansion", 272, 22, rows);
            // Each row's boxes carry the row number the page's handlers read; the plot lists offer
            // the fixed-area and radius codes.
            foreach (var boxes in new TextEdit[][] { this.tbBafs, this.tbBafLimits, this.cbAreaCodes, this.tbAreaAcres, this.tbAreaRadius, this.tbAreaBlowup,
                this.tbRectSideA, this.tbRectSideB, this.tbRectBlowup, this.tbStripWidth, this.tbStripInterval, this.tbStripPercent, this.tbStripExpansion })
                for (int i = 0; i < rows; i++) boxes[i].Tag = i + 1;
            foreach (var cb in this.cbAreaCodes)
                cb.Properties.Items.AddRange(new[] { "F", "R" }.SelectMany(c => Enumerable.Range(1, rows).Select(n => c + n)).ToArray());
            var perm = at<GroupControl>(this.pnlSamples, 8, 192, 600);
            perm.Text = "Permanent Plots";
            perm.Height = 260;
            this.gvPerm = new GridView();
            this.gcPerm = grid(perm, this.gvPerm, this.bindingPerm);
        }

        void initStandHauling()
        {
            this.pnlTopHauling = topPanel(this.pgStandHauling, out this.tbsHauling);
            var buttons = dock(this.pgStandHauling, new PanelControl { Height = 48 }, DockStyle.Top);
            this.cbHaulingShadow = cell<ComboBox>(buttons, "Hauling Table", 8, 4, 200);
            this.btnClearRow = at<SimpleButton>(buttons, 216, 20, 90);
            this.btnClearRow.Text = "Clear Row";
            this.btnClearAll = at<SimpleButton>(buttons, 314, 20, 90);
            this.btnClearAll.Text = "Clear All";
            this.gvHauling = new GridView();
            columns(this.gvHauling, "ClassesHaulingCost.Destination", "RoundTripMiles", "Hours", "Minutes", "LoadUnloadHours");
            this.gvHauling.Columns.Add(new GridColumn { FieldName = "Unit", UnboundType = UnboundColumnType.String, VisibleIndex = 5, OptionsColumn = { AllowEdit = false } });
            this.gvHauling.Columns["ClassesHaulingCost.Destination"].OptionsColumn.AllowEdit = false;
            this.gcHauling = grid(this.pgStandHauling, this.gvHauling, this.bindingHauling);
        }

        void initPlotData()
        {
            this.gvPlots = new AdvBandedGridView { OptionsSelection = { MultiSelect = true } };
            columns(this.gvPlots, "dbplot.PlotNumber", "dbplot.PlotDate", "dbplot.Cruisers");
            this.gcPlots = grid(this.pgPlotData, this.gvPlots, this.bindingPlots);
        }

        void initTreeInput()
        {
            this.pnlTopTreeInput = topPanel(this.pgTreeInput, out this.tbsTreeInput);
            this.sccTree = errorSplit(this.pgTreeInput, out this.tlTreeErrors, out this.clbTree);
            this.gvTrees = new AdvBandedGridView();
            this.gvTrees.OptionsView.ColumnAutoWidth = false;
            // The tree fields of the column specs, then the twelve segments' fields.
            columns(this.gvTrees, SaColumnSpecs.DefaultColumnSpecs().Select(x => "tree." + x[0])
                .Concat(Enumerable.Range(1, 12).SelectMany(n => segmentFields.Select(f => $"seg{n}.{f}"))).ToArray());
            this.gcTrees = grid(this.sccTree.Panel1, this.gvTrees, this.bindingTrees);
        }

        void initTreeEdit()
        {
            this.pnlTopTreeEdit = topPanel(this.pgTreeEdit, out this.tbsTreeEdit);
            this.pnlGrowth = dock(this.pgTreeEdit, new Panel { Height = 44 }, DockStyle.Top);
            this.tbGrownToTreeEdit = cell<TextEdit>(this.pnlGrowth, "Grown To", 8, 2, 100);
            this.sccSeg = errorSplit(this.pgTreeEdit, out this.tlSegErrors, out this.clbSeg);
            this.gvSegments = new VmFalcon.CustomGridView();
            this.gvSegments.OptionsView.ColumnAutoWidth = false;
            columns(this.gvSegments, new[] { "PlotNumberGroup", "TreeNumberGroup" }.Concat(SaColumnSpecs.DefaultColumnSpecs().Select(x => "tree." + x[0]))
                .Concat(new[] { "seg.SegmentNumber" }).Concat(segmentFields.Select(f => "seg." + f))
                .Concat(new[] { "s_computes.ButtDib", "s_computes.TopDib", "s_computes.TopHeight", "s_computes.BarkFactor", "t_computes.ASubO", "Comments" }).ToArray());
            this.gcSegments = dock(this.sccSeg.Panel1, new VmFalcon.CustomGridControl { DataSource = this.bindingSegments }, DockStyle.Fill);
            this.gcSegments.MainView = this.gvSegments;
        }

        void initStandInput()
        {
            this.pnlTopStandInput = topPanel(this.pgStandInput, out this.tbsStandInput);
            this.grpCruise = dock(this.pgStandInput, new GroupControl { Text = "Cruised", Height = 300 }, DockStyle.Top);
            this.gvStandInputOrig = new GridView();
            this.gvStandInputPai = new GridView();
            this.gvStandInputGrown = new GridView();
            // The cruised, PAI and grown grids show the same columns and the summed footers; the
            // PAI rows are yearly increments, so age, site index, diameter and stocking are
            // footed on the cruised and grown grids only.
            foreach (var gv in new[] { this.gvStandInputOrig, this.gvStandInputPai, this.gvStandInputGrown })
            {
                columns(gv, new[] { "SpeciesCode", "StatusCode", "Age" }.Concat(new[] { "SiteIndex", "Height", "Dbh", "Bapa", "StandTpa", "Lpa", "Stocking",
                    "GrossCuFtPa", "CuFtPa", "GrossBdFtPa", "BdFtPa" }.Select(f => "Metrics." + f)).ToArray());
                if (gv != this.gvStandInputPai)
                    footers(gv, ("Age", 1), ("Metrics.SiteIndex", 15), ("Metrics.Dbh", 17), ("Metrics.Stocking", 2));
                footers(gv, ("Metrics.Bapa", 4), ("Metrics.StandTpa", 3), ("Metrics.Lpa", 11),
                    ("Metrics.GrossCuFtPa", 12), ("Metrics.CuFtPa", 6), ("Metrics.GrossBdFtPa", 13), ("Metrics.BdFtPa", 7));
            }
            this.gcStandInputCruised = grid(this.grpCruise, this.gvStandInputOrig, this.bindingStandInputCruised);
            this.grpGrown = dock(this.pgStandInput, new GroupControl { Text = "Grown To" }, DockStyle.Fill);
            var grown = dock(this.grpGrown, new Panel { Height = 44 }, DockStyle.Top);
            this.tbGrownToStandInput = cell<TextEdit>(grown, "Grown To", 8, 2, 100);
            this.gcStandInputPai = grid(this.grpGrown, this.gvStandInputPai, this.bindingStandInputCai);
            this.gcStandInputPai.Dock = DockStyle.Bottom;
            this.gcStandInputPai.Height = 160;
            this.gcStandInputGrown = grid(this.grpGrown, this.gvStandInputGrown, this.bindingStandInputGrown);
        }

        #region helpers
        BarButtonItem btn(string caption)
        {
            var b = new BarButtonItem { Caption = caption, Id = this.barManager.Items.Count };
            this.barManager.Items.Add(b);
            return b;
        }

        BarSubItem sub(string caption, params BarItem[] items)
        {
            var s = new BarSubItem { Caption = caption, Id = this.barManager.Items.Count };
            s.LinksPersistInfo.AddRange(items.Select(i => new LinkPersistInfo(i)));
            this.barManager.Items.Add(s);
            return s;
        }

        TabNavigationPage page(string caption)
        {
            var p = new TabNavigationPage { Caption = caption, Text = caption };
            this.tabPaneMain.Controls.Add(p);
            return p;
        }

        // Controls docked in the order added: the first one lies outermost.
        static T dock<T>(Control parent, T c, DockStyle style) where T : Control
        {
            c.Dock = style;
            parent.Controls.Add(c);
            c.BringToFront();
            return c;
        }

        // The segment fields a tree row edits, in their order on the grid.
        static readonly string[] segmentFields = { "SortCode", "GradeCode", "Length", "BdFtLD", "BdFtDD", "CuFtLD", "CuFtDD", "BdFtPD" };

        // Bound columns shown in the order given.
        static void columns(ColumnView gv, params string[] fields) =>
            gv.Columns.AddRange(fields.Select((f, i) => new GridColumn { FieldName = f, VisibleIndex = i }).ToArray());

        // A Custom footer item on each column given, its Tag the code of the figure that the view's
        // CustomSummaryCalculate gives; a grouped view gets the same items in its group footers.
        static void footers(GridView gv, params (string field, int code)[] items)
        {
            foreach (var (field, code) in items)
            {
                gv.Columns[field].Summary.Add(new GridSummaryItem(SummaryItemType.Custom, field, null) { Tag = code });
                if (gv.Columns.Any(c => c.GroupIndex >= 0))
                    gv.GroupSummary.Add(new GridGroupSummaryItem(SummaryItemType.Custom, field, gv.Columns[field], null) { Tag = code });
            }
        }

        static GridControl grid(Control parent, BaseView view, BindingSource binding)
        {
            var gc = dock(parent, new GridControl { DataSource = binding }, DockStyle.Fill);
            gc.MainView = view;
            return gc;
        }

        static LabelControl label(Control parent, string text, int x, int y) =>
            at<LabelControl>(parent, x, y, 0, text);

        static T at<T>(Control parent, int x, int y, int width, string text = null) where T : Control, new()
        {
            var c = new T { Location = new Point(x, y) };
            if (width > 0) c.Width = width; else c.AutoSize = true;
            if (text != null) c.Text = text;
            parent.Controls.Add(c);
            return c;
        }

        // A caption with a box under it.
        static T cell<T>(Control parent, string caption, int x, int y, int width) where T : Control, new() =>
            cells<T>(parent, caption, x, y, 1, width)[0];

        // A caption with a column of n boxes under it.
        static T[] cells<T>(Control parent, string caption, int x, int y, int n, int width = 80) where T : Control, new()
        {
            label(parent, caption, x, y);
            return Enumerable.Range(0, n).Select(i => at<T>(parent, x, y + 18 + i * 24, width)).ToArray();
        }

        // The nine header boxes the pages take, in their order: State, County, Tract, Stand,
        // Township, Range, Section, NetAcres, NT/NS.
        static PanelControl topPanel(Control page, out TextEdit[] tbs)
        {
            var captions = new[] { "State", "County", "Tract", "Stand", "Township", "Range", "Section", "Net Acres", "NT/NS" };
            var pnl = dock(page, new PanelControl { Height = 48 }, DockStyle.Top);
            tbs = captions.Select((c, i) => cell<TextEdit>(pnl, c, 8 + i * 104, 4, 96)).ToArray();
            return pnl;
        }

        // A split container whose lower panel holds an error list (its columns in the order the
        // message lists fill them) and its category filter; the grid goes in the upper panel.
        static SplitContainerControl errorSplit(Control page, out TreeList tl, out CheckedListBoxControl clb)
        {
            var scc = dock(page, new SplitContainerControl { Horizontal = false }, DockStyle.Fill);
            clb = dock(scc.Panel2, new CheckedListBoxControl { Width = 200 }, DockStyle.Right);
            tl = dock(scc.Panel2, new TreeList(), DockStyle.Fill);
            foreach (var f in new[] { "Id", "Plot", "Tree", "Type", "Category", "Message", "TreeId", "SegmentId" })
                tl.Columns.Add(new TreeListColumn { FieldName = f, Caption = f });
            return scc;
        }

        // Each control, bar item and view is named after its field.
        void nameFields()
        {
            foreach (var f in typeof(MainForm).GetFields(BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly))
                switch (f.GetValue(this))
                {
                    case Control c: c.Name = f.Name; break;
                    case BarItem b: b.Name = f.Name; break;
                    case BaseView v: v.Name = f.Name; break;
                }
        }
        #endregion

        #endregion

        // Bars
        private BarManager barManager;
        private Bar barMainMenu;
        private Bar barStatus;
        private BarDockControl barDockControlTop;
        private BarDockControl barDockControlBottom;
        private BarStaticItem barStaticBottomBarCell_1;
        private BarStaticItem barStaticBottomBarCell_2;
        private BarStaticItem barStaticBottomBarCell_3;
        private BarSubItem barSubItemProject, barSubItemStands, barSubItemNavigation, barSubItemPlots, barSubItemTrees, barSubItemTables,
            barSubItemVolumeRules, barSubItemMeasFromDist, barSubItemGrowth, barSubItemImport, barSubItemExport, barSubItemReports, barSubItemOptions,
            barSubItemBackup, barSubItemSupport, barSubItemLicence, barSubItemRefresh;
        private BarButtonItem barBtnSelectProject, barBtnAddProject, barBtnEditProject, barBtnProjectMaintain, barBtnProjectChangeSsg,
            barBtnProjectChangeStaco, barBtnEditProjectTables, barBtnDeleteProjects, barBtnGis, barBtnOwnership, barBtnGroupSsg;
        private BarButtonItem barBtnAddStand, barBtnStandMaintain, barBtnStandChangeSsg, barBtnPlotMaintain, barBtnDeleteStands,
            barBtnSelectAll, barBtnFilter;
        private BarButtonItem barBtnMoveFirst, barBtnMovePrevious, barBtnMoveNext, barBtnMoveLast;
        private BarButtonItem barBtnAddPlot, barBtnDeletePlots;
        private BarButtonItem barBtnAddTree, barBtnDeleteTree, barBtnDeleteTrees, barBtnDeleteSegments, barBtnCheckTree, barBtnShowErrors,
            barBtnAtm, barBtnColumnChooser;
        private BarButtonItem barBtnTableSpecies, barBtnTableSorts, barBtnTableGrades, barBtnTablePrices, barBtnTableProjectCosts,
            barBtnTableHaulingCosts, barBtnTableYardingSystems, barBtnTableLogLengths, barBtnTableLogDiameters,
            barBtnTablePolePricing, barBtnTablePilingPricing, barBtnTablePoleGrades, barBtnTablePoleLengths, barBtnTablePilingGrades,
            barBtnTablePilingLengths, barBtnTableLengthsAndDiameters, barBtnTableReforestGrades,
            barBtnTableSuppleData, barBtnTableDominance, barBtnTableStandDiameters, barBtnTableStandSources, barBtnTableStandAdjustments,
            barBtnTableASubO, barBtnTableBarkFactor, barBtnTableBoardFoot, barBtnTableCubicFoot, barBtnTableFormFactor,
            barBtnTableNormalityYield, barBtnAtDistanceRD, barBtnAtDistanceRD1000, barBtnTreesFromDistance;
        private BarButtonItem barBtnGrowProject, barBtnGrowStands, barBtnGrowStand, barBtnTriggerLandadexGrowthForProject,
            barBtnTriggerLandadexGrowthForStands, barBtnTestImportFvsout, barBtnRevertToCruised, barBtnMinimizeGrowthDb;
        private BarButtonItem barBtnImport08, barBtnImport2020, barBtnImportPocketEasy, barBtnImportPocketEasyPC, barBtnImportMobileAce;
        private BarButtonItem barBtnExport2020Tables, barBtnExport2020Project, barBtnExport2020Stands, barBtnExportPocketEasy, barBtnExportMobileAce;
        private BarButtonItem barBtnReports, barBtnComputeOptions, barBtnDataEntryOptions, barBtnReportOptions;
        private BarButtonItem barBtnBackup, barBtnAutoRestore, barBtnManualRestore, barBtnPackageBug, barBtnPackageBugWithGrowth;
        private BarButtonItem barBtnLic_DaysLeft, barBtnLic_Renew, barBtnLic_Release, barBtnReload, barBtnRecompute;

        // Pages
        private TabPane tabPaneMain;
        private TabNavigationPage pgHome, pgStandMaster, pgStandSampling, pgStandHauling, pgPlotData, pgTreeInput, pgTreeEdit, pgStandInput;
        private BindingSource bindingStands, bindingPlots, bindingTrees, bindingSegments, bindingHauling, bindingPerm;
        private BindingSource bindingStandInputCruised, bindingStandInputGrown, bindingStandInputCai, bindingStandInputKbd;

        // Home
        private GridControl gcStands;
        private GridView gvStands;
        private Panel pnlMainScreenVolumes;

        // Stand Master
        private PanelControl pnlProperties;
        private DXErrorProvider dxError;
        private SimpleButton btnSmGrow, btnSmGrowToNow, btnNonTimbered;
        private DateEdit dtInputDate;
        private LabelControl lblLogPricesTable, lblPolePricesTable, lblPilingPricesTable, lblCoreCostsTable;
        private ComboBox cbState, cbCounty, cbLandadexVariant, cbLandadexLocation, cbYarding, cbLogPrice, cbPolePrice, cbPilingPrice,
            cbCoreCosts, cbSource;
        private TextEdit tbProject, tbPlots, tbTract, tbStand, tbTownship, tbRange, tbSection, tbNetAcres, tbGrowToMonth, tbGrowToYear,
            tbNTNS, tbSpeciesTable, tbSortsTable, tbGradesTable, tbHaulingTable, tbYardingCost;
        private TextEdit[] tbSiteIndex, tbSiteSpc1, tbSiteSpc2, tbSiteSpc3, tbAges;

        // Stand Sampling
        private PanelControl pnlTopSampling, pnlSamples;
        private TextEdit[] tbsSampling;
        private TextEdit[] tbBafs, tbBafLimits, tbAreaAcres, tbAreaRadius, tbAreaBlowup, tbRectSideA, tbRectSideB, tbRectBlowup,
            tbStripWidth, tbStripInterval, tbStripPercent, tbStripExpansion;
        private ComboBoxEdit[] cbAreaCodes;
        private GridControl gcPerm;
        private GridView gvPerm;

        // Stand Hauling
        private PanelControl pnlTopHauling;
        private TextEdit[] tbsHauling;
        private GridControl gcHauling;
        private GridView gvHauling;
        private SimpleButton btnClearRow, btnClearAll;
        private ComboBox cbHaulingShadow;

        // Plot Data
        private GridControl gcPlots;
        private AdvBandedGridView gvPlots;

        // Tree Input
        private PanelControl pnlTopTreeInput;
        private TextEdit[] tbsTreeInput;
        private GridControl gcTrees;
        private AdvBandedGridView gvTrees;
        private SplitContainerControl sccTree;
        private TreeList tlTreeErrors;
        private CheckedListBoxControl clbTree;

        // Tree Edit
        private PanelControl pnlTopTreeEdit;
        private TextEdit[] tbsTreeEdit;
        private Panel pnlGrowth;
        private TextEdit tbGrownToTreeEdit;
        private SplitContainerControl sccSeg;
        private VmFalcon.CustomGridControl gcSegments;
        private VmFalcon.CustomGridView gvSegments;
        private TreeList tlSegErrors;
        private CheckedListBoxControl clbSeg;

        // Stand Input
        private PanelControl pnlTopStandInput;
        private TextEdit[] tbsStandInput;
        private GroupControl grpCruise, grpGrown;
        private GridControl gcStandInputCruised, gcStandInputGrown, gcStandInputPai;
        private GridView gvStandInputOrig, gvStandInputGrown, gvStandInputPai;
        private TextEdit tbGrownToStandInput;
    }
}
