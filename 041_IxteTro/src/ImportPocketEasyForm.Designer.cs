namespace IxteTro {
    partial class ImportPocketEasyForm {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            if (disposing && _dbh != null) {
                _dbh.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent () {
            this.pnlFilename = new System.Windows.Forms.Panel();
            this.lblFilename = new System.Windows.Forms.Label();
            this.tbFilename = new System.Windows.Forms.TextBox();
            this.btnBrowseData = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.rtbStatus = new System.Windows.Forms.RichTextBox();
            this.panel4 = new System.Windows.Forms.Panel();
            this.pbProgress = new System.Windows.Forms.ProgressBar();
            this.panel6 = new System.Windows.Forms.Panel();
            this.btnImportProject = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.panel3 = new System.Windows.Forms.Panel();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.SortsTableNameComboBoxEdit = new DevExpress.XtraEditors.ComboBoxEdit();
            this.GradesTableNameComboBoxEdit = new DevExpress.XtraEditors.ComboBoxEdit();
            this.SpeciesTableNameComboBoxEdit = new DevExpress.XtraEditors.ComboBoxEdit();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.ItemForSortsTableName = new DevExpress.XtraLayout.LayoutControlItem();
            this.ItemForSpeciesTableName = new DevExpress.XtraLayout.LayoutControlItem();
            this.ItemForGradesTableName = new DevExpress.XtraLayout.LayoutControlItem();
            this.pnlFilename.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel6.SuspendLayout();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SortsTableNameComboBoxEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GradesTableNameComboBoxEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SpeciesTableNameComboBoxEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForSortsTableName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForSpeciesTableName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForGradesTableName)).BeginInit();
            this.pnlDuplicates = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.rbSkip = new System.Windows.Forms.RadioButton();
            this.rbOverwrite = new System.Windows.Forms.RadioButton();
            this.pnlDuplicates.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlFilename
            // 
            this.pnlFilename.Controls.Add(this.lblFilename);
            this.pnlFilename.Controls.Add(this.tbFilename);
            this.pnlFilename.Controls.Add(this.btnBrowseData);
            this.pnlFilename.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlFilename.Location = new System.Drawing.Point(0, 0);
            this.pnlFilename.Name = "pnlFilename";
            this.pnlFilename.Size = new System.Drawing.Size(531, 60);
            this.pnlFilename.TabIndex = 0;
            // 
            // lblFilename
            // 
            this.lblFilename.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFilename.Location = new System.Drawing.Point(12, 9);
            this.lblFilename.Name = "lblFilename";
            this.lblFilename.Size = new System.Drawing.Size(95, 35);
            this.lblFilename.TabIndex = 3;
            this.lblFilename.Text = "Import from:";
            this.lblFilename.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbFilename
            // 
            this.tbFilename.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbFilename.Font = new System.Drawing.Font("Century Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbFilename.Location = new System.Drawing.Point(113, 16);
            this.tbFilename.Name = "tbFilename";
            this.tbFilename.Size = new System.Drawing.Size(365, 22);
            this.tbFilename.TabIndex = 4;
            this.tbFilename.Tag = "DATA";
            // 
            // btnBrowseData
            // 
            this.btnBrowseData.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnBrowseData.Image = global::IxteTro.Properties.Resources.icons8_open_48;
            this.btnBrowseData.Location = new System.Drawing.Point(484, 9);
            this.btnBrowseData.Name = "btnBrowseData";
            this.btnBrowseData.Size = new System.Drawing.Size(32, 36);
            this.btnBrowseData.TabIndex = 5;
            this.btnBrowseData.Tag = "DATA";
            this.btnBrowseData.UseVisualStyleBackColor = true;
            this.btnBrowseData.Click += new System.EventHandler(this.btnBrowseData_Click);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.panel5);
            this.panel2.Controls.Add(this.panel4);
            this.panel2.Controls.Add(this.panel6);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 181);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(531, 109);
            this.panel2.TabIndex = 1;
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.rtbStatus);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel5.Location = new System.Drawing.Point(0, 77);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(531, 32);
            this.panel5.TabIndex = 17;
            // 
            // rtbStatus
            // 
            this.rtbStatus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rtbStatus.Location = new System.Drawing.Point(0, 0);
            this.rtbStatus.Multiline = false;
            this.rtbStatus.Name = "rtbStatus";
            this.rtbStatus.ReadOnly = true;
            this.rtbStatus.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
            this.rtbStatus.Size = new System.Drawing.Size(531, 32);
            this.rtbStatus.TabIndex = 0;
            this.rtbStatus.TabStop = false;
            this.rtbStatus.Text = "";
            this.rtbStatus.WordWrap = false;
            // 
            // panel4
            // 
            this.panel4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel4.Controls.Add(this.pbProgress);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel4.Location = new System.Drawing.Point(0, 51);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(531, 26);
            this.panel4.TabIndex = 16;
            // 
            // pbProgress
            // 
            this.pbProgress.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pbProgress.Location = new System.Drawing.Point(0, 0);
            this.pbProgress.Name = "pbProgress";
            this.pbProgress.Size = new System.Drawing.Size(529, 24);
            this.pbProgress.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.pbProgress.TabIndex = 0;
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.btnImportProject);
            this.panel6.Controls.Add(this.btnOk);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel6.Location = new System.Drawing.Point(0, 0);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(531, 51);
            this.panel6.TabIndex = 14;
            // 
            // btnImportProject
            // 
            this.btnImportProject.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.btnImportProject.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.btnImportProject.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnImportProject.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnImportProject.Location = new System.Drawing.Point(12, 14);
            this.btnImportProject.Name = "btnImportProject";
            this.btnImportProject.Size = new System.Drawing.Size(160, 24);
            this.btnImportProject.TabIndex = 3;
            this.btnImportProject.Tag = "PROJECT";
            this.btnImportProject.Text = "Import Project";
            this.btnImportProject.UseVisualStyleBackColor = false;
            this.btnImportProject.Click += new System.EventHandler(this.btnImportProject_Click);
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.btnOk.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnOk.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnOk.Location = new System.Drawing.Point(356, 14);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(160, 24);
            this.btnOk.TabIndex = 4;
            this.btnOk.Text = "Exit";
            this.btnOk.UseVisualStyleBackColor = false;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.layoutControl1);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(0, 86);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(531, 95);
            this.panel3.TabIndex = 2;
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.SortsTableNameComboBoxEdit);
            this.layoutControl1.Controls.Add(this.GradesTableNameComboBoxEdit);
            this.layoutControl1.Controls.Add(this.SpeciesTableNameComboBoxEdit);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(531, 95);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // SortsTableNameComboBoxEdit
            // 
            this.SortsTableNameComboBoxEdit.Location = new System.Drawing.Point(110, 12);
            this.SortsTableNameComboBoxEdit.Name = "SortsTableNameComboBoxEdit";
            this.SortsTableNameComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.SortsTableNameComboBoxEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.SortsTableNameComboBoxEdit.Size = new System.Drawing.Size(409, 20);
            this.SortsTableNameComboBoxEdit.StyleController = this.layoutControl1;
            this.SortsTableNameComboBoxEdit.TabIndex = 91;
            // 
            // GradesTableNameComboBoxEdit
            // 
            this.GradesTableNameComboBoxEdit.Location = new System.Drawing.Point(110, 36);
            this.GradesTableNameComboBoxEdit.Name = "GradesTableNameComboBoxEdit";
            this.GradesTableNameComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.GradesTableNameComboBoxEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.GradesTableNameComboBoxEdit.Size = new System.Drawing.Size(409, 20);
            this.GradesTableNameComboBoxEdit.StyleController = this.layoutControl1;
            this.GradesTableNameComboBoxEdit.TabIndex = 92;
            // 
            // SpeciesTableNameComboBoxEdit
            // 
            this.SpeciesTableNameComboBoxEdit.Location = new System.Drawing.Point(110, 60);
            this.SpeciesTableNameComboBoxEdit.Name = "SpeciesTableNameComboBoxEdit";
            this.SpeciesTableNameComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.SpeciesTableNameComboBoxEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.SpeciesTableNameComboBoxEdit.Size = new System.Drawing.Size(409, 20);
            this.SpeciesTableNameComboBoxEdit.StyleController = this.layoutControl1;
            this.SpeciesTableNameComboBoxEdit.TabIndex = 77;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.ItemForSortsTableName,
            this.ItemForSpeciesTableName,
            this.ItemForGradesTableName});
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Size = new System.Drawing.Size(531, 95);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // ItemForSortsTableName
            // 
            this.ItemForSortsTableName.Control = this.SortsTableNameComboBoxEdit;
            this.ItemForSortsTableName.CustomizationFormText = "Sorts Table Name";
            this.ItemForSortsTableName.Location = new System.Drawing.Point(0, 0);
            this.ItemForSortsTableName.Name = "ItemForSortsTableName";
            this.ItemForSortsTableName.Size = new System.Drawing.Size(511, 24);
            this.ItemForSortsTableName.Text = "Sorts Table Name";
            this.ItemForSortsTableName.TextSize = new System.Drawing.Size(95, 13);
            // 
            // ItemForSpeciesTableName
            // 
            this.ItemForSpeciesTableName.Control = this.SpeciesTableNameComboBoxEdit;
            this.ItemForSpeciesTableName.CustomizationFormText = "Species Table Name";
            this.ItemForSpeciesTableName.Location = new System.Drawing.Point(0, 48);
            this.ItemForSpeciesTableName.Name = "ItemForSpeciesTableName";
            this.ItemForSpeciesTableName.Size = new System.Drawing.Size(511, 27);
            this.ItemForSpeciesTableName.Text = "Species Table Name";
            this.ItemForSpeciesTableName.TextSize = new System.Drawing.Size(95, 13);
            // 
            // ItemForGradesTableName
            // 
            this.ItemForGradesTableName.Control = this.GradesTableNameComboBoxEdit;
            this.ItemForGradesTableName.CustomizationFormText = "Grades Table Name";
            this.ItemForGradesTableName.Location = new System.Drawing.Point(0, 24);
            this.ItemForGradesTableName.Name = "ItemForGradesTableName";
            this.ItemForGradesTableName.Size = new System.Drawing.Size(511, 24);
            this.ItemForGradesTableName.Text = "Grades Table Name";
            this.ItemForGradesTableName.TextSize = new System.Drawing.Size(95, 13);
            // 
            // pnlDuplicates
            // 
            this.pnlDuplicates.Controls.Add(this.rbOverwrite);
            this.pnlDuplicates.Controls.Add(this.rbSkip);
            this.pnlDuplicates.Controls.Add(this.label1);
            this.pnlDuplicates.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlDuplicates.Location = new System.Drawing.Point(0, 60);
            this.pnlDuplicates.Name = "pnlDuplicates";
            this.pnlDuplicates.Size = new System.Drawing.Size(531, 26);
            this.pnlDuplicates.TabIndex = 3;
            this.pnlDuplicates.Visible = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(9, 6);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(172, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "How should duplicates be treated?";
            // 
            // rbSkip
            // 
            this.rbSkip.AutoSize = true;
            this.rbSkip.Checked = true;
            this.rbSkip.Location = new System.Drawing.Point(221, 4);
            this.rbSkip.Name = "rbSkip";
            this.rbSkip.Size = new System.Drawing.Size(44, 17);
            this.rbSkip.TabIndex = 1;
            this.rbSkip.TabStop = true;
            this.rbSkip.Text = "Skip";
            this.rbSkip.UseVisualStyleBackColor = true;
            // 
            // rbOverwrite
            // 
            this.rbOverwrite.AutoSize = true;
            this.rbOverwrite.Location = new System.Drawing.Point(311, 4);
            this.rbOverwrite.Name = "rbOverwrite";
            this.rbOverwrite.Size = new System.Drawing.Size(145, 17);
            this.rbOverwrite.TabIndex = 2;
            this.rbOverwrite.TabStop = true;
            this.rbOverwrite.Text = "Remove and Create New";
            this.rbOverwrite.UseVisualStyleBackColor = true;
            // 
            // ImportPocketEasyForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(531, 290);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.pnlDuplicates);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.pnlFilename);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ImportPocketEasyForm";
            this.Text = "Import Pocket Easy";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ImportPocketEasyForm_FormClosing);
            this.Load += new System.EventHandler(this.ImportPocketEasyForm_Load);
            this.Shown += new System.EventHandler(this.ImportPocketEasyForm_Shown);
            this.pnlFilename.ResumeLayout(false);
            this.pnlFilename.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.SortsTableNameComboBoxEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GradesTableNameComboBoxEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SpeciesTableNameComboBoxEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForSortsTableName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForSpeciesTableName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForGradesTableName)).EndInit();
            this.pnlDuplicates.ResumeLayout(false);
            this.pnlDuplicates.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel pnlFilename;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraEditors.ComboBoxEdit SortsTableNameComboBoxEdit;
        private DevExpress.XtraEditors.ComboBoxEdit GradesTableNameComboBoxEdit;
        private DevExpress.XtraLayout.LayoutControlItem ItemForSortsTableName;
        private DevExpress.XtraLayout.LayoutControlItem ItemForGradesTableName;
        private DevExpress.XtraEditors.ComboBoxEdit SpeciesTableNameComboBoxEdit;
        private DevExpress.XtraLayout.LayoutControlItem ItemForSpeciesTableName;
        private System.Windows.Forms.Label lblFilename;
        private System.Windows.Forms.TextBox tbFilename;
        private System.Windows.Forms.Button btnBrowseData;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Button btnImportProject;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.RichTextBox rtbStatus;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.ProgressBar pbProgress;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Panel pnlDuplicates;
        private System.Windows.Forms.RadioButton rbOverwrite;
        private System.Windows.Forms.RadioButton rbSkip;
        private System.Windows.Forms.Label label1;
    }
}
