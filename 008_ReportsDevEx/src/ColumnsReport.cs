using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using DevExpress.Utils;
using DevExpress.XtraReports.UI;
using DTOs;

namespace Reports_DevEx
{
    /// <summary>
    /// A listing laid out from its columns: a caption row, a row per record of DataSource and a row per
    /// footer record. A column takes its value from whichever of its functions accepts the record's type.
    /// </summary>
    public class ColumnsSubReport : XtraReport
    {
        readonly ReportHeaderBand _captions = new ReportHeaderBand { HeightF = 20 };
        readonly DetailBand _detail = new DetailBand { HeightF = 20 };
        readonly ReportFooterBand _footer = new ReportFooterBand();
        readonly List<(float width, string format, Delegate[] values)> _columns = new List<(float, string, Delegate[])>();

        public IEnumerable FooterRows { get; set; }

        public ColumnsSubReport()
        {
            Bands.AddRange(new Band[] { _captions, _detail, _footer });
            _footer.BeforePrint += (s, e) =>
            {
                _footer.Controls.Clear();
                float y = 0;
                foreach (var row in FooterRows ?? new object[0])
                {
                    float x = 0;
                    foreach (var c in _columns) { _footer.Controls.Add(new XRLabel { LocationFloat = new PointFloat(x, y), WidthF = c.width, Text = Cell(row, c.format, c.values) }); x += c.width; }
                    y += 20;
                }
                _footer.HeightF = y;
            };
        }

        public ColumnsSubReport Column(string caption, float width, string format, params Delegate[] values)
        {
            float x = _columns.Sum(c => c.width);
            _columns.Add((width, format, values));
            _captions.Controls.Add(new XRLabel { Text = caption, LocationFloat = new PointFloat(x, 0), WidthF = width });
            var cell = new XRLabel { LocationFloat = new PointFloat(x, 0), WidthF = width };
            cell.BeforePrint += (s, e) => cell.Text = Cell(GetCurrentRow(), format, values);
            _detail.Controls.Add(cell);
            return this;
        }

        /// <summary>The record's value by the function for its type, formatted; blank when none applies or the value is null.</summary>
        public static string Cell(object row, string format, Delegate[] values)
        {
            var f = row == null ? null : values.FirstOrDefault(v => v.GetType().GetGenericArguments()[0].IsInstanceOfType(row));
            var value = f?.DynamicInvoke(row);
            return value == null ? "" : string.Format(format ?? "{0}", value);
        }

        /// <summary>The inner summaries then the outer one.</summary>
        public static IEnumerable Footers<T>(ComboFooters<T> f) where T : class =>
            f == null ? null : (f.inner_sumry ?? new List<T>()).Concat(new[] { f.outer_sumry }).Where(x => x != null).ToList();
    }

    /// <summary>
    /// A stand report: its title and page on every page, per stand (Header row) the tract and stand and
    /// the listing of Rows with FooterRows, and the list of stands (Epilog) at the end.
    /// </summary>
    public class ColumnsReport : XtraReport, IReportHeader<ReadStandHeader>, IReportEpilogs<ReadStandHeader>
    {
        public List<ReadStandHeader> Header { get; set; }
        public List<ReadStandHeader> Epilog { get; set; }

        protected readonly ColumnsSubReport Listing = new ColumnsSubReport();
        /// <summary>Holds the listing; a report may put another sub-report in its place.</summary>
        protected readonly XRSubreport ListingHost;
        protected virtual IList Rows => null;
        protected virtual IEnumerable FooterRows => null;

        public ColumnsReport(string title)
        {
            Name = GetType().Name;
            DisplayName = title;
            var page = new PageHeaderBand { HeightF = 25 };
            page.Controls.AddRange(new XRControl[] { new XRLabel { Text = title, WidthF = 500 }, new XRPageInfo { LocationFloat = new PointFloat(600, 0), WidthF = 150 } });
            var detail = new DetailBand { HeightF = 45 };
            float x = 0;
            foreach (var (caption, field) in new[] { ("Tract:", "TractName"), ("Stand:", "StandName"), ("Acres:", "Acres") })
            {
                var value = new XRLabel { LocationFloat = new PointFloat(x + 60, 0), WidthF = 140 };
                value.DataBindings.Add(new XRBinding("Text", null, field));
                detail.Controls.AddRange(new XRControl[] { new XRLabel { Text = caption, LocationFloat = new PointFloat(x, 0), WidthF = 60 }, value });
                x += 220;
            }
            ListingHost = new XRSubreport { ReportSource = Listing, LocationFloat = new PointFloat(0, 25) };
            ListingHost.BeforePrint += (s, e) => { ListingHost.ReportSource.DataSource = Rows; Listing.FooterRows = FooterRows; };
            detail.Controls.Add(ListingHost);

            var stands = new ColumnsSubReport()
                .Column("Tract", 200, null, (ReadStandHeader h) => h.TractName)
                .Column("Stand", 200, null, (ReadStandHeader h) => h.StandName)
                .Column("State", 100, null, (ReadStandHeader h) => h.State)
                .Column("County", 200, null, (ReadStandHeader h) => h.County);
            var epilog = new ReportFooterBand { PageBreak = PageBreak.BeforeBand };
            epilog.Controls.Add(new XRSubreport { ReportSource = stands });
            epilog.BeforePrint += (s, e) => { epilog.Visible = Epilog?.Count > 0; stands.DataSource = Epilog; };
            Bands.AddRange(new Band[] { page, detail, epilog });
            DataSourceDemanded += (s, e) => DataSource = Header;
        }
    }
}
