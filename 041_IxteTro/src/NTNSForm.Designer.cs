namespace IxteTro
{
	partial class NTNSForm
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		private void InitializeComponent() {
			this.simpleButton3 = new DevExpress.XtraEditors.SimpleButton();
			this.simpleButton2 = new DevExpress.XtraEditors.SimpleButton();
			this.dxErrorProvider1 = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider();
			this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
			this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
			this.lbCategories = new System.Windows.Forms.ListBox();
			this.lbNonForest = new System.Windows.Forms.ListBox();
			((System.ComponentModel.ISupportInitialize)(this.dxErrorProvider1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
			this.groupControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
			this.groupControl2.SuspendLayout();
			this.SuspendLayout();
			// 
			// simpleButton3
			// 
			this.simpleButton3.Location = new System.Drawing.Point(375, 287);
			this.simpleButton3.Name = "simpleButton3";
			this.simpleButton3.Size = new System.Drawing.Size(75, 23);
			this.simpleButton3.TabIndex = 11;
			this.simpleButton3.Text = "Cancel";
			this.simpleButton3.Click += new System.EventHandler(this.cancel_Click);
			// 
			// simpleButton2
			// 
			this.simpleButton2.Location = new System.Drawing.Point(103, 287);
			this.simpleButton2.Name = "simpleButton2";
			this.simpleButton2.Size = new System.Drawing.Size(75, 23);
			this.simpleButton2.TabIndex = 10;
			this.simpleButton2.Text = "Update";
			this.simpleButton2.Click += new System.EventHandler(this.update_Click);
			// 
			// dxErrorProvider1
			// 
			this.dxErrorProvider1.ContainerControl = this;
			// 
			// groupControl1
			// 
			this.groupControl1.Controls.Add(this.lbCategories);
			this.groupControl1.Location = new System.Drawing.Point(6, 11);
			this.groupControl1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.groupControl1.Name = "groupControl1";
			this.groupControl1.Size = new System.Drawing.Size(268, 259);
			this.groupControl1.TabIndex = 30;
			this.groupControl1.Text = "Categories";
			// 
			// groupControl2
			// 
			this.groupControl2.Controls.Add(this.lbNonForest);
			this.groupControl2.Location = new System.Drawing.Point(278, 11);
			this.groupControl2.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.groupControl2.Name = "groupControl2";
			this.groupControl2.Size = new System.Drawing.Size(268, 259);
			this.groupControl2.TabIndex = 30;
			this.groupControl2.Text = "Non-Forest";
			// 
			// lbCategories
			// 
			this.lbCategories.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lbCategories.FormattingEnabled = true;
			this.lbCategories.Location = new System.Drawing.Point(2, 21);
			this.lbCategories.Name = "lbCategories";
			this.lbCategories.Size = new System.Drawing.Size(264, 236);
			this.lbCategories.TabIndex = 0;
			this.lbCategories.SelectedIndexChanged += new System.EventHandler(this.lbCategories_SelectedIndexChanged);
			// 
			// lbNonForest
			// 
			this.lbNonForest.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lbNonForest.FormattingEnabled = true;
			this.lbNonForest.Location = new System.Drawing.Point(2, 21);
			this.lbNonForest.Name = "lbNonForest";
			this.lbNonForest.Size = new System.Drawing.Size(264, 236);
			this.lbNonForest.TabIndex = 0;
			// 
			// NTNSForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(551, 327);
			this.Controls.Add(this.groupControl2);
			this.Controls.Add(this.groupControl1);
			this.Controls.Add(this.simpleButton3);
			this.Controls.Add(this.simpleButton2);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "NTNSForm";
			this.Text = "Non Stocked, NonTimbered";
			this.Load += new System.EventHandler(this.NTNSForm_Load);
			((System.ComponentModel.ISupportInitialize)(this.dxErrorProvider1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
			this.groupControl1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
			this.groupControl2.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		#endregion

		private DevExpress.XtraEditors.SimpleButton simpleButton3;
		private DevExpress.XtraEditors.SimpleButton simpleButton2;
		private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider dxErrorProvider1;
		private DevExpress.XtraEditors.GroupControl groupControl1;
		private DevExpress.XtraEditors.GroupControl groupControl2;
		private System.Windows.Forms.ListBox lbNonForest;
		private System.Windows.Forms.ListBox lbCategories;
	}
}
