namespace IxteTro
{
    partial class PlotAddForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            this.barButtonItem2 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem3 = new DevExpress.XtraBars.BarButtonItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.panelControl8 = new DevExpress.XtraEditors.PanelControl();
            this.dtPlotDate = new System.Windows.Forms.DateTimePicker();
            this.plotBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.label1 = new System.Windows.Forms.Label();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl50 = new DevExpress.XtraEditors.LabelControl();
            this.tbZcoord = new DevExpress.XtraEditors.TextEdit();
            this.tbYcoord = new DevExpress.XtraEditors.TextEdit();
            this.lblX = new DevExpress.XtraEditors.LabelControl();
            this.tbXcoord = new DevExpress.XtraEditors.TextEdit();
            this.labelControl48 = new DevExpress.XtraEditors.LabelControl();
            this.tbCruisers = new DevExpress.XtraEditors.TextEdit();
            this.labelControl47 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl46 = new DevExpress.XtraEditors.LabelControl();
            this.tbPlot = new DevExpress.XtraEditors.TextEdit();
            this.labelControl53 = new DevExpress.XtraEditors.LabelControl();
            this.lblStand = new DevExpress.XtraEditors.TextEdit();
            this.dxErrorProvider1 = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl8)).BeginInit();
            this.panelControl8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.plotBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbZcoord.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbYcoord.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbXcoord.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbCruisers.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbPlot.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblStand.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxErrorProvider1)).BeginInit();
            this.SuspendLayout();
            // 
            // barManager1
            // 
            this.barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.bar2});
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barButtonItem2,
            this.barButtonItem3});
            this.barManager1.MainMenu = this.bar2;
            this.barManager1.MaxItemId = 3;
            // 
            // bar2
            // 
            this.bar2.BarName = "Main menu";
            this.bar2.DockCol = 0;
            this.bar2.DockRow = 0;
            this.bar2.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bar2.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem2, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem3, true)});
            this.bar2.OptionsBar.AllowQuickCustomization = false;
            this.bar2.OptionsBar.MultiLine = true;
            this.bar2.OptionsBar.UseWholeRow = true;
            this.bar2.Text = "Main menu";
            // 
            // barButtonItem2
            // 
            this.barButtonItem2.Caption = "Save";
            this.barButtonItem2.Id = 1;
            this.barButtonItem2.Name = "barButtonItem2";
            this.barButtonItem2.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem2_ItemClick);
            // 
            // barButtonItem3
            // 
            this.barButtonItem3.Caption = "Cancel";
            this.barButtonItem3.Id = 2;
            this.barButtonItem3.Name = "barButtonItem3";
            this.barButtonItem3.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem3_ItemClick);
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Manager = this.barManager1;
            this.barDockControlTop.Size = new System.Drawing.Size(301, 22);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 305);
            this.barDockControlBottom.Manager = this.barManager1;
            this.barDockControlBottom.Size = new System.Drawing.Size(301, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 22);
            this.barDockControlLeft.Manager = this.barManager1;
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 283);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(301, 22);
            this.barDockControlRight.Manager = this.barManager1;
            this.barDockControlRight.Size = new System.Drawing.Size(0, 283);
            // 
            // panelControl8
            // 
            this.panelControl8.Controls.Add(this.dtPlotDate);
            this.panelControl8.Controls.Add(this.label1);
            this.panelControl8.Controls.Add(this.labelControl1);
            this.panelControl8.Controls.Add(this.labelControl50);
            this.panelControl8.Controls.Add(this.tbZcoord);
            this.panelControl8.Controls.Add(this.tbYcoord);
            this.panelControl8.Controls.Add(this.lblX);
            this.panelControl8.Controls.Add(this.tbXcoord);
            this.panelControl8.Controls.Add(this.labelControl48);
            this.panelControl8.Controls.Add(this.tbCruisers);
            this.panelControl8.Controls.Add(this.labelControl47);
            this.panelControl8.Controls.Add(this.labelControl46);
            this.panelControl8.Controls.Add(this.tbPlot);
            this.panelControl8.Controls.Add(this.labelControl53);
            this.panelControl8.Controls.Add(this.lblStand);
            this.panelControl8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl8.Location = new System.Drawing.Point(0, 22);
            this.panelControl8.Name = "panelControl8";
            this.panelControl8.Size = new System.Drawing.Size(301, 283);
            this.panelControl8.TabIndex = 15;
            // 
            // dtPlotDate
            // 
            this.dtPlotDate.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.plotBindingSource, "PlotDate", true));
            this.dtPlotDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtPlotDate.Location = new System.Drawing.Point(109, 102);
            this.dtPlotDate.Name = "dtPlotDate";
            this.dtPlotDate.Size = new System.Drawing.Size(98, 21);
            this.dtPlotDate.TabIndex = 1;
            // 
            // plotBindingSource
            // 
            this.plotBindingSource.DataSource = typeof(Db_Two2.DataPlotMain);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(43, 238);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(56, 13);
            this.label1.TabIndex = 18;
            this.label1.Text = "* required";
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.labelControl1.Appearance.Options.UseFont = true;
            this.labelControl1.Location = new System.Drawing.Point(54, 205);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(45, 16);
            this.labelControl1.TabIndex = 17;
            this.labelControl1.Text = "Z Coord";
            // 
            // labelControl50
            // 
            this.labelControl50.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.labelControl50.Appearance.Options.UseFont = true;
            this.labelControl50.Location = new System.Drawing.Point(54, 179);
            this.labelControl50.Name = "labelControl50";
            this.labelControl50.Size = new System.Drawing.Size(45, 16);
            this.labelControl50.TabIndex = 17;
            this.labelControl50.Text = "Y Coord";
            // 
            // tbZcoord
            // 
            this.tbZcoord.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.plotBindingSource, "Z", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, null, "N2"));
            this.tbZcoord.EnterMoveNextControl = true;
            this.tbZcoord.Location = new System.Drawing.Point(109, 203);
            this.tbZcoord.Name = "tbZcoord";
            this.tbZcoord.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.tbZcoord.Size = new System.Drawing.Size(57, 20);
            this.tbZcoord.TabIndex = 5;
            this.tbZcoord.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Editor_MouseUp);
            this.tbZcoord.Validating += new System.ComponentModel.CancelEventHandler(this.tb_Validating);
            // 
            // tbYcoord
            // 
            this.tbYcoord.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.plotBindingSource, "Y", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, null, "N2"));
            this.tbYcoord.EnterMoveNextControl = true;
            this.tbYcoord.Location = new System.Drawing.Point(109, 178);
            this.tbYcoord.MenuManager = this.barManager1;
            this.tbYcoord.Name = "tbYcoord";
            this.tbYcoord.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.tbYcoord.Size = new System.Drawing.Size(57, 20);
            this.tbYcoord.TabIndex = 4;
            this.tbYcoord.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Editor_MouseUp);
            this.tbYcoord.Validating += new System.ComponentModel.CancelEventHandler(this.tb_Validating);
            // 
            // lblX
            // 
            this.lblX.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.lblX.Appearance.Options.UseFont = true;
            this.lblX.Location = new System.Drawing.Point(53, 154);
            this.lblX.Name = "lblX";
            this.lblX.Size = new System.Drawing.Size(46, 16);
            this.lblX.TabIndex = 15;
            this.lblX.Text = "X Coord";
            // 
            // tbXcoord
            // 
            this.tbXcoord.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.plotBindingSource, "X", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, null, "N2"));
            this.tbXcoord.EnterMoveNextControl = true;
            this.tbXcoord.Location = new System.Drawing.Point(109, 153);
            this.tbXcoord.MenuManager = this.barManager1;
            this.tbXcoord.Name = "tbXcoord";
            this.tbXcoord.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.tbXcoord.Size = new System.Drawing.Size(57, 20);
            this.tbXcoord.TabIndex = 3;
            this.tbXcoord.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Editor_MouseUp);
            this.tbXcoord.Validating += new System.ComponentModel.CancelEventHandler(this.tb_Validating);
            // 
            // labelControl48
            // 
            this.labelControl48.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.labelControl48.Appearance.Options.UseFont = true;
            this.labelControl48.Location = new System.Drawing.Point(42, 129);
            this.labelControl48.Name = "labelControl48";
            this.labelControl48.Size = new System.Drawing.Size(57, 16);
            this.labelControl48.TabIndex = 13;
            this.labelControl48.Text = "Cruiser(s)";
            // 
            // tbCruisers
            // 
            this.tbCruisers.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.plotBindingSource, "Cruisers", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.tbCruisers.EnterMoveNextControl = true;
            this.tbCruisers.Location = new System.Drawing.Point(109, 128);
            this.tbCruisers.MenuManager = this.barManager1;
            this.tbCruisers.Name = "tbCruisers";
            this.tbCruisers.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.tbCruisers.Properties.MaxLength = 50;
            this.tbCruisers.Size = new System.Drawing.Size(57, 20);
            this.tbCruisers.TabIndex = 2;
            this.tbCruisers.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Editor_MouseUp);
            this.tbCruisers.Validating += new System.ComponentModel.CancelEventHandler(this.tb_Validating);
            // 
            // labelControl47
            // 
            this.labelControl47.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.labelControl47.Appearance.Options.UseFont = true;
            this.labelControl47.Location = new System.Drawing.Point(48, 103);
            this.labelControl47.Name = "labelControl47";
            this.labelControl47.Size = new System.Drawing.Size(51, 16);
            this.labelControl47.TabIndex = 11;
            this.labelControl47.Text = "Plot Date";
            // 
            // labelControl46
            // 
            this.labelControl46.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.labelControl46.Appearance.Options.UseFont = true;
            this.labelControl46.Location = new System.Drawing.Point(53, 79);
            this.labelControl46.Name = "labelControl46";
            this.labelControl46.Size = new System.Drawing.Size(46, 16);
            this.labelControl46.TabIndex = 9;
            this.labelControl46.Text = "Plot # *";
            // 
            // tbPlot
            // 
            this.tbPlot.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.plotBindingSource, "PlotNumber", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.tbPlot.EnterMoveNextControl = true;
            this.tbPlot.Location = new System.Drawing.Point(109, 77);
            this.tbPlot.MenuManager = this.barManager1;
            this.tbPlot.Name = "tbPlot";
            this.tbPlot.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.tbPlot.Properties.MaxLength = 4;
            this.tbPlot.Size = new System.Drawing.Size(57, 20);
            this.tbPlot.TabIndex = 0;
            this.tbPlot.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Editor_MouseUp);
            this.tbPlot.Validating += new System.ComponentModel.CancelEventHandler(this.tb_Validating);
            // 
            // labelControl53
            // 
            this.labelControl53.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.labelControl53.Appearance.Options.UseFont = true;
            this.labelControl53.Location = new System.Drawing.Point(29, 49);
            this.labelControl53.Name = "labelControl53";
            this.labelControl53.Size = new System.Drawing.Size(70, 16);
            this.labelControl53.TabIndex = 3;
            this.labelControl53.Text = "Stand Name";
            // 
            // lblStand
            // 
            this.lblStand.Location = new System.Drawing.Point(109, 47);
            this.lblStand.MenuManager = this.barManager1;
            this.lblStand.Name = "lblStand";
            this.lblStand.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblStand.Properties.Appearance.Options.UseFont = true;
            this.lblStand.Properties.ReadOnly = true;
            this.lblStand.Size = new System.Drawing.Size(157, 20);
            this.lblStand.TabIndex = 1000;
            this.lblStand.TabStop = false;
            // 
            // dxErrorProvider1
            // 
            this.dxErrorProvider1.ContainerControl = this;
            // 
            // PlotAddForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(301, 305);
            this.Controls.Add(this.panelControl8);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "PlotAddForm";
            this.Text = "Add Plot";
            this.Load += new System.EventHandler(this.PlotAddForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl8)).EndInit();
            this.panelControl8.ResumeLayout(false);
            this.panelControl8.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.plotBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbZcoord.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbYcoord.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbXcoord.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbCruisers.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbPlot.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblStand.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxErrorProvider1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.Bar bar2;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarButtonItem barButtonItem2;
        private DevExpress.XtraBars.BarButtonItem barButtonItem3;
        private DevExpress.XtraEditors.PanelControl panelControl8;
        private DevExpress.XtraEditors.TextEdit tbYcoord;
        private DevExpress.XtraEditors.LabelControl lblX;
        private DevExpress.XtraEditors.TextEdit tbXcoord;
        private DevExpress.XtraEditors.LabelControl labelControl48;
        private DevExpress.XtraEditors.TextEdit tbCruisers;
        private DevExpress.XtraEditors.LabelControl labelControl47;
        private DevExpress.XtraEditors.LabelControl labelControl46;
        private DevExpress.XtraEditors.TextEdit tbPlot;
        private DevExpress.XtraEditors.LabelControl labelControl53;
        private DevExpress.XtraEditors.TextEdit lblStand;
        private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider dxErrorProvider1;
        private System.Windows.Forms.BindingSource plotBindingSource;
        private DevExpress.XtraEditors.LabelControl labelControl50;
        private System.Windows.Forms.Label label1;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.TextEdit tbZcoord;
        private System.Windows.Forms.DateTimePicker dtPlotDate;
    }
}
