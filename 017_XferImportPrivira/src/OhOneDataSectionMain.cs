/*
 * Builds section records for an import session by grouping master rows on township, range, section
 * and tract and left-joining them to section-data rows on a match key built from those four
 * fields. Each result carries the session's project id, and the same match key serves as the
 * tracking key.
 */
using DbAccess;
using DbDrivers;
using Db_Two2;
using Xfer;
using Common;
using System.Linq;
using Db_Oh8;
using System.Collections.Generic;

namespace XferImportPrivira
{
    internal class OhOneDataSectionMain : XferImporter<Db_Two2.DataSectionMain>
    {
        protected override int getcount(DbHandler ohOne, int id_ImporterStatus)
        => base.Get(ohOne, id_ImporterStatus).Count();
        protected override System.Func<Db_Two2.DataSectionMain, string> getTrackingPredicate() => x => x.MatchKey;
        protected override List<Db_Two2.DataSectionMain> get(DbHandler ohOne, int id_ImporterStatus)
        {
            var session = ohOne._ImportHandler.ImportStatus.Session(id_ImporterStatus);
            // Returns null, the default for a list, when no session exists for the given status
            // id.
            if (session == null) { return default(List<Db_Two2.DataSectionMain>); }
            var xCompanyMainId = session.CompanyMainId;
            // Value throws if the session has no project id.
            var ProjectId = session.DataProjectMainId.Value;

            #region TMaster

            var x = ((AdoReader<Db_Oh8.TMASTER>)ohOne._ClientHandler.T_Master).ReadAll();

            // Group the data
            var G_Master = x.GroupBy(s => new { s.Township, s.Range, s.Section, s.Tract }).ToList();

            #endregion

            #region SecData

            // Read all the SecData
            var q = ((AdoReader<Db_Oh8.TSECDATA>)ohOne._ClientHandler.T_SecData).ReadAll().ToList();

            #endregion


            // Each master group yields one record per matching section-data row, so two matches
            // give two records with the same key; DefaultIfEmpty keeps groups with no match as a
            // single record whose Owner and LegalAcres are null.
            var gj = G_Master.GroupJoin(
                    q,
                    s => Common.Helper.BuildMatchKey(s.Key.Township, s.Key.Range, s.Key.Section, s.Key.Tract),
                    s2 => Common.Helper.BuildMatchKey(s2.Township, s2.Range, s2.Section, s2.Tract),
                    (s, gj0) => new { s, gj0 }
                )
                .SelectMany(
                    b => b.gj0.DefaultIfEmpty(),
                    (b, sec) => new Db_Two2.DataSectionMain()
                    {
                        MatchKey = Common.Helper.BuildMatchKey(b.s.Key.Township, b.s.Key.Range, b.s.Key.Section, b.s.Key.Tract),
                        DataProjectMainId = ProjectId,
                        Township = b.s.Key.Township,
                        Range = b.s.Key.Range,
                        Section = b.s.Key.Section,
                        Tract = b.s.Key.Tract,
                        Owner = sec?.Owner,
                        LegalAcres = sec?.Legal_Acres
                    }
                )
                .ToList();

            return gj;
        }
    }
}
