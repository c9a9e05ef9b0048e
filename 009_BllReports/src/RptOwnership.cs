/*
 * Lists ownership records for the sections behind the selected ids, with acre totals. buildHeader
 * creates the _header that compute later fills with the project name and total legal acres, so the
 * header is only filled when buildHeader runs before buildDetails. compute maps each id through
 * section links to a parent, loads one ownership record per distinct parent, sorts them and sums a
 * footer. buildFooter and Assign return the stored fields.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Common;
using Db_Two2;
using DTOs;
using ObneBex;

namespace BllReports
{
    public class RptOwnership:ReportBase
    {
        private List<FormsOwnershipRecord> _details;
        private FormsOwnershipRecord _footer;
        private ReadStandHeader _header;

        public override bool AlwaysCombined => true;
        public override bool ExcludeNtns => false;
        public override bool CruisedOnly => false;
        public override bool AlwaysSelectAll => true;

        public override bool Assign(object report, ReportData data)
        {
            var r = report as IReportDetails<FormsOwnershipRecord>;
            var h = report as IReportFooter<FormsOwnershipRecord>;
            if (r == null || h == null) return false;

            r.Details = _details;
            h.Footers = _footer;
            return base.Assign(report, data);
        }

        internal override object buildHeader(One8Handler db, OptionsReport rptOptions, ReportData ongoing, List<int> ids)
        {
            _header = new ReadStandHeader();
            return new List<ReadStandHeader> {_header};
        }

        internal override async Task<object> buildDetails(One8Handler db, OptionsReport rptOptions, ReportData ongoing)
        {
            compute(db, rptOptions);
            return _details;
        }

        internal override object buildFooter(One8Handler db, ReportData ongoing)
        {
            return _footer;
        }

        private void compute(One8Handler db, OptionsReport options)
        {
            var data = db.Sections.PullOwnershipForEdits(db, _project._DbData.Id);
            var links = db.Sections.ReadSectionLinks(_project._DbData.Id);

            var details = new List<FormsOwnershipRecord>();
            var uniques = new List<int>();

            // Several ids can link to the same parent, and uniques keeps each parent once; ids
            // with no link are skipped. A parent is marked as seen before its record lookup, so a
            // parent with no record is not looked up again.
            foreach (var id in _ids)
            {
                var standId = links.FirstOrDefault(x => x.Id == id)?.Parent;
                if (!standId.HasValue || uniques.Contains(standId.Value)) continue;

                uniques.Add(standId.Value);
                var row = data.FirstOrDefault(x => x.Id == standId.Value);
                if (row == null) continue;

                // With ShowZmzpStands set and positive legal acres, stand acres are replaced by
                // legal acres; for example, legal 12.5 gives StandAcres 12.5, while legal 0 or a
                // null ownership leaves StandAcres unchanged.
                if (options.ShowZmzpStands && row.ownership?.LegalAcres > 0)
                    row.StandAcres = (float?) row.ownership?.LegalAcres;

                details.Add(row);
            }

            _details = details.OrderBy(x => x.ownership.Township)
                              .ThenBy(x => x.ownership.Range)
                              .ThenBy(x => x.ownership.Section)
                              .ThenBy(x => x.ownership.Tract).ToList();

            // Null values count as 0 in both sums, and the footer carries the sums in the same
            // fields that the detail rows use.
            double? acres = 0, standAcres = 0;
            foreach (var row in _details)
            {
                acres += row.ownership?.LegalAcres ?? 0;
                standAcres += row.StandAcres ?? 0;
            }

            _footer = new FormsOwnershipRecord {ownership = new DataSectionMain {LegalAcres = acres}, StandAcres = (float?) standAcres};

            // Without a prior buildHeader there is no header object to fill, so only the details
            // and footer are produced.
            if (_header == null) return;

            _header.ProjectName = _project.DbData()?.ProjectName;
            _header.Acres = acres;
        }
    }
}
