/*
 * Builds site-index rows for a project's stands from the client master table. Each master row is
 * read four times, once per SiteIndex1 to SiteIndex4 column. Each read tags the row with that
 * sequence number and a township:range:section:type:tract key. Missing or non-positive values are
 * discarded, and the remaining rows are inner-joined to the project's stands by name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DbAccess;
using Db_Two2;
using Xfer;

namespace XferImportPrivira
{
    class OhOneDataStandSiteIndex : XferImporter<Db_Two2.DataStandSiteIndex>
    {
        protected override int getcount(DbHandler ohOne, int id_ImporterStatus)
        {
            return Get(ohOne, id_ImporterStatus).Count();
        }

        protected override Func<DataStandSiteIndex, string> getTrackingPredicate()
        {
            // The key holds the stand and the value but not Sequence, so two sequences with the
            // same site index for one stand share a tracking key.
            return x => $"{x.DataStandMainId}:{x.SiteIndex}";
        }

        protected override List<DataStandSiteIndex> get(DbHandler ohOne, int id_ImporterStatus)
        {
            int? project = ohOne._ImportHandler.ImportStatus.ProjectId(id_ImporterStatus);
            if (project is null) return null;

            var stands = ohOne._One8Handler.Stands.GetMatchKeys((int) project);

            // Concat keeps all four passes without removing duplicates. Each pass calls ReadAll
            // again.
            return ohOne._ClientHandler.T_Master.ReadAll()
            .Select(s1 =>
                new {key = s1.Township + ":" + s1.Range + ":" + s1.Section + ":" + s1.Type + ":" + s1.Tract
                 , seq = 1, si = s1.SiteIndex1})
            .Concat(ohOne._ClientHandler.T_Master.ReadAll()
            .Select(s2 =>
                new {key = s2.Township + ":" + s2.Range + ":" + s2.Section + ":" + s2.Type + ":" + s2.Tract
                 , seq = 2, si = s2.SiteIndex2}))
            .Concat(ohOne._ClientHandler.T_Master.ReadAll()
            .Select(s3 =>
                new {key = s3.Township + ":" + s3.Range + ":" + s3.Section + ":" + s3.Type + ":" + s3.Tract
                 , seq = 3, si = s3.SiteIndex3}))
            .Concat(ohOne._ClientHandler.T_Master.ReadAll()
            .Select(s4 =>
                new {key = s4.Township + ":" + s4.Range + ":" + s4.Section + ":" + s4.Type + ":" + s4.Tract
                 , seq = 4, si = s4.SiteIndex4}))
            .ToList()
            .Where(o8 => (o8.si ?? 0) > 0)
            .Join(stands, o8 => o8.key, stn => stn.Name, (o8, stn) =>
            new DataStandSiteIndex {
               DataStandMainId = stn.Id, Sequence = (Byte) o8.seq, SiteIndex = (int) o8.si
            })
            .ToList();
        }
    }
}
