/*
 * Builds stand metric records for an import session by reading every stand metric row from the
 * client source, collapsing identical rows, and matching each one to a stand in the session's
 * project, to a tree age of that stand and to a species. When no age or species matches, that id
 * is left null and the row is kept.
 */
using Db_Import;
using Db_Oh8;
using Db_Two2;
using DbAccess;
using DbDrivers;
using ObneBex;
using System;
using System.Collections.Generic;
using System.Linq;

namespace XferImportPrivira
{
    class OhOneDataStandMetric : Xfer.XferImporter<DataStandMetric>
    {
        /// <summary>
        /// Counts the records that base.Get returns for the same session.
        /// </summary>
        protected override int getcount(DbHandler ohOne, int id_ImporterStatus)
        {
            return base.Get(ohOne, id_ImporterStatus).Count();
        }

        protected override Func<DataStandMetric, string> getTrackingPredicate()
        {
            // Key is stand id, species id and age id, each separated by a colon;
            // a null id adds nothing, so stand 12, species 3, age 45 gives "12:3:45".
            return x => x.DataStandMainId.ToString() + ":" + x.StaticsSpeciesId + ":" + x.DataStandTreeAgeId;
        }

        protected override List<DataStandMetric> get(DbHandler ohOne, int id_ImporterStatus)
        {
            // short circuit
            ImportSession session = ohOne._ImportHandler.ImportStatus.Session(id_ImporterStatus);
            // A missing session yields null rather than an empty list, so callers must handle
            // null.
            if (session == null) return null;

            var id_Company = session.CompanyMainId;
            // Value throws if the session has no folder or project id.
            var id_CompanyFolder = session.CompanyFolderId.Value;
            var id_DataProjectMain = session.DataProjectMainId.Value;

            // Grouping on every projected field merges duplicate rows: two source rows with the
            // same location, type, trimmed species, status and age form one group and so give one
            // set of metrics.
            var oh8measurements = ohOne._ClientHandler.T_StandMetrics
                .ReadAll()
                .ToList()
                .Select(s => new
                {
                    township = s.Township,
                    range = s.Range,
                    section = s.Section,
                    type = s.Type,
                    spcs = s.Species.Trim(),
                    status = s.Status,
                    origAge = s.OrigAge
                }).GroupBy(s => new { s.township, s.range, s.section, s.type, s.spcs, s.status, s.origAge });

            var one8stands = ohOne._One8Handler.Stands.ReadFromParent(id_DataProjectMain);
            var one8standTreeAges = ohOne._One8Handler.Ages.GetLinks(id_DataProjectMain);
            var statics = ohOne._One8Handler.StaticSpecies.ReadAll();
            // A stand matches when the source township, range, section and type equal the stand's
            // township, range, section and name, and source rows with no matching stand are
            // dropped. Ages and species are left joins. A null stored age counts as 0. Several
            // matching ages or species each produce a separate record.
            var result = oh8measurements.Join(one8stands,
                s => s.Key.township + ":" + s.Key.range + ":" + s.Key.section + ":" + s.Key.type,
                t => t.Township + ":" + t.Range + ":" + t.Section + ":" + t.StandName,
                (s, t) => new { s, t })
                .SelectMany(b => one8standTreeAges
                .Where(age => (age.Age ?? 0) == b.s.Key.origAge && age.DataStandMainId == b.t.Id).DefaultIfEmpty(),
                (b, age) => new { b, age })
                .SelectMany(b => statics
                .Where(st => b.b.s.Key.spcs == st.SpcsAbrv)
                .DefaultIfEmpty(), (b, st_spc) =>
                new DataStandMetric
                {
                    DataStandMainId = b.b.t.Id,
                    StaticsSpeciesId = st_spc?.Id,
                    DataStandTreeAgeId = b.age?.Id,
                    Age = b.b.s.Key.origAge,

                    SpcsAbrv = b.b.s.Key.spcs,
                    Status = b.b.s.Key.status
                });

            // ToList runs the deferred joins once and returns the materialized records.
            return result.ToList();
        }
    }
}
