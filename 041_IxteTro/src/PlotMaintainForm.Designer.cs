namespace IxteTro
{
  partial class PlotMaintainForm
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

    private void InitializeComponent()
    {
      this.bar1 = new DevExpress.XtraBars.Bar();
      this.pnlTop = new System.Windows.Forms.Panel();
      this.btnNewProject = new System.Windows.Forms.Button();
      this.cbDestProject = new System.Windows.Forms.ComboBox();
      this.lcSrcStand = new DevExpress.XtraEditors.LabelControl();
      this.lcOrigProject = new DevExpress.XtraEditors.LabelControl();
      this.label3 = new System.Windows.Forms.Label();
      this.label2 = new System.Windows.Forms.Label();
      this.label1 = new System.Windows.Forms.Label();
      this.btnOK = new System.Windows.Forms.Button();
      this.btnCancel = new System.Windows.Forms.Button();
      this.gridView2 = new DevExpress.XtraGrid.Views.Grid.GridView();
      this.pnlPlots = new System.Windows.Forms.Panel();
      this.lbPlots = new System.Windows.Forms.ListBox();
      this.label4 = new System.Windows.Forms.Label();
      this.pnlBottom = new System.Windows.Forms.Panel();
      this.pnlDstStandSpecs = new System.Windows.Forms.Panel();
      this.ckbDeleteAfter = new System.Windows.Forms.CheckBox();
      this.label7 = new System.Windows.Forms.Label();
      this.btnNewStand = new System.Windows.Forms.Button();
      this.cbDestStand = new System.Windows.Forms.ComboBox();
      this.label6 = new System.Windows.Forms.Label();
      this.labelControl46 = new DevExpress.XtraEditors.LabelControl();
      this.tbStand = new DevExpress.XtraEditors.TextEdit();
      this.labelControl45 = new DevExpress.XtraEditors.LabelControl();
      this.tbTract = new DevExpress.XtraEditors.TextEdit();
      this.labelControl49 = new DevExpress.XtraEditors.LabelControl();
      this.tbSection = new DevExpress.XtraEditors.TextEdit();
      this.labelControl48 = new DevExpress.XtraEditors.LabelControl();
      this.tbRange = new DevExpress.XtraEditors.TextEdit();
      this.labelControl47 = new DevExpress.XtraEditors.LabelControl();
      this.tbTownship = new DevExpress.XtraEditors.TextEdit();
      this.label5 = new System.Windows.Forms.Label();
      this.dxErrorProvider1 = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider();
      this.pnlTop.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.gridView2)).BeginInit();
      this.pnlPlots.SuspendLayout();
      this.pnlBottom.SuspendLayout();
      this.pnlDstStandSpecs.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.tbStand.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.tbTract.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.tbSection.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.tbRange.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.tbTownship.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.dxErrorProvider1)).BeginInit();
      this.SuspendLayout();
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
      this.pnlTop.Controls.Add(this.btnNewProject);
      this.pnlTop.Controls.Add(this.cbDestProject);
      this.pnlTop.Controls.Add(this.lcSrcStand);
      this.pnlTop.Controls.Add(this.lcOrigProject);
      this.pnlTop.Controls.Add(this.label3);
      this.pnlTop.Controls.Add(this.label2);
      this.pnlTop.Controls.Add(this.label1);
      this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
      this.pnlTop.Location = new System.Drawing.Point(0, 0);
      this.pnlTop.Name = "pnlTop";
      this.pnlTop.Size = new System.Drawing.Size(425, 95);
      this.pnlTop.TabIndex = 0;
      // 
      // btnNewProject
      // 
      this.btnNewProject.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
      this.btnNewProject.Location = new System.Drawing.Point(333, 32);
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
      this.cbDestProject.Location = new System.Drawing.Point(109, 33);
      this.cbDestProject.Name = "cbDestProject";
      this.cbDestProject.Size = new System.Drawing.Size(200, 21);
      this.cbDestProject.TabIndex = 5;
      this.cbDestProject.SelectedIndexChanged += new System.EventHandler(this.cbDestProject_SelectedIndexChanged);
      // 
      // lcSrcStand
      // 
      this.lcSrcStand.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
      this.lcSrcStand.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Style3D;
      this.lcSrcStand.Location = new System.Drawing.Point(109, 62);
      this.lcSrcStand.Name = "lcSrcStand";
      this.lcSrcStand.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
      this.lcSrcStand.Size = new System.Drawing.Size(300, 20);
      this.lcSrcStand.TabIndex = 4;
      // 
      // lcOrigProject
      // 
      this.lcOrigProject.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
      this.lcOrigProject.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Style3D;
      this.lcOrigProject.Location = new System.Drawing.Point(109, 5);
      this.lcOrigProject.Name = "lcOrigProject";
      this.lcOrigProject.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
      this.lcOrigProject.Size = new System.Drawing.Size(200, 20);
      this.lcOrigProject.TabIndex = 4;
      // 
      // label3
      // 
      this.label3.AutoSize = true;
      this.label3.Location = new System.Drawing.Point(8, 66);
      this.label3.Name = "label3";
      this.label3.Size = new System.Drawing.Size(71, 13);
      this.label3.TabIndex = 1;
      this.label3.Text = "Source Stand";
      // 
      // label2
      // 
      this.label2.AutoSize = true;
      this.label2.Location = new System.Drawing.Point(8, 37);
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
      this.btnOK.Location = new System.Drawing.Point(66, 17);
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
      this.btnCancel.Location = new System.Drawing.Point(285, 17);
      this.btnCancel.Name = "btnCancel";
      this.btnCancel.Size = new System.Drawing.Size(75, 23);
      this.btnCancel.TabIndex = 14;
      this.btnCancel.Text = "Cancel";
      this.btnCancel.UseVisualStyleBackColor = true;
      this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
      // 
      // gridView2
      // 
      this.gridView2.Name = "gridView2";
      // 
      // pnlPlots
      // 
      this.pnlPlots.Controls.Add(this.lbPlots);
      this.pnlPlots.Controls.Add(this.label4);
      this.pnlPlots.Dock = System.Windows.Forms.DockStyle.Fill;
      this.pnlPlots.Location = new System.Drawing.Point(0, 196);
      this.pnlPlots.Name = "pnlPlots";
      this.pnlPlots.Size = new System.Drawing.Size(425, 261);
      this.pnlPlots.TabIndex = 12;
      // 
      // lbPlots
      // 
      this.lbPlots.ColumnWidth = 80;
      this.lbPlots.Dock = System.Windows.Forms.DockStyle.Fill;
      this.lbPlots.Location = new System.Drawing.Point(0, 25);
      this.lbPlots.MultiColumn = true;
      this.lbPlots.Name = "lbPlots";
      this.lbPlots.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
      this.lbPlots.Size = new System.Drawing.Size(425, 236);
      this.lbPlots.TabIndex = 1;
      this.lbPlots.TabStop = false;
      // 
      // label4
      // 
      this.label4.BackColor = System.Drawing.Color.Gray;
      this.label4.Dock = System.Windows.Forms.DockStyle.Top;
      this.label4.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.label4.Location = new System.Drawing.Point(0, 0);
      this.label4.Name = "label4";
      this.label4.Size = new System.Drawing.Size(425, 25);
      this.label4.TabIndex = 13;
      this.label4.Text = "Plot Numbers";
      this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // pnlBottom
      // 
      this.pnlBottom.Controls.Add(this.btnCancel);
      this.pnlBottom.Controls.Add(this.btnOK);
      this.pnlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.pnlBottom.Location = new System.Drawing.Point(0, 457);
      this.pnlBottom.Name = "pnlBottom";
      this.pnlBottom.Size = new System.Drawing.Size(425, 56);
      this.pnlBottom.TabIndex = 2;
      // 
      // pnlDstStandSpecs
      // 
      this.pnlDstStandSpecs.Controls.Add(this.ckbDeleteAfter);
      this.pnlDstStandSpecs.Controls.Add(this.label7);
      this.pnlDstStandSpecs.Controls.Add(this.btnNewStand);
      this.pnlDstStandSpecs.Controls.Add(this.cbDestStand);
      this.pnlDstStandSpecs.Controls.Add(this.label6);
      this.pnlDstStandSpecs.Controls.Add(this.labelControl46);
      this.pnlDstStandSpecs.Controls.Add(this.tbStand);
      this.pnlDstStandSpecs.Controls.Add(this.labelControl45);
      this.pnlDstStandSpecs.Controls.Add(this.tbTract);
      this.pnlDstStandSpecs.Controls.Add(this.labelControl49);
      this.pnlDstStandSpecs.Controls.Add(this.tbSection);
      this.pnlDstStandSpecs.Controls.Add(this.labelControl48);
      this.pnlDstStandSpecs.Controls.Add(this.tbRange);
      this.pnlDstStandSpecs.Controls.Add(this.labelControl47);
      this.pnlDstStandSpecs.Controls.Add(this.tbTownship);
      this.pnlDstStandSpecs.Controls.Add(this.label5);
      this.pnlDstStandSpecs.Dock = System.Windows.Forms.DockStyle.Top;
      this.pnlDstStandSpecs.Location = new System.Drawing.Point(0, 95);
      this.pnlDstStandSpecs.Name = "pnlDstStandSpecs";
      this.pnlDstStandSpecs.Size = new System.Drawing.Size(425, 101);
      this.pnlDstStandSpecs.TabIndex = 1;
      // 
      // ckbDeleteAfter
      // 
      this.ckbDeleteAfter.AutoSize = true;
      this.ckbDeleteAfter.Location = new System.Drawing.Point(109, 78);
      this.ckbDeleteAfter.Name = "ckbDeleteAfter";
      this.ckbDeleteAfter.Size = new System.Drawing.Size(218, 17);
      this.ckbDeleteAfter.TabIndex = 30;
      this.ckbDeleteAfter.Text = "Remove from Original after Copy/Merge";
      this.ckbDeleteAfter.UseVisualStyleBackColor = true;
      // 
      // label7
      // 
      this.label7.AutoSize = true;
      this.label7.Location = new System.Drawing.Point(12, 80);
      this.label7.Name = "label7";
      this.label7.Size = new System.Drawing.Size(44, 13);
      this.label7.TabIndex = 29;
      this.label7.Text = "Options";
      // 
      // btnNewStand
      // 
      this.btnNewStand.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
      this.btnNewStand.Location = new System.Drawing.Point(13, 51);
      this.btnNewStand.Name = "btnNewStand";
      this.btnNewStand.Size = new System.Drawing.Size(70, 23);
      this.btnNewStand.TabIndex = 28;
      this.btnNewStand.Text = "New Stand";
      this.btnNewStand.UseVisualStyleBackColor = true;
      this.btnNewStand.Click += new System.EventHandler(this.btnNewStand_Click);
      // 
      // cbDestStand
      // 
      this.cbDestStand.FormattingEnabled = true;
      this.cbDestStand.Location = new System.Drawing.Point(109, 16);
      this.cbDestStand.Name = "cbDestStand";
      this.cbDestStand.Size = new System.Drawing.Size(297, 21);
      this.cbDestStand.TabIndex = 27;
      this.cbDestStand.SelectedIndexChanged += new System.EventHandler(this.cbDestStand_SelectedIndexChanged);
      // 
      // label6
      // 
      this.label6.AutoSize = true;
      this.label6.Location = new System.Drawing.Point(11, 22);
      this.label6.Name = "label6";
      this.label6.Size = new System.Drawing.Size(56, 13);
      this.label6.TabIndex = 26;
      this.label6.Text = "Pick Stand";
      // 
      // labelControl46
      // 
      this.labelControl46.Location = new System.Drawing.Point(348, 38);
      this.labelControl46.Name = "labelControl46";
      this.labelControl46.Size = new System.Drawing.Size(39, 13);
      this.labelControl46.TabIndex = 25;
      this.labelControl46.Text = "Stand #";
      // 
      // tbStand
      // 
      this.tbStand.EnterMoveNextControl = true;
      this.tbStand.Location = new System.Drawing.Point(346, 52);
      this.tbStand.Name = "tbStand";
      this.tbStand.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
      this.tbStand.Properties.MaxLength = 4;
      this.tbStand.Size = new System.Drawing.Size(60, 20);
      this.tbStand.TabIndex = 23;
      // 
      // labelControl45
      // 
      this.labelControl45.Location = new System.Drawing.Point(224, 38);
      this.labelControl45.Name = "labelControl45";
      this.labelControl45.Size = new System.Drawing.Size(25, 13);
      this.labelControl45.TabIndex = 24;
      this.labelControl45.Text = "Tract";
      // 
      // tbTract
      // 
      this.tbTract.EnterMoveNextControl = true;
      this.tbTract.Location = new System.Drawing.Point(222, 52);
      this.tbTract.Name = "tbTract";
      this.tbTract.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
      this.tbTract.Properties.MaxLength = 12;
      this.tbTract.Size = new System.Drawing.Size(120, 20);
      this.tbTract.TabIndex = 22;
      // 
      // labelControl49
      // 
      this.labelControl49.Location = new System.Drawing.Point(190, 38);
      this.labelControl49.Name = "labelControl49";
      this.labelControl49.Size = new System.Drawing.Size(17, 13);
      this.labelControl49.TabIndex = 21;
      this.labelControl49.Text = "Sec";
      // 
      // tbSection
      // 
      this.tbSection.EnterMoveNextControl = true;
      this.tbSection.Location = new System.Drawing.Point(188, 52);
      this.tbSection.Name = "tbSection";
      this.tbSection.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
      this.tbSection.Properties.MaxLength = 2;
      this.tbSection.Size = new System.Drawing.Size(30, 20);
      this.tbSection.TabIndex = 18;
      // 
      // labelControl48
      // 
      this.labelControl48.Location = new System.Drawing.Point(141, 38);
      this.labelControl48.Name = "labelControl48";
      this.labelControl48.Size = new System.Drawing.Size(19, 13);
      this.labelControl48.TabIndex = 20;
      this.labelControl48.Text = "Rge";
      // 
      // tbRange
      // 
      this.tbRange.EnterMoveNextControl = true;
      this.tbRange.Location = new System.Drawing.Point(139, 52);
      this.tbRange.Name = "tbRange";
      this.tbRange.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
      this.tbRange.Properties.MaxLength = 3;
      this.tbRange.Size = new System.Drawing.Size(45, 20);
      this.tbRange.TabIndex = 17;
      // 
      // labelControl47
      // 
      this.labelControl47.Location = new System.Drawing.Point(91, 38);
      this.labelControl47.Name = "labelControl47";
      this.labelControl47.Size = new System.Drawing.Size(20, 13);
      this.labelControl47.TabIndex = 19;
      this.labelControl47.Text = "Twn";
      // 
      // tbTownship
      // 
      this.tbTownship.EnterMoveNextControl = true;
      this.tbTownship.Location = new System.Drawing.Point(90, 52);
      this.tbTownship.Name = "tbTownship";
      this.tbTownship.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
      this.tbTownship.Properties.MaxLength = 3;
      this.tbTownship.Size = new System.Drawing.Size(45, 20);
      this.tbTownship.TabIndex = 16;
      // 
      // label5
      // 
      this.label5.AutoSize = true;
      this.label5.Location = new System.Drawing.Point(11, 4);
      this.label5.Name = "label5";
      this.label5.Size = new System.Drawing.Size(92, 13);
      this.label5.TabIndex = 0;
      this.label5.Text = "Destination Stand";
      // 
      // dxErrorProvider1
      // 
      this.dxErrorProvider1.ContainerControl = this;
      // 
      // PlotMaintainForm
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(425, 513);
      this.Controls.Add(this.pnlPlots);
      this.Controls.Add(this.pnlBottom);
      this.Controls.Add(this.pnlDstStandSpecs);
      this.Controls.Add(this.pnlTop);
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "PlotMaintainForm";
      this.Text = "Plot Maintenance";
      this.Load += new System.EventHandler(this.PlotMaintainForm_Load);
      this.pnlTop.ResumeLayout(false);
      this.pnlTop.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.gridView2)).EndInit();
      this.pnlPlots.ResumeLayout(false);
      this.pnlBottom.ResumeLayout(false);
      this.pnlDstStandSpecs.ResumeLayout(false);
      this.pnlDstStandSpecs.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.tbStand.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.tbTract.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.tbSection.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.tbRange.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.tbTownship.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.dxErrorProvider1)).EndInit();
      this.ResumeLayout(false);

    }

    private DevExpress.XtraBars.Bar bar1;
    private System.Windows.Forms.Panel pnlTop;
    private System.Windows.Forms.Label label2;
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.Button btnOK;
    private System.Windows.Forms.Button btnCancel;
    private DevExpress.XtraGrid.Views.Grid.GridView gridView2;
    private System.Windows.Forms.Panel pnlPlots;
    private System.Windows.Forms.Button btnNewProject;
    private System.Windows.Forms.ComboBox cbDestProject;
    private DevExpress.XtraEditors.LabelControl lcOrigProject;
    private System.Windows.Forms.Panel pnlBottom;
    private System.Windows.Forms.Label label4;
    private System.Windows.Forms.ListBox lbPlots;
    private DevExpress.XtraEditors.LabelControl lcSrcStand;
    private System.Windows.Forms.Label label3;
    private System.Windows.Forms.Panel pnlDstStandSpecs;
    private System.Windows.Forms.Label label5;
    private DevExpress.XtraEditors.LabelControl labelControl49;
    private DevExpress.XtraEditors.TextEdit tbSection;
    private DevExpress.XtraEditors.LabelControl labelControl48;
    private DevExpress.XtraEditors.TextEdit tbRange;
    private DevExpress.XtraEditors.LabelControl labelControl47;
    private DevExpress.XtraEditors.TextEdit tbTownship;
    private DevExpress.XtraEditors.LabelControl labelControl46;
    private DevExpress.XtraEditors.TextEdit tbStand;
    private DevExpress.XtraEditors.LabelControl labelControl45;
    private DevExpress.XtraEditors.TextEdit tbTract;
    private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider dxErrorProvider1;
    private System.Windows.Forms.Button btnNewStand;
    private System.Windows.Forms.ComboBox cbDestStand;
    private System.Windows.Forms.Label label6;
    private System.Windows.Forms.Label label7;
    private System.Windows.Forms.CheckBox ckbDeleteAfter;
  }
}
