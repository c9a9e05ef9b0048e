/*
 * Turns the four site index slots of each master row into one row per positive value, keyed by the
 * stand match key; null and zero slots fall out through the ?? 0 test. An inner join to the
 * project's stands keeps only rows whose stand is imported. skipAlready then drops the stand and
 * sequence pairs the project already has.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Common;
using DbAccess;
using Db_Two2;
using Xfer;

namespace XferImportPocketEasy
{
    /// <summary>
    /// The four site indexes of each master record, with the slot number 1 to 4 as the sequence that
    /// the species site index map joins on; empty and zero values are left out.
    /// </summary>
    internal class PocketEasyDataStandSiteIndex : XferImporter<DataStandSiteIndex>
    {
        protected override int getcount(DbHandler ohOne, int id_ImporterStatus) => base.Get(ohOne, id_ImporterStatus).Count();

        /// <summary>
        /// e.g. "12:3" for the third slot of stand 12.
        /// </summary>
        protected override Func<DataStandSiteIndex, string> getTrackingPredicate() => x => $"{x.DataStandMainId}:{x.Sequence}";

        protected override List<DataStandSiteIndex> get(DbHandler ohOne, int id_ImporterStatus)
        {
            int? project = ohOne._ImportHandler.ImportStatus.ProjectId(id_ImporterStatus);
            if (!project.HasValue) { return null; }
            var stands = ohOne._One8Handler.Stands.GetMatchKeys(project.Value);
            var ndxs = ohOne._PocketEasyHandler.P_Master.Cache.SelectMany(m =>
                    new[] { m.SiteIndex1, m.SiteIndex2, m.SiteIndex3, m.SiteIndex4 }
                    .Select((si, i) => (key: Helper.BuildMatchKey(m.Township, m.Range, m.Section, m.Type, m.Tract), seq: i + 1, si)))
                .Where(x => (x.si ?? 0) > 0);

            // Trace: SiteIndex3 = 110 on a master row becomes Sequence 3 and SiteIndex 110; the
            // filter above guarantees a value for .Value.
            var data = ndxs.Join(stands, x => x.key, stn => stn.Name, (x, stn) => new DataStandSiteIndex
            {
                DataStandMainId = stn.Id, Sequence = x.seq, SiteIndex = x.si.Value,
            }).ToList();
            return processAlready(ohOne, project.Value, data);
        }

        protected override List<DataStandSiteIndex> skipAlready(DbHandler ohOne, int ProjectId, List<DataStandSiteIndex> list)
        {
            var have = ohOne._One8Handler.SiteIndexes.GetMany(x => x.DataStandMain.DataProjectMainId == ProjectId).Select(getTrackingPredicate()).ToList();
            return list.Where(x => !have.Contains(getTrackingPredicate()(x))).ToList();
        }
    }
}
