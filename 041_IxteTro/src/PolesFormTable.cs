/*
 * Provides a DevExpress window for editing a pole price table as a grid of length rows with
 * sixteen datum columns, with most behaviour inherited from PolesFormsTableBase. The constructor
 * builds the controls, wires grid events and toolbar buttons to handlers, and registers the
 * top-panel selectors plus the rows of ib/ob text boxes and header labels with the base class. On
 * Load, BaseLoad receives the binding source, grid view, a ValidatePnP validator and the table
 * selector. shadowInit extends the base step by applying the stored units and loading the
 * selectors. On closing, the chosen units are written back into the shared OptionsReport and the
 * table is saved.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraEditors.Controls;
using System.Resources;
using DTOs;
using BllCompute;
using BllEdit;
using Common;
using BllCrud;
using Db_GisIn;
using Db_PocketEasy;
using Db_Two2;


namespace IxteTro
{
    public class PolesFormTable : PolesFormsTableBase
    {
        /// <summary>
        /// Report options passed in by the caller; shadowInit reads Pole_Units from them and
        /// closing writes the chosen units back.
        /// </summary>
        private OptionsReport _options;
        /// <summary>
        /// Owns designer-created components such as the bar manager, binding source and error
        /// provider; Dispose releases them.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Does not call InitializeComponent, so no controls exist and no handlers are attached,
        /// and _options stays null.
        /// </summary>
        public PolesFormTable()
        {
        }

        public PolesFormTable(ComputeProject project, ComputeStand stand, Flags ProjectFlags, OptionsReport options)
            : base(project, stand, ProjectFlags)
        {
            _options = options;
            // Must run before any wiring below, because the controls referenced there are created
            // here and are null until then.
            InitializeComponent();

            // The colDatum0–colDatum15 columns are unbound decimal columns with FieldName and Tag
            // 0–15, so their cell values come from this handler rather than from the bound record.
            gridView1.CustomUnboundColumnData += gv_CustomUnboundColumnData;
            gridView1.ValidatingEditor += base.gv_ValidatingEditor;

            // Picking another table name in cbPrimarytable routes through this handler.
            cbPrimarytable.SelectedValueChanged += cbShadowTableName_SelectedValueChanged;

            // Each caption set in InitializeComponent maps to its handler: Save, Save To New
            // Table, Delete Table, Set as Default and Print.
            barButtonItem6.ItemClick += btnSave_ItemClick;
            barButtonItem7.ItemClick += btnSaveAs_ItemClick;
            barButtonItem8.ItemClick += btnDeleteTable_ItemClick;
            barButtonItem9.ItemClick += btnSetAsDefault_ItemClick;
            barLargeButtonItem1.ItemClick += btnPrint_ItemClick;

            // rbPrices is passed here, while rbDibs, which is checked by default, is not.
            addTopPanelControls(cbSpcsSet, cbSpecies_1, cbSpecies_2, cbSpecies_3, cbSpecies_4, cbUnits, rbPrices);
            // The four calls pass 16 text boxes in screen order from left to right: H6 to H1, then
            // C1 to C10. ibH6 at x=130 lines up under lblTop0 (H6) at x=145, and the last box sits
            // under lblTop15 (10).
            addTopDibControls(new TextBox[] { ibH6, ibH5, ibH4, ibH3 });
            addTopDibControls(new TextBox[] { ibH2, ibH1, ibC1, ibC2 });
            addTopDibControls(new TextBox[] { ibC3, ibC4, ibC5, ibC6 });
            addTopDibControls(new TextBox[] { ibC7, ibC8, ibC9, ibC10 });

            // Same left-to-right order as the ib boxes, one row lower (y=56 instead of 27), so
            // slot n in both sets refers to the same column.
            addTopDobControls(new TextBox[] { obH6, obH5, obH4, obH3 });
            addTopDobControls(new TextBox[] { obH2, obH1, obC1, obC2 });
            addTopDobControls(new TextBox[] { obC3, obC4, obC5, obC6 });
            addTopDobControls(new TextBox[] { obC7, obC8, obC9, obC10 });

            // Label Tags run 0 to 15 in the same order, matching the Tag values of the colDatum
            // columns, so index n pairs a header label with a grid column and two text boxes.
            addTopLabelControls(new Label[] { lblTop0, lblTop1, lblTop2, lblTop3 });
            addTopLabelControls(new Label[] { lblTop4, lblTop5, lblTop6, lblTop7 });
            addTopLabelControls(new Label[] { lblTop8, lblTop9, lblTop10, lblTop11 });
            addTopLabelControls(new Label[] { lblTop12, lblTop13, lblTop14, lblTop15 });
        }

        private void PolesForm_Load(object sender, EventArgs e)
        {
            // A new validator is created on each load and handed to the base together with the
            // grid and the table selector.
            ValidatePnP validater = new ValidatePnP();
            base.BaseLoad(polesBindingSource, gridView1, validater, this.cbPrimarytable, ShadowedObject.PolePricing);
            // Called after BaseLoad, so handlers attach only once the base has bound the grid.
            SetHandlers();

            // The count is taken once, right after loading; for example, 14 rows show "14 Records
            // Loaded". It is not refreshed here when rows are added or deleted.
            barStaticItem6.Caption = string.Format("{0} Records Loaded", _binding.Count);

            // Set because the datum columns are unbound, so printed output depends on the values
            // the grid computes for them.
            _grid.PrintNeedsUnboundData = true;
        }

        /// <summary>
        /// Runs the base step first and does extra work only when it returns true. It applies the
        /// saved pole units, then loads the selectors for the table being edited, and returns the
        /// base result unchanged.
        /// </summary>
        protected override bool shadowInit()
        {
            bool shadowed = base.shadowInit();
            if (shadowed == true)
            {
                initUnits(_options.Pole_Units);
                LoadSelectors(BeingEditedShadowTableId);
            }
            return shadowed;
        }

        private void PolesForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Finds the UnitTypes row whose Name equals the currently selected UnitsName; a null
            // result leaves the options untouched.
            var u = _dbforms.UnitTypes.ReadOne(x => x.Name == UnitsName);
            try
            {
                // Any exception raised while converting EnumValue to UnitType is swallowed, so
                // Pole_Units keeps its previous value instead of blocking the close.
                if (u != null)
                    _options.Pole_Units = (UnitType)u?.EnumValue;
            }
            catch
            {
            }
            
            // Runs on every close, whether or not the units lookup succeeded, and the close is not
            // cancelled here.
            this.Save();

        }


        /// <summary>
        /// Disposes the designer container only on explicit disposal, then lets the base form
        /// release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.bar2 = new DevExpress.XtraBars.Bar();
            this.barButtonItem6 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem7 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem8 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem9 = new DevExpress.XtraBars.BarButtonItem();
            this.barLargeButtonItem1 = new DevExpress.XtraBars.BarLargeButtonItem();
            this.bar3 = new DevExpress.XtraBars.Bar();
            this.barStaticItem6 = new DevExpress.XtraBars.BarStaticItem();
            this.bar1 = new DevExpress.XtraBars.Bar();
            this.barButtonItem10 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem11 = new DevExpress.XtraBars.BarButtonItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.barStaticItemSaveChanges = new DevExpress.XtraBars.BarStaticItem();
            this.barStaticItem1 = new DevExpress.XtraBars.BarStaticItem();
            this.barStaticItem2 = new DevExpress.XtraBars.BarStaticItem();
            this.barStaticItem3 = new DevExpress.XtraBars.BarStaticItem();
            this.barStaticItem4 = new DevExpress.XtraBars.BarStaticItem();
            this.barStaticItem5 = new DevExpress.XtraBars.BarStaticItem();
            this.barEditItem1 = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemComboBox1 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.barEditItem2 = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemComboBox2 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.barButtonItem1 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem2 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem3 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem4 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem5 = new DevExpress.XtraBars.BarButtonItem();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.rbDibs = new System.Windows.Forms.RadioButton();
            this.rbPrices = new System.Windows.Forms.RadioButton();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.lcExtends0 = new DevExpress.XtraEditors.LabelControl();
            this.cbUnits = new DevExpress.XtraEditors.ComboBoxEdit();
            this.cbSpecies_4 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.cbSpecies_3 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.cbSpecies_2 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.cbSpecies_1 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.cbSpcsSet = new DevExpress.XtraEditors.ComboBoxEdit();
            this.cbPrimarytable = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.pnlUpperDiams = new DevExpress.XtraEditors.PanelControl();
            this.label17 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.obC6 = new System.Windows.Forms.TextBox();
            this.ibC8 = new System.Windows.Forms.TextBox();
            this.obC10 = new System.Windows.Forms.TextBox();
            this.obC8 = new System.Windows.Forms.TextBox();
            this.obC5 = new System.Windows.Forms.TextBox();
            this.ibC7 = new System.Windows.Forms.TextBox();
            this.ibC10 = new System.Windows.Forms.TextBox();
            this.obC4 = new System.Windows.Forms.TextBox();
            this.obC9 = new System.Windows.Forms.TextBox();
            this.obC7 = new System.Windows.Forms.TextBox();
            this.ibC6 = new System.Windows.Forms.TextBox();
            this.obH1 = new System.Windows.Forms.TextBox();
            this.ibC2 = new System.Windows.Forms.TextBox();
            this.obH4 = new System.Windows.Forms.TextBox();
            this.ibH3 = new System.Windows.Forms.TextBox();
            this.obC3 = new System.Windows.Forms.TextBox();
            this.ibC5 = new System.Windows.Forms.TextBox();
            this.obH2 = new System.Windows.Forms.TextBox();
            this.ibC1 = new System.Windows.Forms.TextBox();
            this.obH6 = new System.Windows.Forms.TextBox();
            this.ibH4 = new System.Windows.Forms.TextBox();
            this.obC2 = new System.Windows.Forms.TextBox();
            this.ibC4 = new System.Windows.Forms.TextBox();
            this.obH3 = new System.Windows.Forms.TextBox();
            this.ibH1 = new System.Windows.Forms.TextBox();
            this.obH5 = new System.Windows.Forms.TextBox();
            this.ibH5 = new System.Windows.Forms.TextBox();
            this.obC1 = new System.Windows.Forms.TextBox();
            this.ibC3 = new System.Windows.Forms.TextBox();
            this.ibH2 = new System.Windows.Forms.TextBox();
            this.ibC9 = new System.Windows.Forms.TextBox();
            this.ibH6 = new System.Windows.Forms.TextBox();
            this.lblTop12 = new System.Windows.Forms.Label();
            this.lblTop11 = new System.Windows.Forms.Label();
            this.lblTop13 = new System.Windows.Forms.Label();
            this.lblTop15 = new System.Windows.Forms.Label();
            this.lblTop14 = new System.Windows.Forms.Label();
            this.lblTop10 = new System.Windows.Forms.Label();
            this.lblTop9 = new System.Windows.Forms.Label();
            this.lblTop8 = new System.Windows.Forms.Label();
            this.lblTop7 = new System.Windows.Forms.Label();
            this.lblTop6 = new System.Windows.Forms.Label();
            this.lblTop5 = new System.Windows.Forms.Label();
            this.lblTop4 = new System.Windows.Forms.Label();
            this.lblTop3 = new System.Windows.Forms.Label();
            this.lblTop2 = new System.Windows.Forms.Label();
            this.lblTop1 = new System.Windows.Forms.Label();
            this.lblTop0 = new System.Windows.Forms.Label();
            this.polesBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colPricesID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTableName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colLengthClass = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDatum0 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDatum1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDatum2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDatum3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDatum4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDatum5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDatum6 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDatum7 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDatum8 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDatum9 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDatum10 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDatum11 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDatum12 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDatum13 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDatum14 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDatum15 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.dxErrorProvider1 = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbUnits.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbSpecies_4.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbSpecies_3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbSpecies_2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbSpecies_1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbSpcsSet.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbPrimarytable.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlUpperDiams)).BeginInit();
            this.pnlUpperDiams.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.polesBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxErrorProvider1)).BeginInit();
            this.SuspendLayout();
            // 
            // barManager1
            // 
            this.barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.bar2,
            this.bar3,
            this.bar1});
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barStaticItemSaveChanges,
            this.barStaticItem1,
            this.barStaticItem2,
            this.barStaticItem3,
            this.barStaticItem4,
            this.barStaticItem5,
            this.barEditItem1,
            this.barEditItem2,
            this.barStaticItem6,
            this.barButtonItem1,
            this.barButtonItem2,
            this.barButtonItem3,
            this.barButtonItem4,
            this.barButtonItem5,
            this.barButtonItem6,
            this.barButtonItem7,
            this.barButtonItem8,
            this.barButtonItem9,
            this.barLargeButtonItem1,
            this.barButtonItem10,
            this.barButtonItem11});
            this.barManager1.MainMenu = this.bar2;
            this.barManager1.MaxItemId = 30;
            this.barManager1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemComboBox1,
            this.repositoryItemComboBox2});
            this.barManager1.StatusBar = this.bar3;
            // 
            // bar2
            // 
            this.bar2.BarName = "Main menu";
            this.bar2.DockCol = 0;
            this.bar2.DockRow = 0;
            this.bar2.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bar2.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem6),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem7, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem8, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem9, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barLargeButtonItem1, true)});
            this.bar2.OptionsBar.MultiLine = true;
            this.bar2.OptionsBar.UseWholeRow = true;
            this.bar2.Text = "Main menu";
            // 
            // barButtonItem6
            // 
            this.barButtonItem6.Caption = "Save";
            this.barButtonItem6.Id = 15;
            this.barButtonItem6.Name = "barButtonItem6";
            // 
            // barButtonItem7
            // 
            this.barButtonItem7.Caption = "Save To New Table";
            this.barButtonItem7.Id = 16;
            this.barButtonItem7.Name = "barButtonItem7";
            // 
            // barButtonItem8
            // 
            this.barButtonItem8.Caption = "Delete Table";
            this.barButtonItem8.Id = 17;
            this.barButtonItem8.Name = "barButtonItem8";
            // 
            // barButtonItem9
            // 
            this.barButtonItem9.Caption = "Set as Default";
            this.barButtonItem9.Id = 18;
            this.barButtonItem9.Name = "barButtonItem9";
            // 
            // barLargeButtonItem1
            // 
            this.barLargeButtonItem1.Caption = "Print";
            this.barLargeButtonItem1.Id = 29;
            this.barLargeButtonItem1.Name = "barLargeButtonItem1";
            // 
            // bar3
            // 
            this.bar3.BarName = "Status bar";
            this.bar3.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Bottom;
            this.bar3.DockCol = 0;
            this.bar3.DockRow = 0;
            this.bar3.DockStyle = DevExpress.XtraBars.BarDockStyle.Bottom;
            this.bar3.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barStaticItem6)});
            this.bar3.OptionsBar.AllowQuickCustomization = false;
            this.bar3.OptionsBar.DrawDragBorder = false;
            this.bar3.OptionsBar.UseWholeRow = true;
            this.bar3.Text = "Status bar";
            // 
            // barStaticItem6
            // 
            this.barStaticItem6.Caption = "barStaticItem6";
            this.barStaticItem6.Id = 9;
            this.barStaticItem6.Name = "barStaticItem6";
            // 
            // bar1
            // 
            this.bar1.BarName = "Toolbar";
            this.bar1.DockCol = 0;
            this.bar1.DockRow = 1;
            this.bar1.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bar1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem10),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem11)});
            this.bar1.OptionsBar.AllowQuickCustomization = false;
            this.bar1.OptionsBar.UseWholeRow = true;
            this.bar1.Text = "Toolbar";
            this.bar1.Visible = false;
            // 
            // barButtonItem10
            // 
            this.barButtonItem10.Caption = "Add";
            this.barButtonItem10.Id = 30;
            this.barButtonItem10.Name = "barButtonItem10";
            // 
            // barButtonItem11
            // 
            this.barButtonItem11.Caption = "Delete";
            this.barButtonItem11.Id = 31;
            this.barButtonItem11.Name = "barButtonItem11";
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Manager = this.barManager1;
            this.barDockControlTop.Size = new System.Drawing.Size(1105, 47);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 612);
            this.barDockControlBottom.Manager = this.barManager1;
            this.barDockControlBottom.Size = new System.Drawing.Size(1105, 25);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 47);
            this.barDockControlLeft.Manager = this.barManager1;
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 565);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(1105, 47);
            this.barDockControlRight.Manager = this.barManager1;
            this.barDockControlRight.Size = new System.Drawing.Size(0, 565);
            // 
            // barStaticItemSaveChanges
            // 
            this.barStaticItemSaveChanges.Caption = "Save Changes";
            this.barStaticItemSaveChanges.Id = 1;
            this.barStaticItemSaveChanges.Name = "barStaticItemSaveChanges";
            // 
            // barStaticItem1
            // 
            this.barStaticItem1.Id = 19;
            this.barStaticItem1.Name = "barStaticItem1";
            // 
            // barStaticItem2
            // 
            this.barStaticItem2.Id = 20;
            this.barStaticItem2.Name = "barStaticItem2";
            // 
            // barStaticItem3
            // 
            this.barStaticItem3.Id = 21;
            this.barStaticItem3.Name = "barStaticItem3";
            // 
            // barStaticItem4
            // 
            this.barStaticItem4.Id = 22;
            this.barStaticItem4.Name = "barStaticItem4";
            // 
            // barStaticItem5
            // 
            this.barStaticItem5.Id = 23;
            this.barStaticItem5.Name = "barStaticItem5";
            // 
            // barEditItem1
            // 
            this.barEditItem1.Caption = "barEditItem1";
            this.barEditItem1.Edit = this.repositoryItemComboBox1;
            this.barEditItem1.Id = 7;
            this.barEditItem1.Name = "barEditItem1";
            // 
            // repositoryItemComboBox1
            // 
            this.repositoryItemComboBox1.AutoHeight = false;
            this.repositoryItemComboBox1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemComboBox1.Name = "repositoryItemComboBox1";
            // 
            // barEditItem2
            // 
            this.barEditItem2.Caption = "barEditItem2";
            this.barEditItem2.Edit = this.repositoryItemComboBox2;
            this.barEditItem2.Id = 8;
            this.barEditItem2.Name = "barEditItem2";
            // 
            // repositoryItemComboBox2
            // 
            this.repositoryItemComboBox2.AutoHeight = false;
            this.repositoryItemComboBox2.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemComboBox2.Name = "repositoryItemComboBox2";
            // 
            // barButtonItem1
            // 
            this.barButtonItem1.Id = 24;
            this.barButtonItem1.Name = "barButtonItem1";
            // 
            // barButtonItem2
            // 
            this.barButtonItem2.Id = 25;
            this.barButtonItem2.Name = "barButtonItem2";
            // 
            // barButtonItem3
            // 
            this.barButtonItem3.Id = 26;
            this.barButtonItem3.Name = "barButtonItem3";
            // 
            // barButtonItem4
            // 
            this.barButtonItem4.Id = 27;
            this.barButtonItem4.Name = "barButtonItem4";
            // 
            // barButtonItem5
            // 
            this.barButtonItem5.Id = 28;
            this.barButtonItem5.Name = "barButtonItem5";
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.rbDibs);
            this.panelControl1.Controls.Add(this.rbPrices);
            this.panelControl1.Controls.Add(this.labelControl2);
            this.panelControl1.Controls.Add(this.labelControl5);
            this.panelControl1.Controls.Add(this.labelControl4);
            this.panelControl1.Controls.Add(this.labelControl3);
            this.panelControl1.Controls.Add(this.lcExtends0);
            this.panelControl1.Controls.Add(this.cbUnits);
            this.panelControl1.Controls.Add(this.cbSpecies_4);
            this.panelControl1.Controls.Add(this.cbSpecies_3);
            this.panelControl1.Controls.Add(this.cbSpecies_2);
            this.panelControl1.Controls.Add(this.cbSpecies_1);
            this.panelControl1.Controls.Add(this.cbSpcsSet);
            this.panelControl1.Controls.Add(this.cbPrimarytable);
            this.panelControl1.Controls.Add(this.labelControl6);
            this.panelControl1.Controls.Add(this.labelControl1);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl1.Location = new System.Drawing.Point(0, 47);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(1105, 61);
            this.panelControl1.TabIndex = 1;
            // 
            // rbDibs
            // 
            this.rbDibs.AutoSize = false;
            this.rbDibs.Checked = true;
            this.rbDibs.Location = new System.Drawing.Point(364, 12);
            this.rbDibs.Name = "rbDibs";
            this.rbDibs.Size = new System.Drawing.Size(69, 17);
            this.rbDibs.TabIndex = 11;
            this.rbDibs.TabStop = true;
            this.rbDibs.Text = "DOBs@6\'";
            this.rbDibs.UseVisualStyleBackColor = true;
            // 
            // rbPrices
            // 
            this.rbPrices.AutoSize = false;
            this.rbPrices.Location = new System.Drawing.Point(307, 12);
            this.rbPrices.Name = "rbPrices";
            this.rbPrices.Size = new System.Drawing.Size(53, 17);
            this.rbPrices.TabIndex = 9;
            this.rbPrices.Text = "Prices";
            this.rbPrices.UseVisualStyleBackColor = true;
            // 
            // labelControl2
            // 
            this.labelControl2.Appearance.Options.UseTextOptions = true;
            this.labelControl2.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControl2.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl2.Location = new System.Drawing.Point(436, 13);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(60, 14);
            this.labelControl2.TabIndex = 3;
            this.labelControl2.Text = "Price Units:";
            // 
            // labelControl5
            // 
            this.labelControl5.Appearance.Options.UseTextOptions = true;
            this.labelControl5.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControl5.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl5.Location = new System.Drawing.Point(476, 39);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(30, 14);
            this.labelControl5.TabIndex = 3;
            this.labelControl5.Text = "SPC4:";
            // 
            // labelControl4
            // 
            this.labelControl4.Appearance.Options.UseTextOptions = true;
            this.labelControl4.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControl4.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl4.Location = new System.Drawing.Point(376, 39);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(30, 14);
            this.labelControl4.TabIndex = 3;
            this.labelControl4.Text = "SPC3:";
            // 
            // labelControl3
            // 
            this.labelControl3.Appearance.Options.UseTextOptions = true;
            this.labelControl3.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControl3.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl3.Location = new System.Drawing.Point(276, 39);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(30, 14);
            this.labelControl3.TabIndex = 3;
            this.labelControl3.Text = "SPC2:";
            // 
            // lcExtends0
            // 
            this.lcExtends0.Appearance.Options.UseTextOptions = true;
            this.lcExtends0.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lcExtends0.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lcExtends0.Location = new System.Drawing.Point(176, 39);
            this.lcExtends0.Name = "lcExtends0";
            this.lcExtends0.Size = new System.Drawing.Size(30, 14);
            this.lcExtends0.TabIndex = 3;
            this.lcExtends0.Text = "SPC1:";
            // 
            // cbUnits
            // 
            this.cbUnits.Location = new System.Drawing.Point(498, 10);
            this.cbUnits.Name = "cbUnits";
            this.cbUnits.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbUnits.Size = new System.Drawing.Size(70, 20);
            this.cbUnits.TabIndex = 12;
            // 
            // cbSpecies_4
            // 
            this.cbSpecies_4.Location = new System.Drawing.Point(508, 36);
            this.cbSpecies_4.Name = "cbSpecies_4";
            this.cbSpecies_4.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbSpecies_4.Size = new System.Drawing.Size(60, 20);
            this.cbSpecies_4.TabIndex = 5;
            this.cbSpecies_4.Tag = "4";
            // 
            // cbSpecies_3
            // 
            this.cbSpecies_3.Location = new System.Drawing.Point(408, 36);
            this.cbSpecies_3.Name = "cbSpecies_3";
            this.cbSpecies_3.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbSpecies_3.Size = new System.Drawing.Size(60, 20);
            this.cbSpecies_3.TabIndex = 4;
            this.cbSpecies_3.Tag = "3";
            // 
            // cbSpecies_2
            // 
            this.cbSpecies_2.Location = new System.Drawing.Point(308, 36);
            this.cbSpecies_2.Name = "cbSpecies_2";
            this.cbSpecies_2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbSpecies_2.Size = new System.Drawing.Size(60, 20);
            this.cbSpecies_2.TabIndex = 3;
            this.cbSpecies_2.Tag = "2";
            // 
            // cbSpecies_1
            // 
            this.cbSpecies_1.Location = new System.Drawing.Point(208, 36);
            this.cbSpecies_1.Name = "cbSpecies_1";
            this.cbSpecies_1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbSpecies_1.Size = new System.Drawing.Size(60, 20);
            this.cbSpecies_1.TabIndex = 2;
            this.cbSpecies_1.Tag = "1";
            // 
            // cbSpcsSet
            // 
            this.cbSpcsSet.Location = new System.Drawing.Point(71, 36);
            this.cbSpcsSet.Name = "cbSpcsSet";
            this.cbSpcsSet.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbSpcsSet.Size = new System.Drawing.Size(79, 20);
            this.cbSpcsSet.TabIndex = 1;
            // 
            // cbPrimarytable
            // 
            this.cbPrimarytable.Location = new System.Drawing.Point(71, 10);
            this.cbPrimarytable.MenuManager = this.barManager1;
            this.cbPrimarytable.Name = "cbPrimarytable";
            this.cbPrimarytable.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbPrimarytable.Size = new System.Drawing.Size(169, 20);
            this.cbPrimarytable.TabIndex = 0;
            // 
            // labelControl6
            // 
            this.labelControl6.Location = new System.Drawing.Point(23, 40);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(45, 13);
            this.labelControl6.TabIndex = 0;
            this.labelControl6.Text = "Spcs Set:";
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(8, 14);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(60, 13);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = "Table Name:";
            // 
            // pnlUpperDiams
            // 
            this.pnlUpperDiams.Controls.Add(this.label17);
            this.pnlUpperDiams.Controls.Add(this.label16);
            this.pnlUpperDiams.Controls.Add(this.obC6);
            this.pnlUpperDiams.Controls.Add(this.ibC8);
            this.pnlUpperDiams.Controls.Add(this.obC10);
            this.pnlUpperDiams.Controls.Add(this.obC8);
            this.pnlUpperDiams.Controls.Add(this.obC5);
            this.pnlUpperDiams.Controls.Add(this.ibC7);
            this.pnlUpperDiams.Controls.Add(this.ibC10);
            this.pnlUpperDiams.Controls.Add(this.obC4);
            this.pnlUpperDiams.Controls.Add(this.obC9);
            this.pnlUpperDiams.Controls.Add(this.obC7);
            this.pnlUpperDiams.Controls.Add(this.ibC6);
            this.pnlUpperDiams.Controls.Add(this.obH1);
            this.pnlUpperDiams.Controls.Add(this.ibC2);
            this.pnlUpperDiams.Controls.Add(this.obH4);
            this.pnlUpperDiams.Controls.Add(this.ibH3);
            this.pnlUpperDiams.Controls.Add(this.obC3);
            this.pnlUpperDiams.Controls.Add(this.ibC5);
            this.pnlUpperDiams.Controls.Add(this.obH2);
            this.pnlUpperDiams.Controls.Add(this.ibC1);
            this.pnlUpperDiams.Controls.Add(this.obH6);
            this.pnlUpperDiams.Controls.Add(this.ibH4);
            this.pnlUpperDiams.Controls.Add(this.obC2);
            this.pnlUpperDiams.Controls.Add(this.ibC4);
            this.pnlUpperDiams.Controls.Add(this.obH3);
            this.pnlUpperDiams.Controls.Add(this.ibH1);
            this.pnlUpperDiams.Controls.Add(this.obH5);
            this.pnlUpperDiams.Controls.Add(this.ibH5);
            this.pnlUpperDiams.Controls.Add(this.obC1);
            this.pnlUpperDiams.Controls.Add(this.ibC3);
            this.pnlUpperDiams.Controls.Add(this.ibH2);
            this.pnlUpperDiams.Controls.Add(this.ibC9);
            this.pnlUpperDiams.Controls.Add(this.ibH6);
            this.pnlUpperDiams.Controls.Add(this.lblTop12);
            this.pnlUpperDiams.Controls.Add(this.lblTop11);
            this.pnlUpperDiams.Controls.Add(this.lblTop13);
            this.pnlUpperDiams.Controls.Add(this.lblTop15);
            this.pnlUpperDiams.Controls.Add(this.lblTop14);
            this.pnlUpperDiams.Controls.Add(this.lblTop10);
            this.pnlUpperDiams.Controls.Add(this.lblTop9);
            this.pnlUpperDiams.Controls.Add(this.lblTop8);
            this.pnlUpperDiams.Controls.Add(this.lblTop7);
            this.pnlUpperDiams.Controls.Add(this.lblTop6);
            this.pnlUpperDiams.Controls.Add(this.lblTop5);
            this.pnlUpperDiams.Controls.Add(this.lblTop4);
            this.pnlUpperDiams.Controls.Add(this.lblTop3);
            this.pnlUpperDiams.Controls.Add(this.lblTop2);
            this.pnlUpperDiams.Controls.Add(this.lblTop1);
            this.pnlUpperDiams.Controls.Add(this.lblTop0);
            this.pnlUpperDiams.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlUpperDiams.Location = new System.Drawing.Point(0, 108);
            this.pnlUpperDiams.Name = "pnlUpperDiams";
            this.pnlUpperDiams.Size = new System.Drawing.Size(1105, 83);
            this.pnlUpperDiams.TabIndex = 10;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(45, 59);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(38, 13);
            this.label17.TabIndex = 2;
            this.label17.Text = "Min ob";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(45, 31);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(34, 13);
            this.label16.TabIndex = 2;
            this.label16.Text = "Min ib";
            // 
            // obC6
            // 
            this.obC6.Location = new System.Drawing.Point(790, 56);
            this.obC6.Name = "obC6";
            this.obC6.Size = new System.Drawing.Size(50, 21);
            this.obC6.TabIndex = 27;
            // 
            // ibC8
            // 
            this.ibC8.Location = new System.Drawing.Point(910, 27);
            this.ibC8.Name = "ibC8";
            this.ibC8.Size = new System.Drawing.Size(50, 21);
            this.ibC8.TabIndex = 13;
            // 
            // obC10
            // 
            this.obC10.Location = new System.Drawing.Point(1030, 56);
            this.obC10.Name = "obC10";
            this.obC10.Size = new System.Drawing.Size(50, 21);
            this.obC10.TabIndex = 31;
            // 
            // obC8
            // 
            this.obC8.Location = new System.Drawing.Point(910, 56);
            this.obC8.Name = "obC8";
            this.obC8.Size = new System.Drawing.Size(50, 21);
            this.obC8.TabIndex = 29;
            // 
            // obC5
            // 
            this.obC5.Location = new System.Drawing.Point(730, 56);
            this.obC5.Name = "obC5";
            this.obC5.Size = new System.Drawing.Size(50, 21);
            this.obC5.TabIndex = 26;
            // 
            // ibC7
            // 
            this.ibC7.Location = new System.Drawing.Point(850, 27);
            this.ibC7.Name = "ibC7";
            this.ibC7.Size = new System.Drawing.Size(50, 21);
            this.ibC7.TabIndex = 12;
            // 
            // ibC10
            // 
            this.ibC10.Location = new System.Drawing.Point(1030, 27);
            this.ibC10.Name = "ibC10";
            this.ibC10.Size = new System.Drawing.Size(50, 21);
            this.ibC10.TabIndex = 15;
            // 
            // obC4
            // 
            this.obC4.Location = new System.Drawing.Point(670, 56);
            this.obC4.Name = "obC4";
            this.obC4.Size = new System.Drawing.Size(50, 21);
            this.obC4.TabIndex = 25;
            // 
            // obC9
            // 
            this.obC9.Location = new System.Drawing.Point(970, 56);
            this.obC9.Name = "obC9";
            this.obC9.Size = new System.Drawing.Size(50, 21);
            this.obC9.TabIndex = 30;
            // 
            // obC7
            // 
            this.obC7.Location = new System.Drawing.Point(850, 56);
            this.obC7.Name = "obC7";
            this.obC7.Size = new System.Drawing.Size(50, 21);
            this.obC7.TabIndex = 28;
            // 
            // ibC6
            // 
            this.ibC6.Location = new System.Drawing.Point(790, 27);
            this.ibC6.Name = "ibC6";
            this.ibC6.Size = new System.Drawing.Size(50, 21);
            this.ibC6.TabIndex = 11;
            // 
            // obH1
            // 
            this.obH1.Location = new System.Drawing.Point(430, 56);
            this.obH1.Name = "obH1";
            this.obH1.Size = new System.Drawing.Size(50, 21);
            this.obH1.TabIndex = 21;
            // 
            // ibC2
            // 
            this.ibC2.Location = new System.Drawing.Point(550, 27);
            this.ibC2.Name = "ibC2";
            this.ibC2.Size = new System.Drawing.Size(50, 21);
            this.ibC2.TabIndex = 7;
            // 
            // obH4
            // 
            this.obH4.Location = new System.Drawing.Point(250, 56);
            this.obH4.Name = "obH4";
            this.obH4.Size = new System.Drawing.Size(50, 21);
            this.obH4.TabIndex = 18;
            // 
            // ibH3
            // 
            this.ibH3.Location = new System.Drawing.Point(310, 27);
            this.ibH3.Name = "ibH3";
            this.ibH3.Size = new System.Drawing.Size(50, 21);
            this.ibH3.TabIndex = 3;
            // 
            // obC3
            // 
            this.obC3.Location = new System.Drawing.Point(610, 56);
            this.obC3.Name = "obC3";
            this.obC3.Size = new System.Drawing.Size(50, 21);
            this.obC3.TabIndex = 24;
            // 
            // ibC5
            // 
            this.ibC5.Location = new System.Drawing.Point(730, 27);
            this.ibC5.Name = "ibC5";
            this.ibC5.Size = new System.Drawing.Size(50, 21);
            this.ibC5.TabIndex = 10;
            // 
            // obH2
            // 
            this.obH2.Location = new System.Drawing.Point(370, 56);
            this.obH2.Name = "obH2";
            this.obH2.Size = new System.Drawing.Size(50, 21);
            this.obH2.TabIndex = 20;
            // 
            // ibC1
            // 
            this.ibC1.Location = new System.Drawing.Point(490, 27);
            this.ibC1.Name = "ibC1";
            this.ibC1.Size = new System.Drawing.Size(50, 21);
            this.ibC1.TabIndex = 6;
            // 
            // obH6
            // 
            this.obH6.Location = new System.Drawing.Point(130, 56);
            this.obH6.Name = "obH6";
            this.obH6.Size = new System.Drawing.Size(50, 21);
            this.obH6.TabIndex = 16;
            // 
            // ibH4
            // 
            this.ibH4.Location = new System.Drawing.Point(250, 27);
            this.ibH4.Name = "ibH4";
            this.ibH4.Size = new System.Drawing.Size(50, 21);
            this.ibH4.TabIndex = 2;
            // 
            // obC2
            // 
            this.obC2.Location = new System.Drawing.Point(550, 56);
            this.obC2.Name = "obC2";
            this.obC2.Size = new System.Drawing.Size(50, 21);
            this.obC2.TabIndex = 23;
            // 
            // ibC4
            // 
            this.ibC4.Location = new System.Drawing.Point(670, 27);
            this.ibC4.Name = "ibC4";
            this.ibC4.Size = new System.Drawing.Size(50, 21);
            this.ibC4.TabIndex = 9;
            // 
            // obH3
            // 
            this.obH3.Location = new System.Drawing.Point(310, 56);
            this.obH3.Name = "obH3";
            this.obH3.Size = new System.Drawing.Size(50, 21);
            this.obH3.TabIndex = 19;
            // 
            // ibH1
            // 
            this.ibH1.Location = new System.Drawing.Point(430, 27);
            this.ibH1.Name = "ibH1";
            this.ibH1.Size = new System.Drawing.Size(50, 21);
            this.ibH1.TabIndex = 5;
            // 
            // obH5
            // 
            this.obH5.Location = new System.Drawing.Point(190, 56);
            this.obH5.Name = "obH5";
            this.obH5.Size = new System.Drawing.Size(50, 21);
            this.obH5.TabIndex = 17;
            // 
            // ibH5
            // 
            this.ibH5.Location = new System.Drawing.Point(190, 27);
            this.ibH5.Name = "ibH5";
            this.ibH5.Size = new System.Drawing.Size(50, 21);
            this.ibH5.TabIndex = 1;
            // 
            // obC1
            // 
            this.obC1.Location = new System.Drawing.Point(490, 56);
            this.obC1.Name = "obC1";
            this.obC1.Size = new System.Drawing.Size(50, 21);
            this.obC1.TabIndex = 22;
            // 
            // ibC3
            // 
            this.ibC3.Location = new System.Drawing.Point(610, 27);
            this.ibC3.Name = "ibC3";
            this.ibC3.Size = new System.Drawing.Size(50, 21);
            this.ibC3.TabIndex = 8;
            // 
            // ibH2
            // 
            this.ibH2.Location = new System.Drawing.Point(370, 27);
            this.ibH2.Name = "ibH2";
            this.ibH2.Size = new System.Drawing.Size(50, 21);
            this.ibH2.TabIndex = 4;
            // 
            // ibC9
            // 
            this.ibC9.Location = new System.Drawing.Point(970, 27);
            this.ibC9.Name = "ibC9";
            this.ibC9.Size = new System.Drawing.Size(50, 21);
            this.ibC9.TabIndex = 14;
            // 
            // ibH6
            // 
            this.ibH6.Location = new System.Drawing.Point(130, 27);
            this.ibH6.Name = "ibH6";
            this.ibH6.Size = new System.Drawing.Size(50, 21);
            this.ibH6.TabIndex = 0;
            // 
            // lblTop12
            // 
            this.lblTop12.AutoSize = true;
            this.lblTop12.Location = new System.Drawing.Point(865, 9);
            this.lblTop12.Name = "lblTop12";
            this.lblTop12.Size = new System.Drawing.Size(13, 13);
            this.lblTop12.TabIndex = 0;
            this.lblTop12.Tag = "12";
            this.lblTop12.Text = "7";
            // 
            // lblTop11
            // 
            this.lblTop11.AutoSize = true;
            this.lblTop11.Location = new System.Drawing.Point(805, 9);
            this.lblTop11.Name = "lblTop11";
            this.lblTop11.Size = new System.Drawing.Size(13, 13);
            this.lblTop11.TabIndex = 0;
            this.lblTop11.Tag = "11";
            this.lblTop11.Text = "6";
            // 
            // lblTop13
            // 
            this.lblTop13.AutoSize = true;
            this.lblTop13.Location = new System.Drawing.Point(925, 9);
            this.lblTop13.Name = "lblTop13";
            this.lblTop13.Size = new System.Drawing.Size(13, 13);
            this.lblTop13.TabIndex = 0;
            this.lblTop13.Tag = "13";
            this.lblTop13.Text = "8";
            // 
            // lblTop15
            // 
            this.lblTop15.AutoSize = true;
            this.lblTop15.Location = new System.Drawing.Point(1045, 9);
            this.lblTop15.Name = "lblTop15";
            this.lblTop15.Size = new System.Drawing.Size(19, 13);
            this.lblTop15.TabIndex = 0;
            this.lblTop15.Tag = "15";
            this.lblTop15.Text = "10";
            // 
            // lblTop14
            // 
            this.lblTop14.AutoSize = true;
            this.lblTop14.Location = new System.Drawing.Point(985, 9);
            this.lblTop14.Name = "lblTop14";
            this.lblTop14.Size = new System.Drawing.Size(13, 13);
            this.lblTop14.TabIndex = 0;
            this.lblTop14.Tag = "14";
            this.lblTop14.Text = "9";
            // 
            // lblTop10
            // 
            this.lblTop10.AutoSize = true;
            this.lblTop10.Location = new System.Drawing.Point(745, 9);
            this.lblTop10.Name = "lblTop10";
            this.lblTop10.Size = new System.Drawing.Size(13, 13);
            this.lblTop10.TabIndex = 0;
            this.lblTop10.Tag = "10";
            this.lblTop10.Text = "5";
            // 
            // lblTop9
            // 
            this.lblTop9.AutoSize = true;
            this.lblTop9.Location = new System.Drawing.Point(685, 9);
            this.lblTop9.Name = "lblTop9";
            this.lblTop9.Size = new System.Drawing.Size(13, 13);
            this.lblTop9.TabIndex = 0;
            this.lblTop9.Tag = "9";
            this.lblTop9.Text = "4";
            // 
            // lblTop8
            // 
            this.lblTop8.AutoSize = true;
            this.lblTop8.Location = new System.Drawing.Point(625, 9);
            this.lblTop8.Name = "lblTop8";
            this.lblTop8.Size = new System.Drawing.Size(13, 13);
            this.lblTop8.TabIndex = 0;
            this.lblTop8.Tag = "8";
            this.lblTop8.Text = "3";
            // 
            // lblTop7
            // 
            this.lblTop7.AutoSize = true;
            this.lblTop7.Location = new System.Drawing.Point(565, 9);
            this.lblTop7.Name = "lblTop7";
            this.lblTop7.Size = new System.Drawing.Size(13, 13);
            this.lblTop7.TabIndex = 0;
            this.lblTop7.Tag = "7";
            this.lblTop7.Text = "2";
            // 
            // lblTop6
            // 
            this.lblTop6.AutoSize = true;
            this.lblTop6.Location = new System.Drawing.Point(505, 9);
            this.lblTop6.Name = "lblTop6";
            this.lblTop6.Size = new System.Drawing.Size(13, 13);
            this.lblTop6.TabIndex = 0;
            this.lblTop6.Tag = "6";
            this.lblTop6.Text = "1";
            // 
            // lblTop5
            // 
            this.lblTop5.AutoSize = true;
            this.lblTop5.Location = new System.Drawing.Point(445, 9);
            this.lblTop5.Name = "lblTop5";
            this.lblTop5.Size = new System.Drawing.Size(20, 13);
            this.lblTop5.TabIndex = 0;
            this.lblTop5.Tag = "5";
            this.lblTop5.Text = "H1";
            // 
            // lblTop4
            // 
            this.lblTop4.AutoSize = true;
            this.lblTop4.Location = new System.Drawing.Point(385, 9);
            this.lblTop4.Name = "lblTop4";
            this.lblTop4.Size = new System.Drawing.Size(20, 13);
            this.lblTop4.TabIndex = 0;
            this.lblTop4.Tag = "4";
            this.lblTop4.Text = "H2";
            // 
            // lblTop3
            // 
            this.lblTop3.AutoSize = true;
            this.lblTop3.Location = new System.Drawing.Point(325, 9);
            this.lblTop3.Name = "lblTop3";
            this.lblTop3.Size = new System.Drawing.Size(20, 13);
            this.lblTop3.TabIndex = 0;
            this.lblTop3.Tag = "3";
            this.lblTop3.Text = "H3";
            // 
            // lblTop2
            // 
            this.lblTop2.AutoSize = true;
            this.lblTop2.Location = new System.Drawing.Point(265, 9);
            this.lblTop2.Name = "lblTop2";
            this.lblTop2.Size = new System.Drawing.Size(20, 13);
            this.lblTop2.TabIndex = 0;
            this.lblTop2.Tag = "2";
            this.lblTop2.Text = "H4";
            // 
            // lblTop1
            // 
            this.lblTop1.AutoSize = true;
            this.lblTop1.Location = new System.Drawing.Point(205, 9);
            this.lblTop1.Name = "lblTop1";
            this.lblTop1.Size = new System.Drawing.Size(20, 13);
            this.lblTop1.TabIndex = 0;
            this.lblTop1.Tag = "1";
            this.lblTop1.Text = "H5";
            // 
            // lblTop0
            // 
            this.lblTop0.AutoSize = true;
            this.lblTop0.Location = new System.Drawing.Point(145, 9);
            this.lblTop0.Name = "lblTop0";
            this.lblTop0.Size = new System.Drawing.Size(20, 13);
            this.lblTop0.TabIndex = 0;
            this.lblTop0.Tag = "0";
            this.lblTop0.Text = "H6";
            // 
            // polesBindingSource
            // 
            this.polesBindingSource.DataSource = typeof(DTOs.FormsPolePriceTableRecord);
            // 
            // gridControl1
            // 
            this.gridControl1.DataSource = this.polesBindingSource;
            this.gridControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl1.Location = new System.Drawing.Point(0, 191);
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.MenuManager = this.barManager1;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.Size = new System.Drawing.Size(1105, 421);
            this.gridControl1.TabIndex = 30;
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            // 
            // gridView1
            // 
            this.gridView1.Appearance.HeaderPanel.Options.UseTextOptions = true;
            this.gridView1.Appearance.HeaderPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridView1.Appearance.HeaderPanel.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Bottom;
            this.gridView1.Appearance.HeaderPanel.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.gridView1.ColumnPanelRowHeight = 40;
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colPricesID,
            this.colTableName,
            this.colLengthClass,
            this.colDatum0,
            this.colDatum1,
            this.colDatum2,
            this.colDatum3,
            this.colDatum4,
            this.colDatum5,
            this.colDatum6,
            this.colDatum7,
            this.colDatum8,
            this.colDatum9,
            this.colDatum10,
            this.colDatum11,
            this.colDatum12,
            this.colDatum13,
            this.colDatum14,
            this.colDatum15});
            this.gridView1.CustomizationFormBounds = new System.Drawing.Rectangle(800, 204, 266, 440);
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsCustomization.AllowFilter = false;
            this.gridView1.OptionsCustomization.AllowGroup = false;
            this.gridView1.OptionsCustomization.AllowQuickHideColumns = false;
            this.gridView1.OptionsCustomization.AllowSort = false;
            this.gridView1.OptionsNavigation.EnterMoveNextColumn = true;
            this.gridView1.OptionsView.ColumnAutoWidth = false;
            this.gridView1.OptionsView.ColumnHeaderAutoHeight = DevExpress.Utils.DefaultBoolean.True;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            // 
            // colPricesID
            // 
            this.colPricesID.FieldName = "PricesID";
            this.colPricesID.Name = "colPricesID";
            // 
            // colTableName
            // 
            this.colTableName.FieldName = "TableName";
            this.colTableName.Name = "colTableName";
            // 
            // colLengthClass
            // 
            this.colLengthClass.AppearanceCell.BackColor = System.Drawing.Color.LightCyan;
            this.colLengthClass.AppearanceCell.Options.UseBackColor = true;
            this.colLengthClass.AppearanceCell.Options.UseTextOptions = true;
            this.colLengthClass.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colLengthClass.Caption = "Length";
            this.colLengthClass.FieldName = "LowerLength";
            this.colLengthClass.Name = "colLengthClass";
            this.colLengthClass.OptionsColumn.AllowEdit = false;
            this.colLengthClass.OptionsColumn.AllowFocus = false;
            this.colLengthClass.OptionsColumn.ReadOnly = true;
            this.colLengthClass.Visible = true;
            this.colLengthClass.VisibleIndex = 0;
            this.colLengthClass.Width = 109;
            // 
            // colDatum0
            // 
            this.colDatum0.FieldName = "0";
            this.colDatum0.Name = "colDatum0";
            this.colDatum0.Tag = 0;
            this.colDatum0.UnboundType = DevExpress.Data.UnboundColumnType.Decimal;
            this.colDatum0.Visible = true;
            this.colDatum0.VisibleIndex = 1;
            this.colDatum0.Width = 60;
            // 
            // colDatum1
            // 
            this.colDatum1.FieldName = "1";
            this.colDatum1.Name = "colDatum1";
            this.colDatum1.Tag = 1;
            this.colDatum1.UnboundType = DevExpress.Data.UnboundColumnType.Decimal;
            this.colDatum1.Visible = true;
            this.colDatum1.VisibleIndex = 2;
            this.colDatum1.Width = 60;
            // 
            // colDatum2
            // 
            this.colDatum2.FieldName = "2";
            this.colDatum2.Name = "colDatum2";
            this.colDatum2.Tag = 2;
            this.colDatum2.UnboundType = DevExpress.Data.UnboundColumnType.Decimal;
            this.colDatum2.Visible = true;
            this.colDatum2.VisibleIndex = 3;
            this.colDatum2.Width = 60;
            // 
            // colDatum3
            // 
            this.colDatum3.FieldName = "3";
            this.colDatum3.Name = "colDatum3";
            this.colDatum3.Tag = 3;
            this.colDatum3.UnboundType = DevExpress.Data.UnboundColumnType.Decimal;
            this.colDatum3.Visible = true;
            this.colDatum3.VisibleIndex = 4;
            this.colDatum3.Width = 60;
            // 
            // colDatum4
            // 
            this.colDatum4.FieldName = "4";
            this.colDatum4.Name = "colDatum4";
            this.colDatum4.Tag = 4;
            this.colDatum4.UnboundType = DevExpress.Data.UnboundColumnType.Decimal;
            this.colDatum4.Visible = true;
            this.colDatum4.VisibleIndex = 5;
            this.colDatum4.Width = 60;
            // 
            // colDatum5
            // 
            this.colDatum5.FieldName = "5";
            this.colDatum5.Name = "colDatum5";
            this.colDatum5.Tag = 5;
            this.colDatum5.UnboundType = DevExpress.Data.UnboundColumnType.Decimal;
            this.colDatum5.Visible = true;
            this.colDatum5.VisibleIndex = 6;
            this.colDatum5.Width = 60;
            // 
            // colDatum6
            // 
            this.colDatum6.FieldName = "6";
            this.colDatum6.Name = "colDatum6";
            this.colDatum6.Tag = 6;
            this.colDatum6.UnboundType = DevExpress.Data.UnboundColumnType.Decimal;
            this.colDatum6.Visible = true;
            this.colDatum6.VisibleIndex = 7;
            this.colDatum6.Width = 60;
            // 
            // colDatum7
            // 
            this.colDatum7.FieldName = "7";
            this.colDatum7.Name = "colDatum7";
            this.colDatum7.Tag = 7;
            this.colDatum7.UnboundType = DevExpress.Data.UnboundColumnType.Decimal;
            this.colDatum7.Visible = true;
            this.colDatum7.VisibleIndex = 8;
            this.colDatum7.Width = 60;
            // 
            // colDatum8
            // 
            this.colDatum8.FieldName = "8";
            this.colDatum8.Name = "colDatum8";
            this.colDatum8.Tag = 8;
            this.colDatum8.UnboundType = DevExpress.Data.UnboundColumnType.Decimal;
            this.colDatum8.Visible = true;
            this.colDatum8.VisibleIndex = 9;
            this.colDatum8.Width = 60;
            // 
            // colDatum9
            // 
            this.colDatum9.FieldName = "9";
            this.colDatum9.Name = "colDatum9";
            this.colDatum9.Tag = 9;
            this.colDatum9.UnboundType = DevExpress.Data.UnboundColumnType.Decimal;
            this.colDatum9.Visible = true;
            this.colDatum9.VisibleIndex = 10;
            this.colDatum9.Width = 60;
            // 
            // colDatum10
            // 
            this.colDatum10.FieldName = "10";
            this.colDatum10.Name = "colDatum10";
            this.colDatum10.Tag = 10;
            this.colDatum10.UnboundType = DevExpress.Data.UnboundColumnType.Decimal;
            this.colDatum10.Visible = true;
            this.colDatum10.VisibleIndex = 11;
            this.colDatum10.Width = 60;
            // 
            // colDatum11
            // 
            this.colDatum11.FieldName = "11";
            this.colDatum11.Name = "colDatum11";
            this.colDatum11.Tag = 11;
            this.colDatum11.UnboundType = DevExpress.Data.UnboundColumnType.Decimal;
            this.colDatum11.Visible = true;
            this.colDatum11.VisibleIndex = 12;
            this.colDatum11.Width = 60;
            // 
            // colDatum12
            // 
            this.colDatum12.FieldName = "12";
            this.colDatum12.Name = "colDatum12";
            this.colDatum12.Tag = 12;
            this.colDatum12.UnboundType = DevExpress.Data.UnboundColumnType.Decimal;
            this.colDatum12.Visible = true;
            this.colDatum12.VisibleIndex = 13;
            this.colDatum12.Width = 60;
            // 
            // colDatum13
            // 
            this.colDatum13.FieldName = "13";
            this.colDatum13.Name = "colDatum13";
            this.colDatum13.Tag = 13;
            this.colDatum13.UnboundType = DevExpress.Data.UnboundColumnType.Decimal;
            this.colDatum13.Visible = true;
            this.colDatum13.VisibleIndex = 14;
            this.colDatum13.Width = 60;
            // 
            // colDatum14
            // 
            this.colDatum14.FieldName = "14";
            this.colDatum14.Name = "colDatum14";
            this.colDatum14.Tag = 14;
            this.colDatum14.UnboundType = DevExpress.Data.UnboundColumnType.Decimal;
            this.colDatum14.Visible = true;
            this.colDatum14.VisibleIndex = 15;
            this.colDatum14.Width = 60;
            // 
            // colDatum15
            // 
            this.colDatum15.FieldName = "15";
            this.colDatum15.Name = "colDatum15";
            this.colDatum15.Tag = 15;
            this.colDatum15.UnboundType = DevExpress.Data.UnboundColumnType.Decimal;
            this.colDatum15.Visible = true;
            this.colDatum15.VisibleIndex = 16;
            this.colDatum15.Width = 60;
            // 
            // dxErrorProvider1
            // 
            this.dxErrorProvider1.ContainerControl = this;
            // 
            // PolesFormTable
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1105, 637);
            this.Controls.Add(this.gridControl1);
            this.Controls.Add(this.pnlUpperDiams);
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "PolesFormTable";
            this.Text = "Poles Table";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.PolesForm_FormClosing);
            this.Load += new System.EventHandler(this.PolesForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.panelControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbUnits.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbSpecies_4.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbSpecies_3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbSpecies_2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbSpecies_1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbSpcsSet.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbPrimarytable.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlUpperDiams)).EndInit();
            this.pnlUpperDiams.ResumeLayout(false);
            this.pnlUpperDiams.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.polesBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxErrorProvider1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.Bar bar2;
        private DevExpress.XtraBars.Bar bar3;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarStaticItem barStaticItem2;
        private DevExpress.XtraBars.BarStaticItem barStaticItem3;
        private DevExpress.XtraBars.BarStaticItem barStaticItem4;
        private DevExpress.XtraBars.BarStaticItem barStaticItem5;
        private DevExpress.XtraBars.BarStaticItem barStaticItem6;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.ComboBoxEdit cbPrimarytable;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraBars.BarStaticItem barStaticItemSaveChanges;
        private DevExpress.XtraBars.BarStaticItem barStaticItem1;
        private DevExpress.XtraBars.BarEditItem barEditItem1;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox1;
        private DevExpress.XtraBars.BarEditItem barEditItem2;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox2;
        /// <summary>
        /// Typed to FormsPolePriceTableRecord and set as the grid's data source; BaseLoad receives
        /// it as the form's row source.
        /// </summary>
        private System.Windows.Forms.BindingSource polesBindingSource;
        private DevExpress.XtraBars.BarButtonItem barButtonItem1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem2;
        private DevExpress.XtraBars.BarButtonItem barButtonItem3;
        private DevExpress.XtraBars.BarButtonItem barButtonItem4;
        private DevExpress.XtraBars.BarButtonItem barButtonItem5;
        private DevExpress.XtraBars.BarButtonItem barButtonItem6;
        private DevExpress.XtraBars.BarButtonItem barButtonItem7;
        private DevExpress.XtraBars.BarButtonItem barButtonItem8;
        private DevExpress.XtraBars.BarButtonItem barButtonItem9;
        private DevExpress.XtraBars.BarLargeButtonItem barLargeButtonItem1;
        private DevExpress.XtraBars.Bar bar1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem10;
        private DevExpress.XtraBars.BarButtonItem barButtonItem11;
        private DevExpress.XtraGrid.GridControl gridControl1;
        /// <summary>
        /// Sorting, filtering, grouping and quick-hide are turned off, so the grid keeps row order
        /// and Enter moves to the next column.
        /// </summary>
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Columns.GridColumn colPricesID;
        private DevExpress.XtraGrid.Columns.GridColumn colTableName;
        private DevExpress.XtraGrid.Columns.GridColumn colDatum0;
        private DevExpress.XtraGrid.Columns.GridColumn colDatum1;
        private DevExpress.XtraGrid.Columns.GridColumn colDatum2;
        private DevExpress.XtraGrid.Columns.GridColumn colDatum3;
        private DevExpress.XtraGrid.Columns.GridColumn colDatum4;
        private DevExpress.XtraGrid.Columns.GridColumn colDatum5;
        private DevExpress.XtraGrid.Columns.GridColumn colDatum6;
        private DevExpress.XtraGrid.Columns.GridColumn colDatum7;
        private DevExpress.XtraGrid.Columns.GridColumn colDatum8;
        private DevExpress.XtraGrid.Columns.GridColumn colDatum9;
        private DevExpress.XtraGrid.Columns.GridColumn colDatum10;
        private DevExpress.XtraGrid.Columns.GridColumn colDatum11;
        private DevExpress.XtraGrid.Columns.GridColumn colDatum12;
        private DevExpress.XtraGrid.Columns.GridColumn colDatum13;
        private DevExpress.XtraGrid.Columns.GridColumn colDatum14;
        private DevExpress.XtraGrid.Columns.GridColumn colDatum15;
        /// <summary>
        /// Bound to LowerLength and set read-only, non-editable and non-focusable, so keyboard
        /// navigation skips it and moves across the datum cells only.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn colLengthClass;
        private DevExpress.XtraEditors.LabelControl lcExtends0;
        private DevExpress.XtraEditors.ComboBoxEdit cbSpecies_1;
        private DevExpress.XtraEditors.PanelControl pnlUpperDiams;
        private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider dxErrorProvider1;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.TextBox obC6;
        private System.Windows.Forms.TextBox ibC8;
        private System.Windows.Forms.TextBox obC5;
        private System.Windows.Forms.TextBox ibC7;
        private System.Windows.Forms.TextBox obC4;
        private System.Windows.Forms.TextBox ibC6;
        private System.Windows.Forms.TextBox obH1;
        private System.Windows.Forms.TextBox ibC2;
        private System.Windows.Forms.TextBox obH4;
        private System.Windows.Forms.TextBox ibH3;
        private System.Windows.Forms.TextBox obC3;
        private System.Windows.Forms.TextBox ibC5;
        private System.Windows.Forms.TextBox obH2;
        private System.Windows.Forms.TextBox ibC1;
        private System.Windows.Forms.TextBox obH6;
        private System.Windows.Forms.TextBox ibH4;
        private System.Windows.Forms.TextBox obC2;
        private System.Windows.Forms.TextBox ibC4;
        private System.Windows.Forms.TextBox obH3;
        private System.Windows.Forms.TextBox ibH1;
        private System.Windows.Forms.TextBox obH5;
        private System.Windows.Forms.TextBox ibH5;
        private System.Windows.Forms.TextBox obC1;
        private System.Windows.Forms.TextBox ibC3;
        private System.Windows.Forms.TextBox ibC10;
        private System.Windows.Forms.TextBox ibH2;
        private System.Windows.Forms.TextBox ibC9;
        private System.Windows.Forms.TextBox ibH6;
        private System.Windows.Forms.Label lblTop12;
        private System.Windows.Forms.Label lblTop11;
        private System.Windows.Forms.Label lblTop15;
        private System.Windows.Forms.Label lblTop14;
        private System.Windows.Forms.Label lblTop10;
        private System.Windows.Forms.Label lblTop9;
        private System.Windows.Forms.Label lblTop8;
        private System.Windows.Forms.Label lblTop7;
        private System.Windows.Forms.Label lblTop6;
        private System.Windows.Forms.Label lblTop5;
        private System.Windows.Forms.Label lblTop4;
        private System.Windows.Forms.Label lblTop3;
        private System.Windows.Forms.Label lblTop2;
        private System.Windows.Forms.Label lblTop1;
        private System.Windows.Forms.Label lblTop0;
        /// <summary>
        /// Checked at design time; since rbPrices is the one handed to the base, the base
        /// presumably reads the mode from that button's state.
        /// </summary>
        private System.Windows.Forms.RadioButton rbDibs;
        private System.Windows.Forms.RadioButton rbPrices;
        private System.Windows.Forms.TextBox obC10;
        private System.Windows.Forms.TextBox obC8;
        private System.Windows.Forms.TextBox obC9;
        private System.Windows.Forms.TextBox obC7;
        private System.Windows.Forms.Label lblTop13;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        /// <summary>
        /// Holds the unit name that PolesForm_FormClosing looks up in UnitTypes; initUnits fills it
        /// from Pole_Units during shadowInit.
        /// </summary>
        private DevExpress.XtraEditors.ComboBoxEdit cbUnits;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.ComboBoxEdit cbSpecies_4;
        private DevExpress.XtraEditors.ComboBoxEdit cbSpecies_3;
        private DevExpress.XtraEditors.ComboBoxEdit cbSpecies_2;
        private DevExpress.XtraEditors.ComboBoxEdit cbSpcsSet;
        private DevExpress.XtraEditors.LabelControl labelControl6;
    }
}
