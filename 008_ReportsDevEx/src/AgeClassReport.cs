/*
 * Prints a stand header page whose detail band hosts an age-class subreport, followed by an
 * optional list of processed stands. The caller fills Header, Epilog, Details and Footers before
 * printing. The report's data request binds Header, the subreport's BeforePrint hands Details and
 * Footers to the AgeClassSubReport, and the epilog band binds Epilog.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using DevExpress.XtraCharts;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;

using DTOs;

using Common;

namespace Reports_DevEx
  {
  /// <summary> The age class report with per acre data and total volumes </summary>
  public partial class AgeClassReport : DevExpress.XtraReports.UI.XtraReport, IReportHeader<ReadStandHeader>, IReportEpilogs<ReadStandHeader>, IReportDetails<ComputesSpeciesAgeClassRecord>, IReportLabels<string>, IReportFooter<ComputesSpeciesAgeClassFooter>
    {
    public AgeClassReport()
      {
      InitializeComponent();
      // Must run after InitializeComponent, because it reads the controls that method creates in
      // EpilogHeader.
      buildEpilog();
      }

    public List<ReadStandHeader>   Header         { get; set; }
    public List<ReadStandHeader>   Epilog         { get; set; }
    public List<ComputesSpeciesAgeClassRecord>   Details          { get; set; }
    public List<string> Labels { get; set; }
    public ComputesSpeciesAgeClassFooter Footers { get; set; }

    #region Methods

    public void buildEpilog()
      {
      if (IsDisposed) return;

      //  Create the report epilog data cells
      (var tmpXRLs, var tmpWidths) = BuildEpilogDetails.buildDetailRow(EpilogHeader.AllControls<XRControl>());

      epilogBand.Controls.AddRange(tmpXRLs);

      BuildEpilogDetails.applyPositions(tmpXRLs, tmpWidths);
      }

    #endregion

    private void EpilogReport_DataSourceDemanded(object sender, EventArgs e)
      {
      if (sender is DetailReportBand)
        (sender as DetailReportBand).DataSource =  Epilog;
      }

    private void EpilogReport_BeforePrint(object sender, CancelEventArgs e)
      {
      // A null Epilog makes the lifted comparison false, so the epilog stays hidden.
      bool tmpHasEpilog = Epilog?.Count > 0;

      // The main header is hidden only here; AgeClassReport_DataSourceDemanded sets it visible
      // again on the next data request.
      if (tmpHasEpilog)
        MainHeader.Visible = false;
      EpilogReport.Visible = tmpHasEpilog;
      }

    private void AgeClassReport_DataSourceDemanded(object sender, EventArgs e)
      {
      MainHeader.Visible = true;
      if (sender is XtraReport)
        (sender as XtraReport).DataSource = Header;
      }

    private void xrSubreport1_BeforePrint(object sender, CancelEventArgs e)
      {
      var tmpSubReport = sender as XRSubreport;
      if (tmpSubReport == null) return;

      // Details is reassigned every time the subreport prints.
      tmpSubReport.ReportSource.DataSource = Details;

      var tmpSubReportRpt = tmpSubReport.ReportSource as AgeClassSubReport;
      // Footers reach the subreport only when its source is an AgeClassSubReport.
      if (tmpSubReportRpt == null) return;

      tmpSubReportRpt.Footers = Footers;
      }
    }
  }
