namespace UiForms
{
    partial class frmComputeOptions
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
            this.panel2 = new System.Windows.Forms.Panel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.rbUseYieldGrowth = new System.Windows.Forms.RadioButton();
            this.rbYieldForShortTrees = new System.Windows.Forms.RadioButton();
            this.rbUseLandadexGrowth = new System.Windows.Forms.RadioButton();
            this.cbFillInVolumes = new System.Windows.Forms.CheckBox();
            this.tbYieldGrowthMaxHt = new System.Windows.Forms.TextBox();
            this.cbRemapSiteIndices = new System.Windows.Forms.CheckBox();
            this.ckbCapTreeHeight = new System.Windows.Forms.CheckBox();
            this.ckbMaxDashDash = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cbPnpAsLogs = new System.Windows.Forms.CheckBox();
            this.ckbMinAoAge = new System.Windows.Forms.CheckBox();
            this.btnOk = new System.Windows.Forms.Button();
            this.ckbCountDbh = new System.Windows.Forms.CheckBox();
            this.ckbTruncateCubics = new System.Windows.Forms.CheckBox();
            this.ckbDefaultAcreage = new System.Windows.Forms.CheckBox();
            this.ckbBarkRatio = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.groupBox1);
            this.panel2.Controls.Add(this.cbPnpAsLogs);
            this.panel2.Controls.Add(this.ckbMinAoAge);
            this.panel2.Controls.Add(this.btnOk);
            this.panel2.Controls.Add(this.ckbCountDbh);
            this.panel2.Controls.Add(this.ckbTruncateCubics);
            this.panel2.Controls.Add(this.ckbDefaultAcreage);
            this.panel2.Controls.Add(this.ckbBarkRatio);
            this.panel2.Controls.Add(this.label1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Margin = new System.Windows.Forms.Padding(2);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(303, 405);
            this.panel2.TabIndex = 0;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.rbUseYieldGrowth);
            this.groupBox1.Controls.Add(this.rbYieldForShortTrees);
            this.groupBox1.Controls.Add(this.rbUseLandadexGrowth);
            this.groupBox1.Controls.Add(this.cbFillInVolumes);
            this.groupBox1.Controls.Add(this.tbYieldGrowthMaxHt);
            this.groupBox1.Controls.Add(this.cbRemapSiteIndices);
            this.groupBox1.Controls.Add(this.ckbCapTreeHeight);
            this.groupBox1.Controls.Add(this.ckbMaxDashDash);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Location = new System.Drawing.Point(6, 149);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(292, 192);
            this.groupBox1.TabIndex = 12;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Growth Options";
            // 
            // rbUseYieldGrowth
            // 
            this.rbUseYieldGrowth.AutoSize = true;
            this.rbUseYieldGrowth.Location = new System.Drawing.Point(10, 62);
            this.rbUseYieldGrowth.Name = "rbUseYieldGrowth";
            this.rbUseYieldGrowth.Size = new System.Drawing.Size(204, 17);
            this.rbUseYieldGrowth.TabIndex = 14;
            this.rbUseYieldGrowth.TabStop = true;
            this.rbUseYieldGrowth.Text = "Use Yield Growth for All Cruised Trees";
            this.rbUseYieldGrowth.UseVisualStyleBackColor = true;
            this.rbUseYieldGrowth.CheckedChanged += new System.EventHandler(this.rbYieldOption_Changed);
            // 
            // rbYieldForShortTrees
            // 
            this.rbYieldForShortTrees.AutoSize = true;
            this.rbYieldForShortTrees.Location = new System.Drawing.Point(10, 81);
            this.rbYieldForShortTrees.Name = "rbYieldForShortTrees";
            this.rbYieldForShortTrees.Size = new System.Drawing.Size(211, 17);
            this.rbYieldForShortTrees.TabIndex = 13;
            this.rbYieldForShortTrees.TabStop = true;
            this.rbYieldForShortTrees.Text = "Use Yield Growth for Short Tree Stands";
            this.rbYieldForShortTrees.UseVisualStyleBackColor = true;
            this.rbYieldForShortTrees.CheckedChanged += new System.EventHandler(this.rbYieldOption_Changed);
            // 
            // rbUseLandadexGrowth
            // 
            this.rbUseLandadexGrowth.AutoSize = true;
            this.rbUseLandadexGrowth.Location = new System.Drawing.Point(10, 43);
            this.rbUseLandadexGrowth.Name = "rbUseLandadexGrowth";
            this.rbUseLandadexGrowth.Size = new System.Drawing.Size(201, 17);
            this.rbUseLandadexGrowth.TabIndex = 12;
            this.rbUseLandadexGrowth.TabStop = true;
            this.rbUseLandadexGrowth.Text = "Use LANDADEX Growth for All Cruised Trees";
            this.rbUseLandadexGrowth.UseVisualStyleBackColor = true;
            this.rbUseLandadexGrowth.CheckedChanged += new System.EventHandler(this.rbYieldOption_Changed);
            // 
            // cbFillInVolumes
            // 
            this.cbFillInVolumes.AutoSize = true;
            this.cbFillInVolumes.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbFillInVolumes.Location = new System.Drawing.Point(10, 18);
            this.cbFillInVolumes.Margin = new System.Windows.Forms.Padding(2);
            this.cbFillInVolumes.Name = "cbFillInVolumes";
            this.cbFillInVolumes.Size = new System.Drawing.Size(262, 19);
            this.cbFillInVolumes.TabIndex = 7;
            this.cbFillInVolumes.Text = "Fill In Missing Volumes before PAI compute";
            this.cbFillInVolumes.UseVisualStyleBackColor = true;
            // 
            // tbYieldGrowthMaxHt
            // 
            this.tbYieldGrowthMaxHt.Location = new System.Drawing.Point(167, 99);
            this.tbYieldGrowthMaxHt.Name = "tbYieldGrowthMaxHt";
            this.tbYieldGrowthMaxHt.Size = new System.Drawing.Size(31, 20);
            this.tbYieldGrowthMaxHt.TabIndex = 10;
            this.tbYieldGrowthMaxHt.Text = "35";
            this.tbYieldGrowthMaxHt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbYieldGrowthMaxHt.Validating += new System.ComponentModel.CancelEventHandler(this.tbYieldGrowthMaxHt_Validating);
            // 
            // cbRemapSiteIndices
            // 
            this.cbRemapSiteIndices.AutoSize = true;
            this.cbRemapSiteIndices.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbRemapSiteIndices.Location = new System.Drawing.Point(11, 124);
            this.cbRemapSiteIndices.Margin = new System.Windows.Forms.Padding(2);
            this.cbRemapSiteIndices.Name = "cbRemapSiteIndices";
            this.cbRemapSiteIndices.Size = new System.Drawing.Size(175, 19);
            this.cbRemapSiteIndices.TabIndex = 11;
            this.cbRemapSiteIndices.Text = "Remap Site Indices for LANDADEX";
            this.cbRemapSiteIndices.UseVisualStyleBackColor = true;
            // 
            // ckbCapTreeHeight
            // 
            this.ckbCapTreeHeight.AutoSize = true;
            this.ckbCapTreeHeight.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ckbCapTreeHeight.Location = new System.Drawing.Point(11, 169);
            this.ckbCapTreeHeight.Margin = new System.Windows.Forms.Padding(2);
            this.ckbCapTreeHeight.Name = "ckbCapTreeHeight";
            this.ckbCapTreeHeight.Size = new System.Drawing.Size(235, 19);
            this.ckbCapTreeHeight.TabIndex = 1;
            this.ckbCapTreeHeight.Text = "Extend Tree Heights to Formulaic Max";
            this.ckbCapTreeHeight.UseVisualStyleBackColor = true;
            this.ckbCapTreeHeight.Visible = false;
            this.ckbCapTreeHeight.CheckedChanged += new System.EventHandler(this.ckb_CheckedChanged);
            // 
            // ckbMaxDashDash
            // 
            this.ckbMaxDashDash.AutoSize = true;
            this.ckbMaxDashDash.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ckbMaxDashDash.Location = new System.Drawing.Point(11, 147);
            this.ckbMaxDashDash.Margin = new System.Windows.Forms.Padding(2);
            this.ckbMaxDashDash.Name = "ckbMaxDashDash";
            this.ckbMaxDashDash.Size = new System.Drawing.Size(212, 19);
            this.ckbMaxDashDash.TabIndex = 5;
            this.ckbMaxDashDash.Text = "Maximize DashDash Log Lengths";
            this.ckbMaxDashDash.UseVisualStyleBackColor = true;
            this.ckbMaxDashDash.Visible = false;
            this.ckbMaxDashDash.CheckedChanged += new System.EventHandler(this.ckb_CheckedChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(26, 102);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(139, 13);
            this.label2.TabIndex = 9;
            this.label2.Text = "Max Height for Yield Growth";
            // 
            // cbPnpAsLogs
            // 
            this.cbPnpAsLogs.AutoSize = true;
            this.cbPnpAsLogs.Location = new System.Drawing.Point(12, 39);
            this.cbPnpAsLogs.Name = "cbPnpAsLogs";
            this.cbPnpAsLogs.Size = new System.Drawing.Size(174, 17);
            this.cbPnpAsLogs.TabIndex = 6;
            this.cbPnpAsLogs.Text = "Evaluate Poles & Pilings As Logs";
            this.cbPnpAsLogs.UseVisualStyleBackColor = true;
            // 
            // ckbMinAoAge
            // 
            this.ckbMinAoAge.AutoSize = true;
            this.ckbMinAoAge.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ckbMinAoAge.Location = new System.Drawing.Point(12, 103);
            this.ckbMinAoAge.Margin = new System.Windows.Forms.Padding(2);
            this.ckbMinAoAge.Name = "ckbMinAoAge";
            this.ckbMinAoAge.Size = new System.Drawing.Size(139, 19);
            this.ckbMinAoAge.TabIndex = 4;
            this.ckbMinAoAge.Text = "Set Min Ao Age to 50";
            this.ckbMinAoAge.UseVisualStyleBackColor = true;
            this.ckbMinAoAge.CheckedChanged += new System.EventHandler(this.ckb_CheckedChanged);
            // 
            // btnOk
            // 
            this.btnOk.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.btnOk.Location = new System.Drawing.Point(175, 370);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 3;
            this.btnOk.Text = "OK";
            this.btnOk.UseVisualStyleBackColor = false;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // ckbCountDbh
            // 
            this.ckbCountDbh.AutoSize = true;
            this.ckbCountDbh.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ckbCountDbh.Location = new System.Drawing.Point(12, 59);
            this.ckbCountDbh.Margin = new System.Windows.Forms.Padding(2);
            this.ckbCountDbh.Name = "ckbCountDbh";
            this.ckbCountDbh.Size = new System.Drawing.Size(173, 19);
            this.ckbCountDbh.TabIndex = 1;
            this.ckbCountDbh.Text = "Ignore Dbh on Count Trees";
            this.ckbCountDbh.UseVisualStyleBackColor = true;
            this.ckbCountDbh.CheckedChanged += new System.EventHandler(this.ckb_CheckedChanged);
            // 
            // ckbTruncateCubics
            // 
            this.ckbTruncateCubics.AutoSize = true;
            this.ckbTruncateCubics.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ckbTruncateCubics.Location = new System.Drawing.Point(12, 125);
            this.ckbTruncateCubics.Margin = new System.Windows.Forms.Padding(2);
            this.ckbTruncateCubics.Name = "ckbTruncateCubics";
            this.ckbTruncateCubics.Size = new System.Drawing.Size(243, 19);
            this.ckbTruncateCubics.TabIndex = 1;
            this.ckbTruncateCubics.Text = "Truncate Fractional Cubic Feet Volumes";
            this.ckbTruncateCubics.UseVisualStyleBackColor = true;
            this.ckbTruncateCubics.CheckedChanged += new System.EventHandler(this.ckb_CheckedChanged);
            // 
            // ckbDefaultAcreage
            // 
            this.ckbDefaultAcreage.AutoSize = true;
            this.ckbDefaultAcreage.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ckbDefaultAcreage.Location = new System.Drawing.Point(13, 346);
            this.ckbDefaultAcreage.Margin = new System.Windows.Forms.Padding(2);
            this.ckbDefaultAcreage.Name = "ckbDefaultAcreage";
            this.ckbDefaultAcreage.Size = new System.Drawing.Size(177, 19);
            this.ckbDefaultAcreage.TabIndex = 1;
            this.ckbDefaultAcreage.Text = "Stand Acreage Defaults to 1";
            this.ckbDefaultAcreage.UseVisualStyleBackColor = true;
            this.ckbDefaultAcreage.Visible = false;
            this.ckbDefaultAcreage.CheckedChanged += new System.EventHandler(this.ckb_CheckedChanged);
            // 
            // ckbBarkRatio
            // 
            this.ckbBarkRatio.AutoSize = true;
            this.ckbBarkRatio.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ckbBarkRatio.Location = new System.Drawing.Point(12, 81);
            this.ckbBarkRatio.Margin = new System.Windows.Forms.Padding(2);
            this.ckbBarkRatio.Name = "ckbBarkRatio";
            this.ckbBarkRatio.Size = new System.Drawing.Size(147, 19);
            this.ckbBarkRatio.TabIndex = 1;
            this.ckbBarkRatio.Text = "Formulaic Bark Ratios";
            this.ckbBarkRatio.UseVisualStyleBackColor = true;
            this.ckbBarkRatio.CheckedChanged += new System.EventHandler(this.ckb_CheckedChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(9, 7);
            this.label1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(159, 20);
            this.label1.TabIndex = 0;
            this.label1.Text = "Computation Options";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(2);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(326, 405);
            this.panel1.TabIndex = 0;
            // 
            // frmComputeOptions
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(326, 405);
            this.Controls.Add(this.panel1);
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "frmComputeOptions";
            this.Text = "Options";
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.CheckBox ckbCountDbh;
        private System.Windows.Forms.CheckBox ckbTruncateCubics;
        private System.Windows.Forms.CheckBox ckbCapTreeHeight;
        private System.Windows.Forms.CheckBox ckbDefaultAcreage;
        private System.Windows.Forms.CheckBox ckbBarkRatio;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.CheckBox ckbMinAoAge;
        private System.Windows.Forms.CheckBox ckbMaxDashDash;
        private System.Windows.Forms.CheckBox cbPnpAsLogs;
        private System.Windows.Forms.CheckBox cbFillInVolumes;
        private System.Windows.Forms.TextBox tbYieldGrowthMaxHt;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.CheckBox cbRemapSiteIndices;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton rbUseLandadexGrowth;
        private System.Windows.Forms.RadioButton rbUseYieldGrowth;
        private System.Windows.Forms.RadioButton rbYieldForShortTrees;
    }
}
