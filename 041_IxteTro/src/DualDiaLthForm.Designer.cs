namespace IxteTro
{
    partial class DualDiaLthForm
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
            components = new System.ComponentModel.Container();
            barManager1 = new DevExpress.XtraBars.BarManager(components);
            bar2 = new DevExpress.XtraBars.Bar();
            barButtonItem6 = new DevExpress.XtraBars.BarButtonItem();
            barBtnItem_SaveToNew = new DevExpress.XtraBars.BarButtonItem();
            barBtnItem_Delete = new DevExpress.XtraBars.BarButtonItem();
            barBtnItem_SetAsDefault = new DevExpress.XtraBars.BarButtonItem();
            barLargeButtonItem1 = new DevExpress.XtraBars.BarLargeButtonItem();
            bar3 = new DevExpress.XtraBars.Bar();
            barStaticItem6 = new DevExpress.XtraBars.BarStaticItem();
            bar1 = new DevExpress.XtraBars.Bar();
            barButtonItem10 = new DevExpress.XtraBars.BarButtonItem();
            barButtonItem11 = new DevExpress.XtraBars.BarButtonItem();
            barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            barStaticItemSaveChanges = new DevExpress.XtraBars.BarStaticItem();
            barStaticItem1 = new DevExpress.XtraBars.BarStaticItem();
            barStaticItem2 = new DevExpress.XtraBars.BarStaticItem();
            barStaticItem3 = new DevExpress.XtraBars.BarStaticItem();
            barStaticItem4 = new DevExpress.XtraBars.BarStaticItem();
            barStaticItem5 = new DevExpress.XtraBars.BarStaticItem();
            barEditItem1 = new DevExpress.XtraBars.BarEditItem();
            repositoryItemComboBox1 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            barEditItem2 = new DevExpress.XtraBars.BarEditItem();
            repositoryItemComboBox2 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            barButtonItem1 = new DevExpress.XtraBars.BarButtonItem();
            barButtonItem2 = new DevExpress.XtraBars.BarButtonItem();
            barButtonItem3 = new DevExpress.XtraBars.BarButtonItem();
            barButtonItem4 = new DevExpress.XtraBars.BarButtonItem();
            barButtonItem5 = new DevExpress.XtraBars.BarButtonItem();
            panelControl1 = new DevExpress.XtraEditors.PanelControl();
            labelControl2 = new DevExpress.XtraEditors.LabelControl();
            comboBoxEditTableName = new DevExpress.XtraEditors.ComboBoxEdit();
            lblTablename = new DevExpress.XtraEditors.LabelControl();
            gcLogDiameters = new DevExpress.XtraGrid.GridControl();
            logDiametersBindingSource = new System.Windows.Forms.BindingSource(components);
            gvLogDiameters = new DevExpress.XtraGrid.Views.Grid.GridView();
            Id = new DevExpress.XtraGrid.Columns.GridColumn();
            colLowerDiameter = new DevExpress.XtraGrid.Columns.GridColumn();
            colUpperDiameter = new DevExpress.XtraGrid.Columns.GridColumn();
            repositoryItemComboBox3 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            repositoryItemTextEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            logLengthsBindingSource = new System.Windows.Forms.BindingSource(components);
            pnlLogDiameters = new System.Windows.Forms.Panel();
            pnlLogLengths = new System.Windows.Forms.Panel();
            gcLogLengths = new DevExpress.XtraGrid.GridControl();
            gvLogLengths = new DevExpress.XtraGrid.Views.Grid.GridView();
            gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            repositoryItemComboBox4 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            repositoryItemTextEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            panelControl2 = new DevExpress.XtraEditors.PanelControl();
            labelControl1 = new DevExpress.XtraEditors.LabelControl();
            pnlMain = new System.Windows.Forms.Panel();
            panel1 = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)barManager1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemComboBox1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemComboBox2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)panelControl1).BeginInit();
            panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)comboBoxEditTableName.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gcLogDiameters).BeginInit();
            ((System.ComponentModel.ISupportInitialize)logDiametersBindingSource).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gvLogDiameters).BeginInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemComboBox3).BeginInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemTextEdit1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)logLengthsBindingSource).BeginInit();
            pnlLogDiameters.SuspendLayout();
            pnlLogLengths.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)gcLogLengths).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gvLogLengths).BeginInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemComboBox4).BeginInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemTextEdit2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)panelControl2).BeginInit();
            panelControl2.SuspendLayout();
            pnlMain.SuspendLayout();
            panel1.SuspendLayout();
            SuspendLayout();
            // 
            // barManager1
            // 
            barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] { bar2, bar3, bar1 });
            barManager1.DockControls.Add(barDockControlTop);
            barManager1.DockControls.Add(barDockControlBottom);
            barManager1.DockControls.Add(barDockControlLeft);
            barManager1.DockControls.Add(barDockControlRight);
            barManager1.Form = this;
            barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] { barStaticItemSaveChanges, barStaticItem1, barStaticItem2, barStaticItem3, barStaticItem4, barStaticItem5, barEditItem1, barEditItem2, barStaticItem6, barButtonItem1, barButtonItem2, barButtonItem3, barButtonItem4, barButtonItem5, barButtonItem6, barBtnItem_SaveToNew, barBtnItem_Delete, barBtnItem_SetAsDefault, barLargeButtonItem1, barButtonItem10, barButtonItem11 });
            barManager1.MainMenu = bar2;
            barManager1.MaxItemId = 32;
            barManager1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] { repositoryItemComboBox1, repositoryItemComboBox2 });
            barManager1.StatusBar = bar3;
            // 
            // bar2
            // 
            bar2.BarName = "Main menu";
            bar2.DockCol = 0;
            bar2.DockRow = 0;
            bar2.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            bar2.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] { new DevExpress.XtraBars.LinkPersistInfo(barButtonItem6), new DevExpress.XtraBars.LinkPersistInfo(barBtnItem_SaveToNew, true), new DevExpress.XtraBars.LinkPersistInfo(barBtnItem_Delete, true), new DevExpress.XtraBars.LinkPersistInfo(barBtnItem_SetAsDefault, true), new DevExpress.XtraBars.LinkPersistInfo(barLargeButtonItem1) });
            bar2.OptionsBar.MultiLine = true;
            bar2.OptionsBar.UseWholeRow = true;
            bar2.Text = "Main menu";
            // 
            // barButtonItem6
            // 
            barButtonItem6.Caption = "Save";
            barButtonItem6.Id = 15;
            barButtonItem6.Name = "barButtonItem6";
            // 
            // barBtnItem_SaveToNew
            // 
            barBtnItem_SaveToNew.Caption = "Save To New Table";
            barBtnItem_SaveToNew.Id = 16;
            barBtnItem_SaveToNew.Name = "barBtnItem_SaveToNew";
            // 
            // barBtnItem_Delete
            // 
            barBtnItem_Delete.Caption = "Delete Table";
            barBtnItem_Delete.Id = 17;
            barBtnItem_Delete.Name = "barBtnItem_Delete";
            // 
            // barBtnItem_SetAsDefault
            // 
            barBtnItem_SetAsDefault.Caption = "Set as Default";
            barBtnItem_SetAsDefault.Id = 18;
            barBtnItem_SetAsDefault.Name = "barBtnItem_SetAsDefault";
            // 
            // barLargeButtonItem1
            // 
            barLargeButtonItem1.Caption = "Print";
            barLargeButtonItem1.Id = 29;
            barLargeButtonItem1.Name = "barLargeButtonItem1";
            // 
            // bar3
            // 
            bar3.BarName = "Status bar";
            bar3.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Bottom;
            bar3.DockCol = 0;
            bar3.DockRow = 0;
            bar3.DockStyle = DevExpress.XtraBars.BarDockStyle.Bottom;
            bar3.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] { new DevExpress.XtraBars.LinkPersistInfo(barStaticItem6) });
            bar3.OptionsBar.AllowQuickCustomization = false;
            bar3.OptionsBar.DrawDragBorder = false;
            bar3.OptionsBar.UseWholeRow = true;
            bar3.Text = "Status bar";
            // 
            // barStaticItem6
            // 
            barStaticItem6.Caption = "barStaticItem6";
            barStaticItem6.Id = 9;
            barStaticItem6.Name = "barStaticItem6";
            // 
            // bar1
            // 
            bar1.BarName = "AddDelete";
            bar1.DockCol = 0;
            bar1.DockRow = 1;
            bar1.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            bar1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] { new DevExpress.XtraBars.LinkPersistInfo(barButtonItem10), new DevExpress.XtraBars.LinkPersistInfo(barButtonItem11, true) });
            bar1.OptionsBar.AllowQuickCustomization = false;
            bar1.OptionsBar.UseWholeRow = true;
            bar1.Text = "AddDelete";
            // 
            // barButtonItem10
            // 
            barButtonItem10.Caption = "Add Row";
            barButtonItem10.Id = 30;
            barButtonItem10.Name = "barButtonItem10";
            // 
            // barButtonItem11
            // 
            barButtonItem11.Caption = "Delete Row(s)";
            barButtonItem11.Id = 31;
            barButtonItem11.Name = "barButtonItem11";
            // 
            // barDockControlTop
            // 
            barDockControlTop.CausesValidation = false;
            barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            barDockControlTop.Location = new System.Drawing.Point(0, 0);
            barDockControlTop.Manager = barManager1;
            barDockControlTop.Size = new System.Drawing.Size(742, 47);
            // 
            // barDockControlBottom
            // 
            barDockControlBottom.CausesValidation = false;
            barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            barDockControlBottom.Location = new System.Drawing.Point(0, 548);
            barDockControlBottom.Manager = barManager1;
            barDockControlBottom.Size = new System.Drawing.Size(742, 25);
            // 
            // barDockControlLeft
            // 
            barDockControlLeft.CausesValidation = false;
            barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            barDockControlLeft.Location = new System.Drawing.Point(0, 47);
            barDockControlLeft.Manager = barManager1;
            barDockControlLeft.Size = new System.Drawing.Size(0, 501);
            // 
            // barDockControlRight
            // 
            barDockControlRight.CausesValidation = false;
            barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            barDockControlRight.Location = new System.Drawing.Point(742, 47);
            barDockControlRight.Manager = barManager1;
            barDockControlRight.Size = new System.Drawing.Size(0, 501);
            // 
            // barStaticItemSaveChanges
            // 
            barStaticItemSaveChanges.Caption = "Save Changes";
            barStaticItemSaveChanges.Id = 1;
            barStaticItemSaveChanges.Name = "barStaticItemSaveChanges";
            // 
            // barStaticItem1
            // 
            barStaticItem1.Id = 19;
            barStaticItem1.Name = "barStaticItem1";
            // 
            // barStaticItem2
            // 
            barStaticItem2.Id = 20;
            barStaticItem2.Name = "barStaticItem2";
            // 
            // barStaticItem3
            // 
            barStaticItem3.Id = 21;
            barStaticItem3.Name = "barStaticItem3";
            // 
            // barStaticItem4
            // 
            barStaticItem4.Id = 22;
            barStaticItem4.Name = "barStaticItem4";
            // 
            // barStaticItem5
            // 
            barStaticItem5.Id = 23;
            barStaticItem5.Name = "barStaticItem5";
            // 
            // barEditItem1
            // 
            barEditItem1.Caption = "barEditItem1";
            barEditItem1.Edit = repositoryItemComboBox1;
            barEditItem1.Id = 7;
            barEditItem1.Name = "barEditItem1";
            // 
            // repositoryItemComboBox1
            // 
            repositoryItemComboBox1.AutoHeight = false;
            repositoryItemComboBox1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            repositoryItemComboBox1.Name = "repositoryItemComboBox1";
            // 
            // barEditItem2
            // 
            barEditItem2.Caption = "barEditItem2";
            barEditItem2.Edit = repositoryItemComboBox2;
            barEditItem2.Id = 8;
            barEditItem2.Name = "barEditItem2";
            // 
            // repositoryItemComboBox2
            // 
            repositoryItemComboBox2.AutoHeight = false;
            repositoryItemComboBox2.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            repositoryItemComboBox2.Name = "repositoryItemComboBox2";
            // 
            // barButtonItem1
            // 
            barButtonItem1.Id = 24;
            barButtonItem1.Name = "barButtonItem1";
            // 
            // barButtonItem2
            // 
            barButtonItem2.Id = 25;
            barButtonItem2.Name = "barButtonItem2";
            // 
            // barButtonItem3
            // 
            barButtonItem3.Id = 26;
            barButtonItem3.Name = "barButtonItem3";
            // 
            // barButtonItem4
            // 
            barButtonItem4.Id = 27;
            barButtonItem4.Name = "barButtonItem4";
            // 
            // barButtonItem5
            // 
            barButtonItem5.Id = 28;
            barButtonItem5.Name = "barButtonItem5";
            // 
            // panelControl1
            // 
            panelControl1.Appearance.BackColor = System.Drawing.Color.FromArgb(192, 255, 192);
            panelControl1.Appearance.BorderColor = System.Drawing.Color.FromArgb(192, 255, 192);
            panelControl1.Appearance.Options.UseBackColor = true;
            panelControl1.Appearance.Options.UseBorderColor = true;
            panelControl1.Controls.Add(labelControl2);
            panelControl1.Dock = System.Windows.Forms.DockStyle.Top;
            panelControl1.Location = new System.Drawing.Point(0, 0);
            panelControl1.Name = "panelControl1";
            panelControl1.Size = new System.Drawing.Size(301, 55);
            panelControl1.TabIndex = 4;
            // 
            // labelControl2
            // 
            labelControl2.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            labelControl2.Location = new System.Drawing.Point(39, 22);
            labelControl2.Name = "labelControl2";
            labelControl2.Size = new System.Drawing.Size(197, 13);
            labelControl2.TabIndex = 18;
            labelControl2.Text = "LogSort and SpeciesSortGrade Diameters";
            // 
            // comboBoxEditTableName
            // 
            comboBoxEditTableName.Location = new System.Drawing.Point(78, 8);
            comboBoxEditTableName.MenuManager = barManager1;
            comboBoxEditTableName.Name = "comboBoxEditTableName";
            comboBoxEditTableName.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            comboBoxEditTableName.Size = new System.Drawing.Size(209, 20);
            comboBoxEditTableName.TabIndex = 1;
            // 
            // lblTablename
            // 
            lblTablename.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            lblTablename.Location = new System.Drawing.Point(12, 12);
            lblTablename.Name = "lblTablename";
            lblTablename.Size = new System.Drawing.Size(60, 13);
            lblTablename.TabIndex = 0;
            lblTablename.Text = "Table Name:";
            // 
            // gcLogDiameters
            // 
            gcLogDiameters.DataSource = logDiametersBindingSource;
            gcLogDiameters.Dock = System.Windows.Forms.DockStyle.Fill;
            gcLogDiameters.Location = new System.Drawing.Point(0, 55);
            gcLogDiameters.MainView = gvLogDiameters;
            gcLogDiameters.MenuManager = barManager1;
            gcLogDiameters.Name = "gcLogDiameters";
            gcLogDiameters.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] { repositoryItemComboBox3, repositoryItemTextEdit1 });
            gcLogDiameters.Size = new System.Drawing.Size(301, 406);
            gcLogDiameters.TabIndex = 10;
            gcLogDiameters.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gvLogDiameters });
            // 
            // logDiametersBindingSource
            // 
            logDiametersBindingSource.DataSource = typeof(Db_Two2.ClassesLogDia);
            // 
            // gvLogDiameters
            // 
            gvLogDiameters.Appearance.HeaderPanel.BackColor = System.Drawing.Color.FromArgb(192, 255, 192);
            gvLogDiameters.Appearance.HeaderPanel.BorderColor = System.Drawing.Color.FromArgb(192, 255, 192);
            gvLogDiameters.Appearance.HeaderPanel.Options.UseBackColor = true;
            gvLogDiameters.Appearance.HeaderPanel.Options.UseBorderColor = true;
            gvLogDiameters.ColumnPanelRowHeight = 60;
            gvLogDiameters.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { Id, colLowerDiameter, colUpperDiameter });
            gvLogDiameters.GridControl = gcLogDiameters;
            gvLogDiameters.Name = "gvLogDiameters";
            gvLogDiameters.OptionsCustomization.AllowFilter = false;
            gvLogDiameters.OptionsCustomization.AllowGroup = false;
            gvLogDiameters.OptionsCustomization.AllowQuickHideColumns = false;
            gvLogDiameters.OptionsCustomization.AllowSort = false;
            gvLogDiameters.OptionsNavigation.EnterMoveNextColumn = true;
            gvLogDiameters.OptionsSelection.MultiSelect = true;
            gvLogDiameters.OptionsView.ShowGroupPanel = false;
            // 
            // Id
            // 
            Id.AppearanceHeader.Options.UseTextOptions = true;
            Id.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            Id.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            Id.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            Id.FieldName = "Id";
            Id.Name = "Id";
            // 
            // colLowerDiameter
            // 
            colLowerDiameter.AppearanceHeader.BackColor = System.Drawing.Color.FromArgb(192, 255, 192);
            colLowerDiameter.AppearanceHeader.Options.UseBackColor = true;
            colLowerDiameter.AppearanceHeader.Options.UseTextOptions = true;
            colLowerDiameter.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            colLowerDiameter.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            colLowerDiameter.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            colLowerDiameter.Caption = "Min Diameter (In)";
            colLowerDiameter.DisplayFormat.FormatString = "{0:#}";
            colLowerDiameter.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            colLowerDiameter.FieldName = "Lower";
            colLowerDiameter.Name = "colLowerDiameter";
            colLowerDiameter.Visible = true;
            colLowerDiameter.VisibleIndex = 0;
            colLowerDiameter.Width = 50;
            // 
            // colUpperDiameter
            // 
            colUpperDiameter.AppearanceHeader.BackColor = System.Drawing.Color.FromArgb(192, 255, 192);
            colUpperDiameter.AppearanceHeader.Options.UseBackColor = true;
            colUpperDiameter.AppearanceHeader.Options.UseTextOptions = true;
            colUpperDiameter.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            colUpperDiameter.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            colUpperDiameter.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            colUpperDiameter.Caption = "Max Diameter (In)";
            colUpperDiameter.DisplayFormat.FormatString = "{0:#}";
            colUpperDiameter.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            colUpperDiameter.FieldName = "Upper";
            colUpperDiameter.Name = "colUpperDiameter";
            colUpperDiameter.Visible = true;
            colUpperDiameter.VisibleIndex = 1;
            colUpperDiameter.Width = 50;
            // 
            // repositoryItemComboBox3
            // 
            repositoryItemComboBox3.AutoHeight = false;
            repositoryItemComboBox3.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            repositoryItemComboBox3.Items.AddRange(new object[] { "CCF", "MBF" });
            repositoryItemComboBox3.Name = "repositoryItemComboBox3";
            // 
            // repositoryItemTextEdit1
            // 
            repositoryItemTextEdit1.AutoHeight = false;
            repositoryItemTextEdit1.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            repositoryItemTextEdit1.Name = "repositoryItemTextEdit1";
            // 
            // logLengthsBindingSource
            // 
            logLengthsBindingSource.DataSource = typeof(Db_Two2.ClassesLogDia);
            // 
            // pnlLogDiameters
            // 
            pnlLogDiameters.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            pnlLogDiameters.Controls.Add(gcLogDiameters);
            pnlLogDiameters.Controls.Add(panelControl1);
            pnlLogDiameters.Dock = System.Windows.Forms.DockStyle.Left;
            pnlLogDiameters.Location = new System.Drawing.Point(0, 36);
            pnlLogDiameters.Name = "pnlLogDiameters";
            pnlLogDiameters.Size = new System.Drawing.Size(305, 465);
            pnlLogDiameters.TabIndex = 15;
            // 
            // pnlLogLengths
            // 
            pnlLogLengths.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            pnlLogLengths.Controls.Add(gcLogLengths);
            pnlLogLengths.Controls.Add(panelControl2);
            pnlLogLengths.Dock = System.Windows.Forms.DockStyle.Left;
            pnlLogLengths.Location = new System.Drawing.Point(305, 36);
            pnlLogLengths.Name = "pnlLogLengths";
            pnlLogLengths.Size = new System.Drawing.Size(305, 465);
            pnlLogLengths.TabIndex = 16;
            // 
            // gcLogLengths
            // 
            gcLogLengths.DataSource = logLengthsBindingSource;
            gcLogLengths.Dock = System.Windows.Forms.DockStyle.Fill;
            gcLogLengths.Location = new System.Drawing.Point(0, 55);
            gcLogLengths.MainView = gvLogLengths;
            gcLogLengths.MenuManager = barManager1;
            gcLogLengths.Name = "gcLogLengths";
            gcLogLengths.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] { repositoryItemComboBox4, repositoryItemTextEdit2 });
            gcLogLengths.Size = new System.Drawing.Size(301, 406);
            gcLogLengths.TabIndex = 10;
            gcLogLengths.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gvLogLengths });
            // 
            // gvLogLengths
            // 
            gvLogLengths.ColumnPanelRowHeight = 60;
            gvLogLengths.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { gridColumn1, gridColumn2, gridColumn3 });
            gvLogLengths.GridControl = gcLogLengths;
            gvLogLengths.Name = "gvLogLengths";
            gvLogLengths.OptionsCustomization.AllowFilter = false;
            gvLogLengths.OptionsCustomization.AllowGroup = false;
            gvLogLengths.OptionsCustomization.AllowQuickHideColumns = false;
            gvLogLengths.OptionsCustomization.AllowSort = false;
            gvLogLengths.OptionsNavigation.EnterMoveNextColumn = true;
            gvLogLengths.OptionsSelection.MultiSelect = true;
            gvLogLengths.OptionsView.ShowGroupPanel = false;
            // 
            // gridColumn1
            // 
            gridColumn1.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn1.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn1.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            gridColumn1.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            gridColumn1.FieldName = "Id";
            gridColumn1.Name = "gridColumn1";
            // 
            // gridColumn2
            // 
            gridColumn2.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn2.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn2.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            gridColumn2.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            gridColumn2.Caption = "Min Length (Ft)";
            gridColumn2.DisplayFormat.FormatString = "{0:#}";
            gridColumn2.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            gridColumn2.FieldName = "Lower";
            gridColumn2.Name = "gridColumn2";
            gridColumn2.Visible = true;
            gridColumn2.VisibleIndex = 0;
            gridColumn2.Width = 50;
            // 
            // gridColumn3
            // 
            gridColumn3.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn3.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn3.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            gridColumn3.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            gridColumn3.Caption = "Max Length (Ft)";
            gridColumn3.DisplayFormat.FormatString = "{0:#}";
            gridColumn3.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            gridColumn3.FieldName = "Upper";
            gridColumn3.Name = "gridColumn3";
            gridColumn3.Visible = true;
            gridColumn3.VisibleIndex = 1;
            gridColumn3.Width = 50;
            // 
            // repositoryItemComboBox4
            // 
            repositoryItemComboBox4.AutoHeight = false;
            repositoryItemComboBox4.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            repositoryItemComboBox4.Items.AddRange(new object[] { "CCF", "MBF" });
            repositoryItemComboBox4.Name = "repositoryItemComboBox4";
            // 
            // repositoryItemTextEdit2
            // 
            repositoryItemTextEdit2.AutoHeight = false;
            repositoryItemTextEdit2.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            repositoryItemTextEdit2.Name = "repositoryItemTextEdit2";
            // 
            // panelControl2
            // 
            panelControl2.Controls.Add(labelControl1);
            panelControl2.Dock = System.Windows.Forms.DockStyle.Top;
            panelControl2.Location = new System.Drawing.Point(0, 0);
            panelControl2.Name = "panelControl2";
            panelControl2.Size = new System.Drawing.Size(301, 55);
            panelControl2.TabIndex = 4;
            // 
            // labelControl1
            // 
            labelControl1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            labelControl1.Location = new System.Drawing.Point(59, 24);
            labelControl1.Name = "labelControl1";
            labelControl1.Size = new System.Drawing.Size(187, 13);
            labelControl1.TabIndex = 0;
            labelControl1.Text = "LogSort and SpeciesSortGrade Lengths";
            // 
            // pnlMain
            // 
            pnlMain.Controls.Add(pnlLogLengths);
            pnlMain.Controls.Add(pnlLogDiameters);
            pnlMain.Controls.Add(panel1);
            pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            pnlMain.Location = new System.Drawing.Point(0, 47);
            pnlMain.Name = "pnlMain";
            pnlMain.Size = new System.Drawing.Size(742, 501);
            pnlMain.TabIndex = 21;
            // 
            // panel1
            // 
            panel1.Controls.Add(comboBoxEditTableName);
            panel1.Controls.Add(lblTablename);
            panel1.Dock = System.Windows.Forms.DockStyle.Top;
            panel1.Location = new System.Drawing.Point(0, 0);
            panel1.Name = "panel1";
            panel1.Size = new System.Drawing.Size(742, 36);
            panel1.TabIndex = 17;
            // 
            // DualDiaLthForm
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(742, 573);
            Controls.Add(pnlMain);
            Controls.Add(barDockControlLeft);
            Controls.Add(barDockControlRight);
            Controls.Add(barDockControlBottom);
            Controls.Add(barDockControlTop);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "DualDiaLthForm";
            Text = "Lengths & Diameters Tables";
            FormClosing += LogDiameter_FormClosing;
            Load += LogDiameterForm_Load;
            ((System.ComponentModel.ISupportInitialize)barManager1).EndInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemComboBox1).EndInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemComboBox2).EndInit();
            ((System.ComponentModel.ISupportInitialize)panelControl1).EndInit();
            panelControl1.ResumeLayout(false);
            panelControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)comboBoxEditTableName.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)gcLogDiameters).EndInit();
            ((System.ComponentModel.ISupportInitialize)logDiametersBindingSource).EndInit();
            ((System.ComponentModel.ISupportInitialize)gvLogDiameters).EndInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemComboBox3).EndInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemTextEdit1).EndInit();
            ((System.ComponentModel.ISupportInitialize)logLengthsBindingSource).EndInit();
            pnlLogDiameters.ResumeLayout(false);
            pnlLogLengths.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)gcLogLengths).EndInit();
            ((System.ComponentModel.ISupportInitialize)gvLogLengths).EndInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemComboBox4).EndInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemTextEdit2).EndInit();
            ((System.ComponentModel.ISupportInitialize)panelControl2).EndInit();
            panelControl2.ResumeLayout(false);
            panelControl2.PerformLayout();
            pnlMain.ResumeLayout(false);
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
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
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditTableName;
        private DevExpress.XtraEditors.LabelControl lblTablename;
        private DevExpress.XtraBars.BarStaticItem barStaticItemSaveChanges;
        private DevExpress.XtraBars.BarStaticItem barStaticItem1;
        private DevExpress.XtraBars.BarEditItem barEditItem1;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox1;
        private DevExpress.XtraBars.BarEditItem barEditItem2;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox2;
        private DevExpress.XtraBars.BarButtonItem barButtonItem1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem2;
        private DevExpress.XtraBars.BarButtonItem barButtonItem3;
        private DevExpress.XtraBars.BarButtonItem barButtonItem4;
        private DevExpress.XtraBars.BarButtonItem barButtonItem5;
        private DevExpress.XtraBars.BarButtonItem barButtonItem6;
        private DevExpress.XtraBars.BarButtonItem barBtnItem_SaveToNew;
        private DevExpress.XtraBars.BarButtonItem barBtnItem_Delete;
        private DevExpress.XtraBars.BarButtonItem barBtnItem_SetAsDefault;
        private DevExpress.XtraBars.BarLargeButtonItem barLargeButtonItem1;
        private DevExpress.XtraGrid.GridControl gcLogDiameters;
        private System.Windows.Forms.BindingSource logDiametersBindingSource;
        private System.Windows.Forms.BindingSource logLengthsBindingSource;
        private DevExpress.XtraGrid.Views.Grid.GridView gvLogDiameters;
        private DevExpress.XtraGrid.Columns.GridColumn colLowerDiameter;
        private DevExpress.XtraGrid.Columns.GridColumn colUpperDiameter;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox3;
        private DevExpress.XtraBars.Bar bar1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem10;
        private DevExpress.XtraBars.BarButtonItem barButtonItem11;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit1;
        private DevExpress.XtraGrid.Columns.GridColumn Id;
        private System.Windows.Forms.Panel pnlLogDiameters;
        private System.Windows.Forms.Panel pnlLogLengths;
        private DevExpress.XtraGrid.GridControl gcLogLengths;
        private DevExpress.XtraGrid.Views.Grid.GridView gvLogLengths;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox4;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit2;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private System.Windows.Forms.Panel pnlMain;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private System.Windows.Forms.Panel panel1;
    }
}
