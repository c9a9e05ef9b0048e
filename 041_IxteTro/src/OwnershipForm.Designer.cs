namespace IxteTro
{
    partial class OwnershipForm : EmptyFormsBase
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;


        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
            DevExpress.XtraGrid.GridLevelNode gridLevelNode1 = new DevExpress.XtraGrid.GridLevelNode();
            this.bar1 = new DevExpress.XtraBars.Bar();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.ownershipBindingSource = new System.Windows.Forms.BindingSource();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.Id = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTownship = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRange = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSection = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTract = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colLegalAcres = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colStandAcres = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDelta = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colOwner = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colState = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCounty = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemComboBox3 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.repositoryItemTextEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();

            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ownershipBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).BeginInit();
            this.SuspendLayout();
            // 
            // bar1
            this.bar1.BarName = "AddDelete";
            this.bar1.DockCol = 0;
            this.bar1.DockRow = 1;
            this.bar1.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bar1.OptionsBar.AllowQuickCustomization = false;
            this.bar1.OptionsBar.UseWholeRow = true;
            this.bar1.Text = "AddDelete";
            // 
            // gridControl1
            // 
            this.gridControl1.DataSource = this.ownershipBindingSource;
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
            this.gridControl1.Size = new System.Drawing.Size(1011, 492);
            this.gridControl1.TabIndex = 10;
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            // 
            // bindingSource
            this.ownershipBindingSource.DataSource = typeof(DTOs.FormsOwnershipRecord);
            // 
            // view
            // 
            this.gridView1.Appearance.HeaderPanel.Options.UseTextOptions = true;
            this.gridView1.Appearance.HeaderPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridView1.Appearance.HeaderPanel.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.Id,
            this.colTownship,
            this.colRange,
            this.colSection,
            this.colTract,
            this.colLegalAcres,
            this.colStandAcres,
            this.colDelta,
            this.colOwner,
            this.colState,
            this.colCounty});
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
            this.gridView1.ColumnPanelRowHeight = 40;
            this.gridView1.CustomUnboundColumnData += new DevExpress.XtraGrid.Views.Base.CustomColumnDataEventHandler(gridView1_CustomUnboundColumnData);
            this.gridView1.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(gridView1_CellValueChanged);
            this.gridView1.KeyDown += new System.Windows.Forms.KeyEventHandler(gridView1_KeyDown);

 
            this.Id.AppearanceHeader.Options.UseTextOptions = true;
            this.Id.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.Id.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Bottom;
            this.Id.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.Id.FieldName = "Id";
            this.Id.Name = "Id";
            // 
            // colTownship
            // 
            this.colTownship.Caption = "Twn";
            this.colTownship.FieldName = "ownership.Township";
            this.colTownship.Name = "colTownship";
            this.colTownship.OptionsColumn.AllowEdit = false;
            this.colTownship.OptionsColumn.AllowFocus = false;
            this.colTownship.OptionsColumn.ReadOnly = true;
            this.colTownship.Visible = true;
            this.colTownship.VisibleIndex = 0;
            this.colTownship.Width = 50;
            // 
            // colRange
            // 
            this.colRange.Caption = "Rge";
            this.colRange.FieldName = "ownership.Range";
            this.colRange.Name = "colRange";
            this.colRange.OptionsColumn.AllowEdit = false;
            this.colRange.OptionsColumn.AllowFocus = false;
            this.colRange.OptionsColumn.ReadOnly = true;
            this.colRange.Visible = true;
            this.colRange.VisibleIndex = 1;
            this.colRange.Width = 50;
            // 
            // colSection
            // 
            this.colSection.Caption = "Sec";
            this.colSection.FieldName = "ownership.Section";
            this.colSection.Name = "colSection";
            this.colSection.OptionsColumn.AllowEdit = false;
            this.colSection.OptionsColumn.AllowFocus = false;
            this.colSection.OptionsColumn.ReadOnly = true;
            this.colSection.Visible = true;
            this.colSection.VisibleIndex = 2;
            this.colSection.Width = 50;
            // 
            // colTract
            // 
            this.colTract.Caption = "Tract";
            this.colTract.FieldName = "ownership.Tract";
            this.colTract.Name = "colTract";
            this.colTract.OptionsColumn.AllowEdit = false;
            this.colTract.OptionsColumn.AllowFocus = false;
            this.colTract.OptionsColumn.ReadOnly = true;
            this.colTract.Visible = true;
            this.colTract.VisibleIndex = 5;
            this.colTract.Width = 120;
            // 
            // colLegalAcres
            // 
            this.colLegalAcres.Caption = "Legal Acres";
            this.colLegalAcres.DisplayFormat.FormatString = "{0:0.00}";
            this.colLegalAcres.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colLegalAcres.FieldName = "ubLegalAcres";
            this.colLegalAcres.Name = "colLegalAcres";
            this.colLegalAcres.UnboundType = DevExpress.Data.UnboundColumnType.Decimal;
            this.colLegalAcres.Visible = true;
            this.colLegalAcres.VisibleIndex = 6;
            // 
            // colStandAcres
            // 
            this.colStandAcres.Caption = "Sum Stand Acres";
            this.colStandAcres.DisplayFormat.FormatString = "{0:0.00}";
            this.colStandAcres.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colStandAcres.FieldName = "StandAcres";
            this.colStandAcres.Name = "colStandAcres";
            this.colStandAcres.OptionsColumn.AllowEdit = false;
            this.colStandAcres.OptionsColumn.AllowFocus = false;
            this.colStandAcres.OptionsColumn.ReadOnly = true;
            this.colStandAcres.Visible = true;
            this.colStandAcres.VisibleIndex = 7;
            // 
            // colDelta
            // 
            this.colDelta.Caption = "ZM/ZP";
            this.colDelta.DisplayFormat.FormatString = "{0:0.00}";
            this.colDelta.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colDelta.FieldName = "ubDelta";
            this.colDelta.Name = "colDelta";
            this.colDelta.UnboundType = DevExpress.Data.UnboundColumnType.Decimal;
            this.colDelta.Visible = true;
            this.colDelta.VisibleIndex = 8;
            // 
            // colOwner
            // 
            this.colOwner.Caption = "Owner";
            this.colOwner.FieldName = "ownership.Owner";
            this.colOwner.Name = "colOwner";
            this.colOwner.Visible = true;
            this.colOwner.VisibleIndex = 9;
            this.colOwner.Width = 120;
            // 
            // colState
            // 
            this.colState.Caption = "State";
            this.colState.FieldName = "State";
            this.colState.Name = "colState";
            this.colState.OptionsColumn.AllowEdit = false;
            this.colState.OptionsColumn.AllowFocus = false;
            this.colState.OptionsColumn.ReadOnly = true;
            this.colState.Visible = true;
            this.colState.VisibleIndex = 3;
            this.colState.Width = 40;
            // 
            // colCounty
            // 
            this.colCounty.Caption = "County";
            this.colCounty.FieldName = "County";
            this.colCounty.Name = "colCounty";
            this.colCounty.OptionsColumn.AllowEdit = false;
            this.colCounty.OptionsColumn.AllowFocus = false;
            this.colCounty.OptionsColumn.ReadOnly = true;
            this.colCounty.Visible = true;
            this.colCounty.VisibleIndex = 4;
            this.colCounty.Width = 120;
            // 
            // repositoryItemComboBox3
            // 
            this.repositoryItemComboBox3.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemComboBox3.Items.AddRange(new object[] {
            "CCF",
            "MBF"});
            this.repositoryItemComboBox3.Name = "repositoryItemComboBox3";
            this.repositoryItemComboBox3.AutoHeight = false;

            // 
            // repositoryItemTextEdit1
            // 
            this.repositoryItemTextEdit1.AutoHeight = false;
            this.repositoryItemTextEdit1.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.repositoryItemTextEdit1.Name = "repositoryItemTextEdit1";

            // 
            // OwnershipForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1011, 492);
            this.Controls.Add(this.gridControl1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OwnershipForm";
            this.Text = "Ownership Master";
            this.Load += new System.EventHandler(this.OwnershipForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ownershipBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraGrid.GridControl gridControl1;
        private System.Windows.Forms.BindingSource ownershipBindingSource;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox3;
        private DevExpress.XtraBars.Bar bar1;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit1;
        private DevExpress.XtraGrid.Columns.GridColumn Id;
        private DevExpress.XtraGrid.Columns.GridColumn colTownship;
        private DevExpress.XtraGrid.Columns.GridColumn colRange;
        private DevExpress.XtraGrid.Columns.GridColumn colSection;
        private DevExpress.XtraGrid.Columns.GridColumn colTract;
        private DevExpress.XtraGrid.Columns.GridColumn colLegalAcres;
        private DevExpress.XtraGrid.Columns.GridColumn colStandAcres;
        private DevExpress.XtraGrid.Columns.GridColumn colOwner;
        private DevExpress.XtraGrid.Columns.GridColumn colState;
        private DevExpress.XtraGrid.Columns.GridColumn colCounty;
        private DevExpress.XtraGrid.Columns.GridColumn colDelta;
    }
}
