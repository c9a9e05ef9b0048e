/*
 * Lays out a one-row totals strip for a landscape page of 1100 by 850 with zero margins, built
 * from seventeen bold, bottom-bordered labels that sit at y 11 with height 23 inside a Detail band
 * 50 high. Only the stand label binds to a data field, "StandName" from an object source typed to
 * FinanceRevenueRecord. The label texts for the totals and averages are left to the Detail
 * BeforePrint handler, which this layout wires up.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using DevExpress.XtraReports.UI;
using Common;
namespace Reports_DevEx {
    /// <summary>
    /// Summary description for PolePilingTotalsSubReport.
    /// </summary>
    public partial class PolePilingTotalsSubReport : DevExpress.XtraReports.UI.XtraReport {
        /// <summary>
        /// Disposed only when non-null; nothing in the layout here assigns it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        
        /// <summary>
        /// The columns tile the row without gaps: stand caption 0–80, stand name 80–115, totals
        /// caption 115–270, five blank cells 270–520, then tons, ccf and mbf, revenue per piece,
        /// acre, ton, ccf and mbf in 50-wide cells, and total revenue 920–1000.
        /// </summary>
        private DevExpress.XtraReports.UI.DetailBand Detail;
        
        private DevExpress.XtraReports.UI.TopMarginBand TopMargin;
        
        private DevExpress.XtraReports.UI.BottomMarginBand BottomMargin;
        
        /// <summary>
        /// Gives the report the FinanceRevenueRecord schema so that the "StandName" binding
        /// resolves.
        /// </summary>
        private DevExpress.DataAccess.ObjectBinding.ObjectDataSource objectDataSource1;
        
        private DevExpress.XtraReports.UI.XRLabel xrlBlank02;

        private DevExpress.XtraReports.UI.XRLabel xrLabel96;

        private DevExpress.XtraReports.UI.XRLabel xrLabel1;

        private DevExpress.XtraReports.UI.XRLabel xrlStandTotalRev;

        private DevExpress.XtraReports.UI.XRLabel xrlStandRevPerPiece;

        private DevExpress.XtraReports.UI.XRLabel xrlStandTotalMbf;

        private DevExpress.XtraReports.UI.XRLabel xrlStandTotalCcf;

        private DevExpress.XtraReports.UI.XRLabel xrlStandTotalTons;

        /// <summary>
        /// The five blank labels get no text or binding here; they carry the bottom border across
        /// columns 270–520 so the rule is unbroken.
        /// </summary>
        private DevExpress.XtraReports.UI.XRLabel xrlBlank01;

        private DevExpress.XtraReports.UI.XRLabel xrLabel95;

        private DevExpress.XtraReports.UI.XRLabel xrlStandRevPerMbf;

        private DevExpress.XtraReports.UI.XRLabel xrlStandRevPerTon;

        private DevExpress.XtraReports.UI.XRLabel xrlStandRevPerCcf;

        private DevExpress.XtraReports.UI.XRLabel xrlStandRevPerAcre;

        private DevExpress.XtraReports.UI.XRLabel xrlBlank03;

        private DevExpress.XtraReports.UI.XRLabel xrlBlank05;

        private DevExpress.XtraReports.UI.XRLabel xrlBlank04;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            // Disposes the container only on an explicit dispose, not on a finalizer pass.
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        
        #region Designer generated code
        
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            DevExpress.DataAccess.ObjectBinding.ObjectConstructorInfo objectConstructorInfo1 = new DevExpress.DataAccess.ObjectBinding.ObjectConstructorInfo();
            this.Detail = new DevExpress.XtraReports.UI.DetailBand();
            this.xrlBlank03 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrlBlank02 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel96 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel1 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrlStandTotalRev = new DevExpress.XtraReports.UI.XRLabel();
            this.xrlStandRevPerPiece = new DevExpress.XtraReports.UI.XRLabel();
            this.xrlStandTotalMbf = new DevExpress.XtraReports.UI.XRLabel();
            this.xrlStandTotalCcf = new DevExpress.XtraReports.UI.XRLabel();
            this.xrlStandTotalTons = new DevExpress.XtraReports.UI.XRLabel();
            this.xrlBlank01 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel95 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrlStandRevPerMbf = new DevExpress.XtraReports.UI.XRLabel();
            this.xrlStandRevPerTon = new DevExpress.XtraReports.UI.XRLabel();
            this.xrlStandRevPerCcf = new DevExpress.XtraReports.UI.XRLabel();
            this.xrlStandRevPerAcre = new DevExpress.XtraReports.UI.XRLabel();
            this.TopMargin = new DevExpress.XtraReports.UI.TopMarginBand();
            this.BottomMargin = new DevExpress.XtraReports.UI.BottomMarginBand();
            this.objectDataSource1 = new DevExpress.DataAccess.ObjectBinding.ObjectDataSource();
            this.xrlBlank04 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrlBlank05 = new DevExpress.XtraReports.UI.XRLabel();
            ((System.ComponentModel.ISupportInitialize)(this.objectDataSource1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // Detail
            // 
            this.Detail.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrlBlank05,
            this.xrlBlank04,
            this.xrlBlank03,
            this.xrlBlank02,
            this.xrLabel96,
            this.xrLabel1,
            this.xrlStandTotalRev,
            this.xrlStandRevPerPiece,
            this.xrlStandTotalMbf,
            this.xrlStandTotalCcf,
            this.xrlStandTotalTons,
            this.xrlBlank01,
            this.xrLabel95,
            this.xrlStandRevPerMbf,
            this.xrlStandRevPerTon,
            this.xrlStandRevPerCcf,
            this.xrlStandRevPerAcre});
            this.Detail.HeightF = 50F;
            this.Detail.Name = "Detail";
            this.Detail.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Detail.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.Detail.BeforePrint += new DevExpress.XtraReports.UI.BeforePrintEventHandler(this.Detail_BeforePrint);
            // 
            // xrlBlank03
            // 
            this.xrlBlank03.BorderDashStyle = DevExpress.XtraPrinting.BorderDashStyle.Solid;
            this.xrlBlank03.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
            this.xrlBlank03.BorderWidth = 2F;
            this.xrlBlank03.Font = new System.Drawing.Font("Times New Roman", 8.25F, System.Drawing.FontStyle.Bold);
            this.xrlBlank03.LocationFloat = new DevExpress.Utils.PointFloat(370F, 11F);
            this.xrlBlank03.Name = "xrlBlank03";
            this.xrlBlank03.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrlBlank03.SizeF = new System.Drawing.SizeF(50F, 23F);
            this.xrlBlank03.StylePriority.UseBorderDashStyle = false;
            this.xrlBlank03.StylePriority.UseBorders = false;
            this.xrlBlank03.StylePriority.UseBorderWidth = false;
            this.xrlBlank03.StylePriority.UseFont = false;
            this.xrlBlank03.StylePriority.UseTextAlignment = false;
            this.xrlBlank03.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.xrlBlank03.TextFormatString = "{0:n1}";
            // 
            // xrlBlank02
            // 
            this.xrlBlank02.BorderDashStyle = DevExpress.XtraPrinting.BorderDashStyle.Solid;
            this.xrlBlank02.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
            this.xrlBlank02.BorderWidth = 2F;
            this.xrlBlank02.Font = new System.Drawing.Font("Times New Roman", 8.25F, System.Drawing.FontStyle.Bold);
            this.xrlBlank02.LocationFloat = new DevExpress.Utils.PointFloat(319.9999F, 11F);
            this.xrlBlank02.Name = "xrlBlank02";
            this.xrlBlank02.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrlBlank02.SizeF = new System.Drawing.SizeF(50F, 23F);
            this.xrlBlank02.StylePriority.UseBorderDashStyle = false;
            this.xrlBlank02.StylePriority.UseBorders = false;
            this.xrlBlank02.StylePriority.UseBorderWidth = false;
            this.xrlBlank02.StylePriority.UseFont = false;
            this.xrlBlank02.StylePriority.UseTextAlignment = false;
            this.xrlBlank02.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.xrlBlank02.TextFormatString = "{0:#,#}";
            // 
            // xrLabel96
            // 
            this.xrLabel96.BorderDashStyle = DevExpress.XtraPrinting.BorderDashStyle.Solid;
            this.xrLabel96.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
            this.xrLabel96.BorderWidth = 2F;
            this.xrLabel96.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "StandName")});
            this.xrLabel96.Font = new System.Drawing.Font("Times New Roman", 8.25F, System.Drawing.FontStyle.Bold);
            this.xrLabel96.LocationFloat = new DevExpress.Utils.PointFloat(80F, 11F);
            this.xrLabel96.Name = "xrLabel96";
            this.xrLabel96.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel96.SizeF = new System.Drawing.SizeF(35F, 23F);
            this.xrLabel96.StylePriority.UseBorderDashStyle = false;
            this.xrLabel96.StylePriority.UseBorders = false;
            this.xrLabel96.StylePriority.UseBorderWidth = false;
            this.xrLabel96.StylePriority.UseFont = false;
            // 
            // xrLabel1
            // 
            this.xrLabel1.BorderDashStyle = DevExpress.XtraPrinting.BorderDashStyle.Solid;
            this.xrLabel1.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
            this.xrLabel1.BorderWidth = 2F;
            this.xrLabel1.Font = new System.Drawing.Font("Times New Roman", 8.25F, System.Drawing.FontStyle.Bold);
            this.xrLabel1.LocationFloat = new DevExpress.Utils.PointFloat(115F, 11F);
            this.xrLabel1.Name = "xrLabel1";
            this.xrLabel1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel1.SizeF = new System.Drawing.SizeF(155F, 23F);
            this.xrLabel1.StylePriority.UseBorderDashStyle = false;
            this.xrLabel1.StylePriority.UseBorders = false;
            this.xrLabel1.StylePriority.UseBorderWidth = false;
            this.xrLabel1.StylePriority.UseFont = false;
            this.xrLabel1.StylePriority.UseTextAlignment = false;
            this.xrLabel1.Text = "TOTALS & AVERAGES:";
            this.xrLabel1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // xrlStandTotalRev
            // 
            this.xrlStandTotalRev.BorderDashStyle = DevExpress.XtraPrinting.BorderDashStyle.Solid;
            this.xrlStandTotalRev.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
            this.xrlStandTotalRev.BorderWidth = 2F;
            this.xrlStandTotalRev.Font = new System.Drawing.Font("Times New Roman", 8.25F, System.Drawing.FontStyle.Bold);
            this.xrlStandTotalRev.LocationFloat = new DevExpress.Utils.PointFloat(920F, 11F);
            this.xrlStandTotalRev.Name = "xrlStandTotalRev";
            this.xrlStandTotalRev.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrlStandTotalRev.SizeF = new System.Drawing.SizeF(80F, 23F);
            this.xrlStandTotalRev.StylePriority.UseBorderDashStyle = false;
            this.xrlStandTotalRev.StylePriority.UseBorders = false;
            this.xrlStandTotalRev.StylePriority.UseBorderWidth = false;
            this.xrlStandTotalRev.StylePriority.UseFont = false;
            this.xrlStandTotalRev.StylePriority.UseTextAlignment = false;
            this.xrlStandTotalRev.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.xrlStandTotalRev.TextFormatString = "{0:#,#}";
            // 
            // xrlStandRevPerPiece
            // 
            this.xrlStandRevPerPiece.BorderDashStyle = DevExpress.XtraPrinting.BorderDashStyle.Solid;
            this.xrlStandRevPerPiece.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
            this.xrlStandRevPerPiece.BorderWidth = 2F;
            this.xrlStandRevPerPiece.Font = new System.Drawing.Font("Times New Roman", 8.25F, System.Drawing.FontStyle.Bold);
            this.xrlStandRevPerPiece.LocationFloat = new DevExpress.Utils.PointFloat(670F, 11F);
            this.xrlStandRevPerPiece.Name = "xrlStandRevPerPiece";
            this.xrlStandRevPerPiece.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrlStandRevPerPiece.SizeF = new System.Drawing.SizeF(50F, 23F);
            this.xrlStandRevPerPiece.StylePriority.UseBorderDashStyle = false;
            this.xrlStandRevPerPiece.StylePriority.UseBorders = false;
            this.xrlStandRevPerPiece.StylePriority.UseBorderWidth = false;
            this.xrlStandRevPerPiece.StylePriority.UseFont = false;
            this.xrlStandRevPerPiece.StylePriority.UseTextAlignment = false;
            this.xrlStandRevPerPiece.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.xrlStandRevPerPiece.TextFormatString = "{0:n2}";
            // 
            // xrlStandTotalMbf
            // 
            this.xrlStandTotalMbf.BorderDashStyle = DevExpress.XtraPrinting.BorderDashStyle.Solid;
            this.xrlStandTotalMbf.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
            this.xrlStandTotalMbf.BorderWidth = 2F;
            this.xrlStandTotalMbf.Font = new System.Drawing.Font("Times New Roman", 8.25F, System.Drawing.FontStyle.Bold);
            this.xrlStandTotalMbf.LocationFloat = new DevExpress.Utils.PointFloat(620F, 11F);
            this.xrlStandTotalMbf.Name = "xrlStandTotalMbf";
            this.xrlStandTotalMbf.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrlStandTotalMbf.SizeF = new System.Drawing.SizeF(50F, 23F);
            this.xrlStandTotalMbf.StylePriority.UseBorderDashStyle = false;
            this.xrlStandTotalMbf.StylePriority.UseBorders = false;
            this.xrlStandTotalMbf.StylePriority.UseBorderWidth = false;
            this.xrlStandTotalMbf.StylePriority.UseFont = false;
            this.xrlStandTotalMbf.StylePriority.UseTextAlignment = false;
            this.xrlStandTotalMbf.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.xrlStandTotalMbf.TextFormatString = "{0:#,#}";
            // 
            // xrlStandTotalCcf
            // 
            this.xrlStandTotalCcf.BorderDashStyle = DevExpress.XtraPrinting.BorderDashStyle.Solid;
            this.xrlStandTotalCcf.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
            this.xrlStandTotalCcf.BorderWidth = 2F;
            this.xrlStandTotalCcf.Font = new System.Drawing.Font("Times New Roman", 8.25F, System.Drawing.FontStyle.Bold);
            this.xrlStandTotalCcf.LocationFloat = new DevExpress.Utils.PointFloat(570F, 11F);
            this.xrlStandTotalCcf.Name = "xrlStandTotalCcf";
            this.xrlStandTotalCcf.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrlStandTotalCcf.SizeF = new System.Drawing.SizeF(50F, 23F);
            this.xrlStandTotalCcf.StylePriority.UseBorderDashStyle = false;
            this.xrlStandTotalCcf.StylePriority.UseBorders = false;
            this.xrlStandTotalCcf.StylePriority.UseBorderWidth = false;
            this.xrlStandTotalCcf.StylePriority.UseFont = false;
            this.xrlStandTotalCcf.StylePriority.UseTextAlignment = false;
            this.xrlStandTotalCcf.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.xrlStandTotalCcf.TextFormatString = "{0:#,#}";
            // 
            // xrlStandTotalTons
            // 
            this.xrlStandTotalTons.BorderDashStyle = DevExpress.XtraPrinting.BorderDashStyle.Solid;
            this.xrlStandTotalTons.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
            this.xrlStandTotalTons.BorderWidth = 2F;
            this.xrlStandTotalTons.Font = new System.Drawing.Font("Times New Roman", 8.25F, System.Drawing.FontStyle.Bold);
            this.xrlStandTotalTons.LocationFloat = new DevExpress.Utils.PointFloat(520F, 11F);
            this.xrlStandTotalTons.Name = "xrlStandTotalTons";
            this.xrlStandTotalTons.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrlStandTotalTons.SizeF = new System.Drawing.SizeF(50F, 23F);
            this.xrlStandTotalTons.StylePriority.UseBorderDashStyle = false;
            this.xrlStandTotalTons.StylePriority.UseBorders = false;
            this.xrlStandTotalTons.StylePriority.UseBorderWidth = false;
            this.xrlStandTotalTons.StylePriority.UseFont = false;
            this.xrlStandTotalTons.StylePriority.UseTextAlignment = false;
            this.xrlStandTotalTons.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.xrlStandTotalTons.TextFormatString = "{0:#,#}";
            // 
            // xrlBlank01
            // 
            this.xrlBlank01.BorderDashStyle = DevExpress.XtraPrinting.BorderDashStyle.Solid;
            this.xrlBlank01.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
            this.xrlBlank01.BorderWidth = 2F;
            this.xrlBlank01.Font = new System.Drawing.Font("Times New Roman", 8.25F, System.Drawing.FontStyle.Bold);
            this.xrlBlank01.LocationFloat = new DevExpress.Utils.PointFloat(269.9999F, 11F);
            this.xrlBlank01.Name = "xrlBlank01";
            this.xrlBlank01.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrlBlank01.SizeF = new System.Drawing.SizeF(50F, 23F);
            this.xrlBlank01.StylePriority.UseBorderDashStyle = false;
            this.xrlBlank01.StylePriority.UseBorders = false;
            this.xrlBlank01.StylePriority.UseBorderWidth = false;
            this.xrlBlank01.StylePriority.UseFont = false;
            this.xrlBlank01.StylePriority.UseTextAlignment = false;
            this.xrlBlank01.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.xrlBlank01.TextFormatString = "{0:#,#}";
            // 
            // xrLabel95
            // 
            this.xrLabel95.BorderDashStyle = DevExpress.XtraPrinting.BorderDashStyle.Solid;
            this.xrLabel95.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
            this.xrLabel95.BorderWidth = 2F;
            this.xrLabel95.Font = new System.Drawing.Font("Times New Roman", 8.25F, System.Drawing.FontStyle.Bold);
            this.xrLabel95.LocationFloat = new DevExpress.Utils.PointFloat(0F, 11F);
            this.xrLabel95.Name = "xrLabel95";
            this.xrLabel95.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel95.SizeF = new System.Drawing.SizeF(80F, 23F);
            this.xrLabel95.StylePriority.UseBorderDashStyle = false;
            this.xrLabel95.StylePriority.UseBorders = false;
            this.xrLabel95.StylePriority.UseBorderWidth = false;
            this.xrLabel95.StylePriority.UseFont = false;
            this.xrLabel95.StylePriority.UseTextAlignment = false;
            this.xrLabel95.Text = "STAND(s)";
            this.xrLabel95.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            // 
            // xrlStandRevPerMbf
            // 
            this.xrlStandRevPerMbf.BorderDashStyle = DevExpress.XtraPrinting.BorderDashStyle.Solid;
            this.xrlStandRevPerMbf.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
            this.xrlStandRevPerMbf.BorderWidth = 2F;
            this.xrlStandRevPerMbf.Font = new System.Drawing.Font("Times New Roman", 8.25F, System.Drawing.FontStyle.Bold);
            this.xrlStandRevPerMbf.LocationFloat = new DevExpress.Utils.PointFloat(870F, 11F);
            this.xrlStandRevPerMbf.Name = "xrlStandRevPerMbf";
            this.xrlStandRevPerMbf.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrlStandRevPerMbf.SizeF = new System.Drawing.SizeF(50F, 23F);
            this.xrlStandRevPerMbf.StylePriority.UseBorderDashStyle = false;
            this.xrlStandRevPerMbf.StylePriority.UseBorders = false;
            this.xrlStandRevPerMbf.StylePriority.UseBorderWidth = false;
            this.xrlStandRevPerMbf.StylePriority.UseFont = false;
            this.xrlStandRevPerMbf.StylePriority.UseTextAlignment = false;
            this.xrlStandRevPerMbf.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.xrlStandRevPerMbf.TextFormatString = "{0:n2}";
            // 
            // xrlStandRevPerTon
            // 
            this.xrlStandRevPerTon.BorderDashStyle = DevExpress.XtraPrinting.BorderDashStyle.Solid;
            this.xrlStandRevPerTon.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
            this.xrlStandRevPerTon.BorderWidth = 2F;
            this.xrlStandRevPerTon.Font = new System.Drawing.Font("Times New Roman", 8.25F, System.Drawing.FontStyle.Bold);
            this.xrlStandRevPerTon.LocationFloat = new DevExpress.Utils.PointFloat(770F, 11F);
            this.xrlStandRevPerTon.Name = "xrlStandRevPerTon";
            this.xrlStandRevPerTon.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrlStandRevPerTon.SizeF = new System.Drawing.SizeF(50F, 23F);
            this.xrlStandRevPerTon.StylePriority.UseBorderDashStyle = false;
            this.xrlStandRevPerTon.StylePriority.UseBorders = false;
            this.xrlStandRevPerTon.StylePriority.UseBorderWidth = false;
            this.xrlStandRevPerTon.StylePriority.UseFont = false;
            this.xrlStandRevPerTon.StylePriority.UseTextAlignment = false;
            this.xrlStandRevPerTon.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.xrlStandRevPerTon.TextFormatString = "{0:n2}";
            // 
            // xrlStandRevPerCcf
            // 
            this.xrlStandRevPerCcf.BorderDashStyle = DevExpress.XtraPrinting.BorderDashStyle.Solid;
            this.xrlStandRevPerCcf.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
            this.xrlStandRevPerCcf.BorderWidth = 2F;
            this.xrlStandRevPerCcf.Font = new System.Drawing.Font("Times New Roman", 8.25F, System.Drawing.FontStyle.Bold);
            this.xrlStandRevPerCcf.LocationFloat = new DevExpress.Utils.PointFloat(820F, 11F);
            this.xrlStandRevPerCcf.Name = "xrlStandRevPerCcf";
            this.xrlStandRevPerCcf.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrlStandRevPerCcf.SizeF = new System.Drawing.SizeF(50F, 23F);
            this.xrlStandRevPerCcf.StylePriority.UseBorderDashStyle = false;
            this.xrlStandRevPerCcf.StylePriority.UseBorders = false;
            this.xrlStandRevPerCcf.StylePriority.UseBorderWidth = false;
            this.xrlStandRevPerCcf.StylePriority.UseFont = false;
            this.xrlStandRevPerCcf.StylePriority.UseTextAlignment = false;
            this.xrlStandRevPerCcf.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.xrlStandRevPerCcf.TextFormatString = "{0:n2}";
            // 
            // xrlStandRevPerAcre
            // 
            this.xrlStandRevPerAcre.BorderDashStyle = DevExpress.XtraPrinting.BorderDashStyle.Solid;
            this.xrlStandRevPerAcre.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
            this.xrlStandRevPerAcre.BorderWidth = 2F;
            this.xrlStandRevPerAcre.Font = new System.Drawing.Font("Times New Roman", 8.25F, System.Drawing.FontStyle.Bold);
            this.xrlStandRevPerAcre.LocationFloat = new DevExpress.Utils.PointFloat(720F, 11F);
            this.xrlStandRevPerAcre.Name = "xrlStandRevPerAcre";
            this.xrlStandRevPerAcre.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrlStandRevPerAcre.SizeF = new System.Drawing.SizeF(50F, 23F);
            this.xrlStandRevPerAcre.StylePriority.UseBorderDashStyle = false;
            this.xrlStandRevPerAcre.StylePriority.UseBorders = false;
            this.xrlStandRevPerAcre.StylePriority.UseBorderWidth = false;
            this.xrlStandRevPerAcre.StylePriority.UseFont = false;
            this.xrlStandRevPerAcre.StylePriority.UseTextAlignment = false;
            this.xrlStandRevPerAcre.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.xrlStandRevPerAcre.TextFormatString = "{0:n2}";
            // 
            // TopMargin
            // 
            this.TopMargin.HeightF = 0F;
            this.TopMargin.Name = "TopMargin";
            this.TopMargin.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.TopMargin.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // BottomMargin
            // 
            this.BottomMargin.HeightF = 0F;
            this.BottomMargin.Name = "BottomMargin";
            this.BottomMargin.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.BottomMargin.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // objectDataSource1
            // 
            this.objectDataSource1.Constructor = objectConstructorInfo1;
            this.objectDataSource1.DataSource = typeof(DTOs.FinanceRevenueRecord);
            this.objectDataSource1.Name = "objectDataSource1";
            // 
            // xrlBlank04
            // 
            this.xrlBlank04.BorderDashStyle = DevExpress.XtraPrinting.BorderDashStyle.Solid;
            this.xrlBlank04.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
            this.xrlBlank04.BorderWidth = 2F;
            this.xrlBlank04.Font = new System.Drawing.Font("Times New Roman", 8.25F, System.Drawing.FontStyle.Bold);
            this.xrlBlank04.LocationFloat = new DevExpress.Utils.PointFloat(419.9999F, 11F);
            this.xrlBlank04.Name = "xrlBlank04";
            this.xrlBlank04.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrlBlank04.SizeF = new System.Drawing.SizeF(50F, 23F);
            this.xrlBlank04.StylePriority.UseBorderDashStyle = false;
            this.xrlBlank04.StylePriority.UseBorders = false;
            this.xrlBlank04.StylePriority.UseBorderWidth = false;
            this.xrlBlank04.StylePriority.UseFont = false;
            this.xrlBlank04.StylePriority.UseTextAlignment = false;
            this.xrlBlank04.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.xrlBlank04.TextFormatString = "{0:n1}";
            // 
            // xrlBlank05
            // 
            this.xrlBlank05.BorderDashStyle = DevExpress.XtraPrinting.BorderDashStyle.Solid;
            this.xrlBlank05.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
            this.xrlBlank05.BorderWidth = 2F;
            this.xrlBlank05.Font = new System.Drawing.Font("Times New Roman", 8.25F, System.Drawing.FontStyle.Bold);
            this.xrlBlank05.LocationFloat = new DevExpress.Utils.PointFloat(469.9999F, 11F);
            this.xrlBlank05.Name = "xrlBlank05";
            this.xrlBlank05.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrlBlank05.SizeF = new System.Drawing.SizeF(50F, 23F);
            this.xrlBlank05.StylePriority.UseBorderDashStyle = false;
            this.xrlBlank05.StylePriority.UseBorders = false;
            this.xrlBlank05.StylePriority.UseBorderWidth = false;
            this.xrlBlank05.StylePriority.UseFont = false;
            this.xrlBlank05.StylePriority.UseTextAlignment = false;
            this.xrlBlank05.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.xrlBlank05.TextFormatString = "{0:n1}";
            // 
            // PolePilingTotalsSubReport
            // 
            this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.Detail,
            this.TopMargin,
            this.BottomMargin});
            this.ComponentStorage.AddRange(new System.ComponentModel.IComponent[] {
            this.objectDataSource1});
            this.DataSource = this.objectDataSource1;
            this.Font = new System.Drawing.Font("Times New Roman", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Landscape = true;
            this.Margins = new System.Drawing.Printing.Margins(0, 0, 0, 0);
            this.PageHeight = 850;
            this.PageWidth = 1100;
            this.Version = "18.2";
            ((System.ComponentModel.ISupportInitialize)(this.objectDataSource1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }
        
        #endregion
    }
}
