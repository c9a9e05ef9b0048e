using System;
using System.ComponentModel;
using System.Drawing;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;

namespace IxteTro
{
    partial class CalcRelaskop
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
            this.btnClose = new DevExpress.XtraEditors.SimpleButton();
            this.btnDownload = new DevExpress.XtraEditors.SimpleButton();
            this.dxErrorProvider1 = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider(this.components);
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.labelControl20 = new DevExpress.XtraEditors.LabelControl();
            this.tbTreeFp = new DevExpress.XtraEditors.TextEdit();
            this.labelControl19 = new DevExpress.XtraEditors.LabelControl();
            this.separatorControl3 = new DevExpress.XtraEditors.SeparatorControl();
            this.labelControl16 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl17 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl15 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl14 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl13 = new DevExpress.XtraEditors.LabelControl();
            this.tbFarTotalHt = new DevExpress.XtraEditors.TextEdit();
            this.labelControl12 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl11 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl10 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.tbTopogTotalHt = new DevExpress.XtraEditors.TextEdit();
            this.tbPercentTotalHt = new DevExpress.XtraEditors.TextEdit();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.tbTopogBoleHt = new DevExpress.XtraEditors.TextEdit();
            this.tbTopogCrown = new DevExpress.XtraEditors.TextEdit();
            this.tbPercentBoleHt = new DevExpress.XtraEditors.TextEdit();
            this.tbPercentBase = new DevExpress.XtraEditors.TextEdit();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.tbPercentCrown = new DevExpress.XtraEditors.TextEdit();
            this.tbTopogBase = new DevExpress.XtraEditors.TextEdit();
            this.tbFarBoleHt = new DevExpress.XtraEditors.TextEdit();
            this.tbFarDist = new DevExpress.XtraEditors.TextEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.tbFarCrown = new DevExpress.XtraEditors.TextEdit();
            this.tbNearDist = new DevExpress.XtraEditors.TextEdit();
            this.tbTargetTdf_510 = new DevExpress.XtraEditors.TextEdit();
            this.tbFarBarsBreak = new DevExpress.XtraEditors.TextEdit();
            this.tbTargetTdf_410 = new DevExpress.XtraEditors.TextEdit();
            this.tbFarBarsFp = new DevExpress.XtraEditors.TextEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl41 = new DevExpress.XtraEditors.LabelControl();
            this.separatorControl2 = new DevExpress.XtraEditors.SeparatorControl();
            this.separatorControl1 = new DevExpress.XtraEditors.SeparatorControl();
            this.tbResultsTotalHeight = new DevExpress.XtraEditors.TextEdit();
            this.tbResultsCR = new DevExpress.XtraEditors.TextEdit();
            this.tbResultsBoleHt = new DevExpress.XtraEditors.TextEdit();
            this.tbResultsTDF = new DevExpress.XtraEditors.TextEdit();
            this.tbResultsFF = new DevExpress.XtraEditors.TextEdit();
            this.tbResultsD4 = new DevExpress.XtraEditors.TextEdit();
            this.labelControl34 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl35 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl36 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl37 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl38 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl40 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl24 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl23 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl22 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl21 = new DevExpress.XtraEditors.LabelControl();
            this.tbNearBarsBreak = new DevExpress.XtraEditors.TextEdit();
            this.tbNearBarsD4 = new DevExpress.XtraEditors.TextEdit();
            this.tbNearBarsFp = new DevExpress.XtraEditors.TextEdit();
            this.btnClear = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.dxErrorProvider1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbTreeFp.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.separatorControl3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbFarTotalHt.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbTopogTotalHt.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbPercentTotalHt.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbTopogBoleHt.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbTopogCrown.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbPercentBoleHt.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbPercentBase.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbPercentCrown.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbTopogBase.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbFarBoleHt.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbFarDist.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbFarCrown.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbNearDist.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbTargetTdf_510.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbFarBarsBreak.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbTargetTdf_410.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbFarBarsFp.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.separatorControl2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.separatorControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbResultsTotalHeight.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbResultsCR.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbResultsBoleHt.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbResultsTDF.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbResultsFF.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbResultsD4.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbNearBarsBreak.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbNearBarsD4.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbNearBarsFp.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(500, 403);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 13;
            this.btnClose.Text = "Cancel";
            this.btnClose.Click += new System.EventHandler(this.cancel_Click);
            // 
            // btnDownload
            // 
            this.btnDownload.Location = new System.Drawing.Point(22, 403);
            this.btnDownload.Name = "btnDownload";
            this.btnDownload.Size = new System.Drawing.Size(139, 23);
            this.btnDownload.TabIndex = 12;
            this.btnDownload.Text = "Download to tree input";
            this.btnDownload.Click += new System.EventHandler(this.download_Click);
            // 
            // dxErrorProvider1
            // 
            this.dxErrorProvider1.ContainerControl = this;
            // 
            // groupControl1
            // 
            this.groupControl1.AppearanceCaption.Options.UseTextOptions = true;
            this.groupControl1.AppearanceCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.groupControl1.Controls.Add(this.labelControl20);
            this.groupControl1.Controls.Add(this.tbTreeFp);
            this.groupControl1.Controls.Add(this.labelControl19);
            this.groupControl1.Controls.Add(this.separatorControl3);
            this.groupControl1.Controls.Add(this.labelControl16);
            this.groupControl1.Controls.Add(this.labelControl17);
            this.groupControl1.Controls.Add(this.labelControl15);
            this.groupControl1.Controls.Add(this.labelControl14);
            this.groupControl1.Controls.Add(this.labelControl13);
            this.groupControl1.Controls.Add(this.tbFarTotalHt);
            this.groupControl1.Controls.Add(this.labelControl12);
            this.groupControl1.Controls.Add(this.labelControl11);
            this.groupControl1.Controls.Add(this.labelControl10);
            this.groupControl1.Controls.Add(this.labelControl9);
            this.groupControl1.Controls.Add(this.tbTopogTotalHt);
            this.groupControl1.Controls.Add(this.tbPercentTotalHt);
            this.groupControl1.Controls.Add(this.labelControl8);
            this.groupControl1.Controls.Add(this.tbTopogBoleHt);
            this.groupControl1.Controls.Add(this.tbTopogCrown);
            this.groupControl1.Controls.Add(this.tbPercentBoleHt);
            this.groupControl1.Controls.Add(this.tbPercentBase);
            this.groupControl1.Controls.Add(this.labelControl5);
            this.groupControl1.Controls.Add(this.labelControl6);
            this.groupControl1.Controls.Add(this.labelControl7);
            this.groupControl1.Controls.Add(this.tbPercentCrown);
            this.groupControl1.Controls.Add(this.tbTopogBase);
            this.groupControl1.Controls.Add(this.tbFarBoleHt);
            this.groupControl1.Controls.Add(this.tbFarDist);
            this.groupControl1.Controls.Add(this.labelControl2);
            this.groupControl1.Controls.Add(this.labelControl3);
            this.groupControl1.Controls.Add(this.labelControl4);
            this.groupControl1.Controls.Add(this.tbFarCrown);
            this.groupControl1.Controls.Add(this.tbNearDist);
            this.groupControl1.Controls.Add(this.tbTargetTdf_510);
            this.groupControl1.Controls.Add(this.tbFarBarsBreak);
            this.groupControl1.Controls.Add(this.tbTargetTdf_410);
            this.groupControl1.Controls.Add(this.tbFarBarsFp);
            this.groupControl1.Controls.Add(this.labelControl1);
            this.groupControl1.Controls.Add(this.labelControl41);
            this.groupControl1.Controls.Add(this.separatorControl2);
            this.groupControl1.Controls.Add(this.separatorControl1);
            this.groupControl1.Controls.Add(this.tbResultsTotalHeight);
            this.groupControl1.Controls.Add(this.tbResultsCR);
            this.groupControl1.Controls.Add(this.tbResultsBoleHt);
            this.groupControl1.Controls.Add(this.tbResultsTDF);
            this.groupControl1.Controls.Add(this.tbResultsFF);
            this.groupControl1.Controls.Add(this.tbResultsD4);
            this.groupControl1.Controls.Add(this.labelControl34);
            this.groupControl1.Controls.Add(this.labelControl35);
            this.groupControl1.Controls.Add(this.labelControl36);
            this.groupControl1.Controls.Add(this.labelControl37);
            this.groupControl1.Controls.Add(this.labelControl38);
            this.groupControl1.Controls.Add(this.labelControl40);
            this.groupControl1.Controls.Add(this.labelControl24);
            this.groupControl1.Controls.Add(this.labelControl23);
            this.groupControl1.Controls.Add(this.labelControl22);
            this.groupControl1.Controls.Add(this.labelControl21);
            this.groupControl1.Controls.Add(this.tbNearBarsBreak);
            this.groupControl1.Controls.Add(this.tbNearBarsD4);
            this.groupControl1.Controls.Add(this.tbNearBarsFp);
            this.groupControl1.Location = new System.Drawing.Point(10, 10);
            this.groupControl1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(575, 366);
            this.groupControl1.TabIndex = 88;
            this.groupControl1.Text = "Measure Trees From Distance American Scale Relaskop";
            // 
            // labelControl20
            // 
            this.labelControl20.Location = new System.Drawing.Point(12, 31);
            this.labelControl20.Name = "labelControl20";
            this.labelControl20.Size = new System.Drawing.Size(52, 13);
            this.labelControl20.TabIndex = 139;
            this.labelControl20.Text = "Change FP";
            // 
            // tbTreeFp
            // 
            this.tbTreeFp.EditValue = "";
            this.tbTreeFp.EnterMoveNextControl = true;
            this.tbTreeFp.Location = new System.Drawing.Point(185, 27);
            this.tbTreeFp.Name = "tbTreeFp";
            this.tbTreeFp.Properties.Appearance.Options.UseTextOptions = true;
            this.tbTreeFp.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.tbTreeFp.Size = new System.Drawing.Size(53, 20);
            this.tbTreeFp.TabIndex = 138;
            this.tbTreeFp.Tag = "\"Near Bars @ FP\"";
            // 
            // labelControl19
            // 
            this.labelControl19.Location = new System.Drawing.Point(215, 55);
            this.labelControl19.Name = "labelControl19";
            this.labelControl19.Size = new System.Drawing.Size(31, 13);
            this.labelControl19.TabIndex = 136;
            this.labelControl19.Text = "LASER";
            // 
            // separatorControl3
            // 
            this.separatorControl3.LineColor = System.Drawing.Color.Gray;
            this.separatorControl3.Location = new System.Drawing.Point(4, 42);
            this.separatorControl3.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.separatorControl3.Name = "separatorControl3";
            this.separatorControl3.Padding = new System.Windows.Forms.Padding(8, 7, 8, 7);
            this.separatorControl3.Size = new System.Drawing.Size(553, 19);
            this.separatorControl3.TabIndex = 137;
            // 
            // labelControl16
            // 
            this.labelControl16.Appearance.Font = new System.Drawing.Font("Tahoma", 7.8F, System.Drawing.FontStyle.Bold);
            this.labelControl16.Appearance.Options.UseFont = true;
            this.labelControl16.Location = new System.Drawing.Point(258, 188);
            this.labelControl16.Name = "labelControl16";
            this.labelControl16.Size = new System.Drawing.Size(22, 12);
            this.labelControl16.TabIndex = 134;
            this.labelControl16.Text = "FAR";
            // 
            // labelControl17
            // 
            this.labelControl17.Appearance.Font = new System.Drawing.Font("Tahoma", 7.8F, System.Drawing.FontStyle.Bold);
            this.labelControl17.Appearance.Options.UseFont = true;
            this.labelControl17.Location = new System.Drawing.Point(197, 188);
            this.labelControl17.Name = "labelControl17";
            this.labelControl17.Size = new System.Drawing.Size(29, 12);
            this.labelControl17.TabIndex = 133;
            this.labelControl17.Text = "NEAR";
            // 
            // labelControl15
            // 
            this.labelControl15.Appearance.Font = new System.Drawing.Font("Tahoma", 7.8F, System.Drawing.FontStyle.Bold);
            this.labelControl15.Appearance.Options.UseFont = true;
            this.labelControl15.Location = new System.Drawing.Point(348, 71);
            this.labelControl15.Name = "labelControl15";
            this.labelControl15.Size = new System.Drawing.Size(28, 12);
            this.labelControl15.TabIndex = 132;
            this.labelControl15.Text = "BARS";
            // 
            // labelControl14
            // 
            this.labelControl14.Appearance.Font = new System.Drawing.Font("Tahoma", 7.8F, System.Drawing.FontStyle.Bold);
            this.labelControl14.Appearance.Options.UseFont = true;
            this.labelControl14.Location = new System.Drawing.Point(258, 71);
            this.labelControl14.Name = "labelControl14";
            this.labelControl14.Size = new System.Drawing.Size(22, 12);
            this.labelControl14.TabIndex = 131;
            this.labelControl14.Text = "FAR";
            // 
            // labelControl13
            // 
            this.labelControl13.Appearance.Font = new System.Drawing.Font("Tahoma", 7.8F, System.Drawing.FontStyle.Bold);
            this.labelControl13.Appearance.Options.UseFont = true;
            this.labelControl13.Location = new System.Drawing.Point(197, 71);
            this.labelControl13.Name = "labelControl13";
            this.labelControl13.Size = new System.Drawing.Size(29, 12);
            this.labelControl13.TabIndex = 130;
            this.labelControl13.Text = "NEAR";
            // 
            // tbFarTotalHt
            // 
            this.tbFarTotalHt.EditValue = "";
            this.tbFarTotalHt.EnterMoveNextControl = true;
            this.tbFarTotalHt.Location = new System.Drawing.Point(244, 278);
            this.tbFarTotalHt.Name = "tbFarTotalHt";
            this.tbFarTotalHt.Properties.Appearance.Options.UseTextOptions = true;
            this.tbFarTotalHt.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.tbFarTotalHt.Size = new System.Drawing.Size(53, 20);
            this.tbFarTotalHt.TabIndex = 9;
            this.tbFarTotalHt.Tag = "\"Far Total Height\"";
            // 
            // labelControl12
            // 
            this.labelControl12.Location = new System.Drawing.Point(12, 282);
            this.labelControl12.Name = "labelControl12";
            this.labelControl12.Size = new System.Drawing.Size(57, 13);
            this.labelControl12.TabIndex = 128;
            this.labelControl12.Text = "Total height";
            // 
            // labelControl11
            // 
            this.labelControl11.Location = new System.Drawing.Point(525, 187);
            this.labelControl11.Name = "labelControl11";
            this.labelControl11.Size = new System.Drawing.Size(11, 13);
            this.labelControl11.TabIndex = 127;
            this.labelControl11.Text = "%";
            // 
            // labelControl10
            // 
            this.labelControl10.Location = new System.Drawing.Point(451, 187);
            this.labelControl10.Name = "labelControl10";
            this.labelControl10.Size = new System.Drawing.Size(41, 13);
            this.labelControl10.TabIndex = 126;
            this.labelControl10.Text = "TOPOGS";
            // 
            // labelControl9
            // 
            this.labelControl9.Location = new System.Drawing.Point(469, 171);
            this.labelControl9.Name = "labelControl9";
            this.labelControl9.Size = new System.Drawing.Size(71, 13);
            this.labelControl9.TabIndex = 125;
            this.labelControl9.Text = "RANGEFINDER";
            // 
            // tbTopogTotalHt
            // 
            this.tbTopogTotalHt.EditValue = "";
            this.tbTopogTotalHt.EnterMoveNextControl = true;
            this.tbTopogTotalHt.Location = new System.Drawing.Point(445, 281);
            this.tbTopogTotalHt.Name = "tbTopogTotalHt";
            this.tbTopogTotalHt.Properties.Appearance.Options.UseTextOptions = true;
            this.tbTopogTotalHt.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.tbTopogTotalHt.Size = new System.Drawing.Size(53, 20);
            this.tbTopogTotalHt.TabIndex = 13;
            this.tbTopogTotalHt.Tag = "\"TOPOG TOTAL HT\"";
            // 
            // tbPercentTotalHt
            // 
            this.tbPercentTotalHt.EditValue = "";
            this.tbPercentTotalHt.EnterMoveNextControl = true;
            this.tbPercentTotalHt.Location = new System.Drawing.Point(504, 281);
            this.tbPercentTotalHt.Name = "tbPercentTotalHt";
            this.tbPercentTotalHt.Properties.Appearance.Options.UseTextOptions = true;
            this.tbPercentTotalHt.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.tbPercentTotalHt.Size = new System.Drawing.Size(53, 20);
            this.tbPercentTotalHt.TabIndex = 17;
            this.tbPercentTotalHt.Tag = "\"PERCENT TOTAL HT\"";
            // 
            // labelControl8
            // 
            this.labelControl8.Location = new System.Drawing.Point(355, 282);
            this.labelControl8.Name = "labelControl8";
            this.labelControl8.Size = new System.Drawing.Size(51, 13);
            this.labelControl8.TabIndex = 122;
            this.labelControl8.Text = "@ Total Ht";
            // 
            // tbTopogBoleHt
            // 
            this.tbTopogBoleHt.EditValue = "";
            this.tbTopogBoleHt.EnterMoveNextControl = true;
            this.tbTopogBoleHt.Location = new System.Drawing.Point(445, 255);
            this.tbTopogBoleHt.Name = "tbTopogBoleHt";
            this.tbTopogBoleHt.Properties.Appearance.Options.UseTextOptions = true;
            this.tbTopogBoleHt.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.tbTopogBoleHt.Size = new System.Drawing.Size(53, 20);
            this.tbTopogBoleHt.TabIndex = 12;
            this.tbTopogBoleHt.Tag = "\"TOPOG BOLE HT\"";
            // 
            // tbTopogCrown
            // 
            this.tbTopogCrown.EditValue = "";
            this.tbTopogCrown.EnterMoveNextControl = true;
            this.tbTopogCrown.Location = new System.Drawing.Point(445, 229);
            this.tbTopogCrown.Name = "tbTopogCrown";
            this.tbTopogCrown.Properties.Appearance.Options.UseTextOptions = true;
            this.tbTopogCrown.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.tbTopogCrown.Size = new System.Drawing.Size(53, 20);
            this.tbTopogCrown.TabIndex = 11;
            this.tbTopogCrown.Tag = "\"TOPOG CROWN\"";
            // 
            // tbPercentBoleHt
            // 
            this.tbPercentBoleHt.EditValue = "";
            this.tbPercentBoleHt.EnterMoveNextControl = true;
            this.tbPercentBoleHt.Location = new System.Drawing.Point(504, 255);
            this.tbPercentBoleHt.Name = "tbPercentBoleHt";
            this.tbPercentBoleHt.Properties.Appearance.Options.UseTextOptions = true;
            this.tbPercentBoleHt.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.tbPercentBoleHt.Size = new System.Drawing.Size(53, 20);
            this.tbPercentBoleHt.TabIndex = 16;
            this.tbPercentBoleHt.Tag = "\"PERCENT BOLE HT\"";
            // 
            // tbPercentBase
            // 
            this.tbPercentBase.EditValue = "";
            this.tbPercentBase.EnterMoveNextControl = true;
            this.tbPercentBase.Location = new System.Drawing.Point(504, 203);
            this.tbPercentBase.Name = "tbPercentBase";
            this.tbPercentBase.Properties.Appearance.Options.UseTextOptions = true;
            this.tbPercentBase.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.tbPercentBase.Size = new System.Drawing.Size(53, 20);
            this.tbPercentBase.TabIndex = 14;
            this.tbPercentBase.Tag = "\"PERCENT BASE\"";
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(355, 257);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(47, 13);
            this.labelControl5.TabIndex = 117;
            this.labelControl5.Text = "@ Bole Ht";
            // 
            // labelControl6
            // 
            this.labelControl6.Location = new System.Drawing.Point(355, 232);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(57, 13);
            this.labelControl6.TabIndex = 116;
            this.labelControl6.Text = "Crown base";
            // 
            // labelControl7
            // 
            this.labelControl7.Location = new System.Drawing.Point(355, 207);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(23, 13);
            this.labelControl7.TabIndex = 115;
            this.labelControl7.Text = "Base";
            // 
            // tbPercentCrown
            // 
            this.tbPercentCrown.EditValue = "";
            this.tbPercentCrown.EnterMoveNextControl = true;
            this.tbPercentCrown.Location = new System.Drawing.Point(504, 229);
            this.tbPercentCrown.Name = "tbPercentCrown";
            this.tbPercentCrown.Properties.Appearance.Options.UseTextOptions = true;
            this.tbPercentCrown.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.tbPercentCrown.Size = new System.Drawing.Size(53, 20);
            this.tbPercentCrown.TabIndex = 15;
            this.tbPercentCrown.Tag = "\"PERCENT CROWN\"";
            // 
            // tbTopogBase
            // 
            this.tbTopogBase.EditValue = "";
            this.tbTopogBase.EnterMoveNextControl = true;
            this.tbTopogBase.Location = new System.Drawing.Point(445, 203);
            this.tbTopogBase.Name = "tbTopogBase";
            this.tbTopogBase.Properties.Appearance.Options.UseTextOptions = true;
            this.tbTopogBase.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.tbTopogBase.Size = new System.Drawing.Size(53, 20);
            this.tbTopogBase.TabIndex = 10;
            this.tbTopogBase.Tag = "\"TOPOG BASE\"";
            // 
            // tbFarBoleHt
            // 
            this.tbFarBoleHt.EditValue = "";
            this.tbFarBoleHt.EnterMoveNextControl = true;
            this.tbFarBoleHt.Location = new System.Drawing.Point(244, 253);
            this.tbFarBoleHt.Name = "tbFarBoleHt";
            this.tbFarBoleHt.Properties.Appearance.Options.UseTextOptions = true;
            this.tbFarBoleHt.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.tbFarBoleHt.Size = new System.Drawing.Size(53, 20);
            this.tbFarBoleHt.TabIndex = 8;
            this.tbFarBoleHt.Tag = "\"Far Bole Height\"";
            // 
            // tbFarDist
            // 
            this.tbFarDist.EditValue = "";
            this.tbFarDist.EnterMoveNextControl = true;
            this.tbFarDist.Location = new System.Drawing.Point(244, 203);
            this.tbFarDist.Name = "tbFarDist";
            this.tbFarDist.Properties.Appearance.Options.UseTextOptions = true;
            this.tbFarDist.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.tbFarDist.Size = new System.Drawing.Size(53, 20);
            this.tbFarDist.TabIndex = 6;
            this.tbFarDist.Tag = "\"Far Horizontal Distance\"";
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(12, 257);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(53, 13);
            this.labelControl2.TabIndex = 110;
            this.labelControl2.Text = "Bole height";
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(12, 232);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(57, 13);
            this.labelControl3.TabIndex = 109;
            this.labelControl3.Text = "Crown base";
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(12, 207);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(91, 13);
            this.labelControl4.TabIndex = 108;
            this.labelControl4.Text = "Dist to face of tree";
            // 
            // tbFarCrown
            // 
            this.tbFarCrown.EditValue = "";
            this.tbFarCrown.EnterMoveNextControl = true;
            this.tbFarCrown.Location = new System.Drawing.Point(244, 229);
            this.tbFarCrown.Name = "tbFarCrown";
            this.tbFarCrown.Properties.Appearance.Options.UseTextOptions = true;
            this.tbFarCrown.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.tbFarCrown.Size = new System.Drawing.Size(53, 20);
            this.tbFarCrown.TabIndex = 7;
            this.tbFarCrown.Tag = "\"Far Crown Base\"";
            // 
            // tbNearDist
            // 
            this.tbNearDist.EditValue = "";
            this.tbNearDist.EnterMoveNextControl = true;
            this.tbNearDist.Location = new System.Drawing.Point(185, 203);
            this.tbNearDist.Name = "tbNearDist";
            this.tbNearDist.Properties.Appearance.Options.UseTextOptions = true;
            this.tbNearDist.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.tbNearDist.Size = new System.Drawing.Size(53, 20);
            this.tbNearDist.TabIndex = 5;
            this.tbNearDist.Tag = "\"Near Horizontal Distance\"";
            // 
            // tbTargetTdf_510
            // 
            this.tbTargetTdf_510.EditValue = "";
            this.tbTargetTdf_510.EnterMoveNextControl = true;
            this.tbTargetTdf_510.Location = new System.Drawing.Point(335, 114);
            this.tbTargetTdf_510.Name = "tbTargetTdf_510";
            this.tbTargetTdf_510.Properties.Appearance.Options.UseTextOptions = true;
            this.tbTargetTdf_510.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.tbTargetTdf_510.Properties.ReadOnly = true;
            this.tbTargetTdf_510.Size = new System.Drawing.Size(53, 20);
            this.tbTargetTdf_510.TabIndex = 104;
            this.tbTargetTdf_510.Tag = "\"Stump Height\"";
            // 
            // tbFarBarsBreak
            // 
            this.tbFarBarsBreak.EditValue = "";
            this.tbFarBarsBreak.EnterMoveNextControl = true;
            this.tbFarBarsBreak.Location = new System.Drawing.Point(244, 139);
            this.tbFarBarsBreak.Name = "tbFarBarsBreak";
            this.tbFarBarsBreak.Properties.Appearance.Options.UseTextOptions = true;
            this.tbFarBarsBreak.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.tbFarBarsBreak.Size = new System.Drawing.Size(53, 20);
            this.tbFarBarsBreak.TabIndex = 4;
            this.tbFarBarsBreak.Tag = "\"Far Bars @ break\"";
            // 
            // tbTargetTdf_410
            // 
            this.tbTargetTdf_410.EditValue = "";
            this.tbTargetTdf_410.EnterMoveNextControl = true;
            this.tbTargetTdf_410.Location = new System.Drawing.Point(335, 89);
            this.tbTargetTdf_410.Name = "tbTargetTdf_410";
            this.tbTargetTdf_410.Properties.Appearance.Options.UseTextOptions = true;
            this.tbTargetTdf_410.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.tbTargetTdf_410.Properties.ReadOnly = true;
            this.tbTargetTdf_410.Size = new System.Drawing.Size(53, 20);
            this.tbTargetTdf_410.TabIndex = 102;
            this.tbTargetTdf_410.Tag = "\"Stump Height\"";
            // 
            // tbFarBarsFp
            // 
            this.tbFarBarsFp.EditValue = "";
            this.tbFarBarsFp.EnterMoveNextControl = true;
            this.tbFarBarsFp.Location = new System.Drawing.Point(244, 89);
            this.tbFarBarsFp.Name = "tbFarBarsFp";
            this.tbFarBarsFp.Properties.Appearance.Options.UseTextOptions = true;
            this.tbFarBarsFp.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.tbFarBarsFp.Size = new System.Drawing.Size(53, 20);
            this.tbFarBarsFp.TabIndex = 3;
            this.tbFarBarsFp.Tag = "\"Far Bars @ FP\"";
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(397, 118);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(143, 13);
            this.labelControl1.TabIndex = 100;
            this.labelControl1.Text = "Target for TDF Bole Ht @5/10";
            // 
            // labelControl41
            // 
            this.labelControl41.Appearance.Font = new System.Drawing.Font("Tahoma", 7.8F, System.Drawing.FontStyle.Bold);
            this.labelControl41.Appearance.Options.UseFont = true;
            this.labelControl41.Location = new System.Drawing.Point(12, 344);
            this.labelControl41.Name = "labelControl41";
            this.labelControl41.Size = new System.Drawing.Size(70, 12);
            this.labelControl41.TabIndex = 99;
            this.labelControl41.Text = "CALCULATED";
            // 
            // separatorControl2
            // 
            this.separatorControl2.LineColor = System.Drawing.Color.Gray;
            this.separatorControl2.Location = new System.Drawing.Point(4, 305);
            this.separatorControl2.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.separatorControl2.Name = "separatorControl2";
            this.separatorControl2.Padding = new System.Windows.Forms.Padding(8, 7, 8, 7);
            this.separatorControl2.Size = new System.Drawing.Size(553, 19);
            this.separatorControl2.TabIndex = 98;
            // 
            // separatorControl1
            // 
            this.separatorControl1.LineColor = System.Drawing.Color.Gray;
            this.separatorControl1.Location = new System.Drawing.Point(4, 159);
            this.separatorControl1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.separatorControl1.Name = "separatorControl1";
            this.separatorControl1.Padding = new System.Windows.Forms.Padding(8, 7, 8, 7);
            this.separatorControl1.Size = new System.Drawing.Size(553, 19);
            this.separatorControl1.TabIndex = 97;
            // 
            // tbResultsTotalHeight
            // 
            this.tbResultsTotalHeight.EditValue = "";
            this.tbResultsTotalHeight.EnterMoveNextControl = true;
            this.tbResultsTotalHeight.Location = new System.Drawing.Point(514, 340);
            this.tbResultsTotalHeight.Name = "tbResultsTotalHeight";
            this.tbResultsTotalHeight.Properties.Appearance.Options.UseTextOptions = true;
            this.tbResultsTotalHeight.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.tbResultsTotalHeight.Properties.ReadOnly = true;
            this.tbResultsTotalHeight.Size = new System.Drawing.Size(36, 20);
            this.tbResultsTotalHeight.TabIndex = 96;
            // 
            // tbResultsCR
            // 
            this.tbResultsCR.EditValue = "";
            this.tbResultsCR.EnterMoveNextControl = true;
            this.tbResultsCR.Location = new System.Drawing.Point(454, 340);
            this.tbResultsCR.Name = "tbResultsCR";
            this.tbResultsCR.Properties.Appearance.Options.UseTextOptions = true;
            this.tbResultsCR.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.tbResultsCR.Properties.ReadOnly = true;
            this.tbResultsCR.Size = new System.Drawing.Size(36, 20);
            this.tbResultsCR.TabIndex = 95;
            // 
            // tbResultsBoleHt
            // 
            this.tbResultsBoleHt.EditValue = "";
            this.tbResultsBoleHt.EnterMoveNextControl = true;
            this.tbResultsBoleHt.Location = new System.Drawing.Point(396, 340);
            this.tbResultsBoleHt.Name = "tbResultsBoleHt";
            this.tbResultsBoleHt.Properties.Appearance.Options.UseTextOptions = true;
            this.tbResultsBoleHt.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.tbResultsBoleHt.Properties.ReadOnly = true;
            this.tbResultsBoleHt.Size = new System.Drawing.Size(36, 20);
            this.tbResultsBoleHt.TabIndex = 94;
            // 
            // tbResultsTDF
            // 
            this.tbResultsTDF.EditValue = "";
            this.tbResultsTDF.EnterMoveNextControl = true;
            this.tbResultsTDF.Location = new System.Drawing.Point(339, 340);
            this.tbResultsTDF.Name = "tbResultsTDF";
            this.tbResultsTDF.Properties.Appearance.Options.UseTextOptions = true;
            this.tbResultsTDF.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.tbResultsTDF.Properties.ReadOnly = true;
            this.tbResultsTDF.Size = new System.Drawing.Size(36, 20);
            this.tbResultsTDF.TabIndex = 93;
            // 
            // tbResultsFF
            // 
            this.tbResultsFF.EditValue = "";
            this.tbResultsFF.EnterMoveNextControl = true;
            this.tbResultsFF.Location = new System.Drawing.Point(281, 340);
            this.tbResultsFF.Name = "tbResultsFF";
            this.tbResultsFF.Properties.Appearance.Options.UseTextOptions = true;
            this.tbResultsFF.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.tbResultsFF.Properties.ReadOnly = true;
            this.tbResultsFF.Size = new System.Drawing.Size(36, 20);
            this.tbResultsFF.TabIndex = 92;
            // 
            // tbResultsD4
            // 
            this.tbResultsD4.EditValue = "";
            this.tbResultsD4.EnterMoveNextControl = true;
            this.tbResultsD4.Location = new System.Drawing.Point(220, 340);
            this.tbResultsD4.Name = "tbResultsD4";
            this.tbResultsD4.Properties.Appearance.Options.UseTextOptions = true;
            this.tbResultsD4.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.tbResultsD4.Properties.ReadOnly = true;
            this.tbResultsD4.Size = new System.Drawing.Size(36, 20);
            this.tbResultsD4.TabIndex = 90;
            // 
            // labelControl34
            // 
            this.labelControl34.Appearance.Options.UseTextOptions = true;
            this.labelControl34.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl34.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Bottom;
            this.labelControl34.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.labelControl34.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl34.Location = new System.Drawing.Point(510, 325);
            this.labelControl34.Name = "labelControl34";
            this.labelControl34.Size = new System.Drawing.Size(45, 13);
            this.labelControl34.TabIndex = 89;
            this.labelControl34.Text = "TH";
            // 
            // labelControl35
            // 
            this.labelControl35.Appearance.Options.UseTextOptions = true;
            this.labelControl35.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl35.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Bottom;
            this.labelControl35.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.labelControl35.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl35.Location = new System.Drawing.Point(450, 325);
            this.labelControl35.Name = "labelControl35";
            this.labelControl35.Size = new System.Drawing.Size(45, 13);
            this.labelControl35.TabIndex = 88;
            this.labelControl35.Text = "CR";
            // 
            // labelControl36
            // 
            this.labelControl36.Appearance.Options.UseTextOptions = true;
            this.labelControl36.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl36.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Bottom;
            this.labelControl36.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.labelControl36.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl36.Location = new System.Drawing.Point(392, 325);
            this.labelControl36.Name = "labelControl36";
            this.labelControl36.Size = new System.Drawing.Size(45, 13);
            this.labelControl36.TabIndex = 87;
            this.labelControl36.Text = "Bole Ht";
            // 
            // labelControl37
            // 
            this.labelControl37.Appearance.Options.UseTextOptions = true;
            this.labelControl37.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl37.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Bottom;
            this.labelControl37.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.labelControl37.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl37.Location = new System.Drawing.Point(335, 325);
            this.labelControl37.Name = "labelControl37";
            this.labelControl37.Size = new System.Drawing.Size(45, 13);
            this.labelControl37.TabIndex = 86;
            this.labelControl37.Text = "TDF";
            // 
            // labelControl38
            // 
            this.labelControl38.Appearance.Options.UseTextOptions = true;
            this.labelControl38.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl38.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Bottom;
            this.labelControl38.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.labelControl38.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl38.Location = new System.Drawing.Point(282, 325);
            this.labelControl38.Name = "labelControl38";
            this.labelControl38.Size = new System.Drawing.Size(36, 13);
            this.labelControl38.TabIndex = 85;
            this.labelControl38.Text = "FF";
            // 
            // labelControl40
            // 
            this.labelControl40.Appearance.Options.UseTextOptions = true;
            this.labelControl40.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl40.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Bottom;
            this.labelControl40.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.labelControl40.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl40.Location = new System.Drawing.Point(215, 325);
            this.labelControl40.Name = "labelControl40";
            this.labelControl40.Size = new System.Drawing.Size(45, 13);
            this.labelControl40.TabIndex = 83;
            this.labelControl40.Text = "D4";
            // 
            // labelControl24
            // 
            this.labelControl24.Location = new System.Drawing.Point(398, 93);
            this.labelControl24.Name = "labelControl24";
            this.labelControl24.Size = new System.Drawing.Size(143, 13);
            this.labelControl24.TabIndex = 44;
            this.labelControl24.Text = "Target for TDF Bole Ht @4/10";
            // 
            // labelControl23
            // 
            this.labelControl23.Location = new System.Drawing.Point(12, 143);
            this.labelControl23.Name = "labelControl23";
            this.labelControl23.Size = new System.Drawing.Size(157, 13);
            this.labelControl23.TabIndex = 43;
            this.labelControl23.Text = "Bars @ visible TDF, break or fork";
            // 
            // labelControl22
            // 
            this.labelControl22.Location = new System.Drawing.Point(12, 118);
            this.labelControl22.Name = "labelControl22";
            this.labelControl22.Size = new System.Drawing.Size(50, 13);
            this.labelControl22.TabIndex = 42;
            this.labelControl22.Text = "Bars @ D4";
            // 
            // labelControl21
            // 
            this.labelControl21.Location = new System.Drawing.Point(12, 93);
            this.labelControl21.Name = "labelControl21";
            this.labelControl21.Size = new System.Drawing.Size(49, 13);
            this.labelControl21.TabIndex = 41;
            this.labelControl21.Text = "Bars @ FP";
            // 
            // tbNearBarsBreak
            // 
            this.tbNearBarsBreak.EditValue = "";
            this.tbNearBarsBreak.EnterMoveNextControl = true;
            this.tbNearBarsBreak.Location = new System.Drawing.Point(185, 139);
            this.tbNearBarsBreak.Name = "tbNearBarsBreak";
            this.tbNearBarsBreak.Properties.Appearance.Options.UseTextOptions = true;
            this.tbNearBarsBreak.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.tbNearBarsBreak.Size = new System.Drawing.Size(53, 20);
            this.tbNearBarsBreak.TabIndex = 2;
            this.tbNearBarsBreak.Tag = "\"Near Bars @ break\"";
            this.tbNearBarsBreak.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Editor_MouseUp);
            // 
            // tbNearBarsD4
            // 
            this.tbNearBarsD4.EditValue = "";
            this.tbNearBarsD4.EnterMoveNextControl = true;
            this.tbNearBarsD4.Location = new System.Drawing.Point(185, 114);
            this.tbNearBarsD4.Name = "tbNearBarsD4";
            this.tbNearBarsD4.Properties.Appearance.Options.UseTextOptions = true;
            this.tbNearBarsD4.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.tbNearBarsD4.Size = new System.Drawing.Size(53, 20);
            this.tbNearBarsD4.TabIndex = 1;
            this.tbNearBarsD4.Tag = "\"Near Bars @ D4\"";
            this.tbNearBarsD4.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Editor_MouseUp);
            // 
            // tbNearBarsFp
            // 
            this.tbNearBarsFp.EditValue = "";
            this.tbNearBarsFp.EnterMoveNextControl = true;
            this.tbNearBarsFp.Location = new System.Drawing.Point(185, 89);
            this.tbNearBarsFp.Name = "tbNearBarsFp";
            this.tbNearBarsFp.Properties.Appearance.Options.UseTextOptions = true;
            this.tbNearBarsFp.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.tbNearBarsFp.Size = new System.Drawing.Size(53, 20);
            this.tbNearBarsFp.TabIndex = 0;
            this.tbNearBarsFp.Tag = "\"Near Bars @ FP\"";
            this.tbNearBarsFp.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Editor_MouseUp);
            // 
            // btnClear
            // 
            this.btnClear.Location = new System.Drawing.Point(261, 403);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(75, 23);
            this.btnClear.TabIndex = 89;
            this.btnClear.Text = "CLEAR";
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // CalcRelaskop
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(595, 449);
            this.Controls.Add(this.btnClear);
            this.Controls.Add(this.groupControl1);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnDownload);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CalcRelaskop";
            this.Text = "Calc RD";
            this.Load += new System.EventHandler(this.CalcRDForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dxErrorProvider1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbTreeFp.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.separatorControl3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbFarTotalHt.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbTopogTotalHt.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbPercentTotalHt.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbTopogBoleHt.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbTopogCrown.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbPercentBoleHt.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbPercentBase.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbPercentCrown.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbTopogBase.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbFarBoleHt.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbFarDist.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbFarCrown.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbNearDist.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbTargetTdf_510.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbFarBarsBreak.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbTargetTdf_410.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbFarBarsFp.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.separatorControl2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.separatorControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbResultsTotalHeight.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbResultsCR.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbResultsBoleHt.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbResultsTDF.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbResultsFF.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbResultsD4.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbNearBarsBreak.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbNearBarsD4.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbNearBarsFp.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private SimpleButton btnClose;
        private SimpleButton btnDownload;
        private DXErrorProvider dxErrorProvider1;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.LabelControl labelControl41;
        private DevExpress.XtraEditors.SeparatorControl separatorControl2;
        private DevExpress.XtraEditors.SeparatorControl separatorControl1;
        private DevExpress.XtraEditors.TextEdit tbResultsTotalHeight;
        private DevExpress.XtraEditors.TextEdit tbResultsCR;
        private DevExpress.XtraEditors.TextEdit tbResultsBoleHt;
        private DevExpress.XtraEditors.TextEdit tbResultsTDF;
        private DevExpress.XtraEditors.TextEdit tbResultsFF;
        private DevExpress.XtraEditors.TextEdit tbResultsD4;
        private DevExpress.XtraEditors.LabelControl labelControl34;
        private DevExpress.XtraEditors.LabelControl labelControl35;
        private DevExpress.XtraEditors.LabelControl labelControl36;
        private DevExpress.XtraEditors.LabelControl labelControl37;
        private DevExpress.XtraEditors.LabelControl labelControl38;
        private DevExpress.XtraEditors.LabelControl labelControl40;
        private DevExpress.XtraEditors.LabelControl labelControl24;
        private DevExpress.XtraEditors.LabelControl labelControl23;
        private DevExpress.XtraEditors.LabelControl labelControl22;
        private DevExpress.XtraEditors.LabelControl labelControl21;
        private DevExpress.XtraEditors.TextEdit tbNearBarsBreak;
        private DevExpress.XtraEditors.TextEdit tbNearBarsD4;
        private DevExpress.XtraEditors.TextEdit tbNearBarsFp;
        private DevExpress.XtraEditors.TextEdit tbTargetTdf_510;
        private DevExpress.XtraEditors.TextEdit tbFarBarsBreak;
        private DevExpress.XtraEditors.TextEdit tbTargetTdf_410;
        private DevExpress.XtraEditors.TextEdit tbFarBarsFp;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.TextEdit tbTopogTotalHt;
        private DevExpress.XtraEditors.TextEdit tbPercentTotalHt;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.TextEdit tbTopogBoleHt;
        private DevExpress.XtraEditors.TextEdit tbTopogCrown;
        private DevExpress.XtraEditors.TextEdit tbPercentBoleHt;
        private DevExpress.XtraEditors.TextEdit tbPercentBase;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.TextEdit tbPercentCrown;
        private DevExpress.XtraEditors.TextEdit tbTopogBase;
        private DevExpress.XtraEditors.TextEdit tbFarBoleHt;
        private DevExpress.XtraEditors.TextEdit tbFarDist;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.TextEdit tbFarCrown;
        private DevExpress.XtraEditors.TextEdit tbNearDist;
        private DevExpress.XtraEditors.LabelControl labelControl11;
        private DevExpress.XtraEditors.LabelControl labelControl10;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private DevExpress.XtraEditors.TextEdit tbFarTotalHt;
        private DevExpress.XtraEditors.LabelControl labelControl12;
        private DevExpress.XtraEditors.LabelControl labelControl13;
        private DevExpress.XtraEditors.LabelControl labelControl15;
        private DevExpress.XtraEditors.LabelControl labelControl14;
        private DevExpress.XtraEditors.LabelControl labelControl16;
        private DevExpress.XtraEditors.LabelControl labelControl17;
        private SimpleButton btnClear;
        private DevExpress.XtraEditors.LabelControl labelControl20;
        private DevExpress.XtraEditors.TextEdit tbTreeFp;
        private DevExpress.XtraEditors.LabelControl labelControl19;
        private DevExpress.XtraEditors.SeparatorControl separatorControl3;
    }
}
