/*
 * Turns the nine age slots of each master row into one age row per positive value, with the slot
 * number 1 to 9 as a byte age code; null and zero slots are dropped. Rows are inner-joined to the
 * project's stands by match key, so ages of stands not yet imported are left out. skipAlready
 * drops the stand and age code pairs the project already holds.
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
    /// The nine age columns of each master record, one age row per filled column with the column
    /// number as its age code.
    /// </summary>
    internal class PocketEasyDataStandTreeAge : XferImporter<DataStandTreeAge>
    {
        protected override int getcount(DbHandler ohOne, int id_ImporterStatus) => base.Get(ohOne, id_ImporterStatus).Count();

        /// <summary>
        /// e.g. "12:4" for the fourth age column of stand 12.
        /// </summary>
        protected override Func<DataStandTreeAge, string> getTrackingPredicate() => x => $"{x.DataStandMainId}:{x.AgeCode}";

        protected override List<DataStandTreeAge> get(DbHandler ohOne, int id_ImporterStatus)
        {
            int? project = ohOne._ImportHandler.ImportStatus.ProjectId(id_ImporterStatus);
            if (!project.HasValue) { return null; }
            var stands = ohOne._One8Handler.Stands.GetMatchKeys(project.Value);
            // Trace: Age4 = 35 gives AgeCode 4 and Age 35; Age5 = 0 gives no row.
            var ages = ohOne._PocketEasyHandler.P_Master.Cache.SelectMany(m =>
                    new[] { m.Age1, m.Age2, m.Age3, m.Age4, m.Age5, m.Age6, m.Age7, m.Age8, m.Age9 }
                    .Select((age, i) => (key: Helper.BuildMatchKey(m.Township, m.Range, m.Section, m.Type, m.Tract), code: (byte)(i + 1), age)))
                .Where(x => (x.age ?? 0) > 0);

            var data = ages.Join(stands, x => x.key, stn => stn.Name, (x, stn) => new DataStandTreeAge
            {
                DataStandMainId = stn.Id, AgeCode = x.code, Age = x.age,
            }).ToList();
            return processAlready(ohOne, project.Value, data);
        }

        protected override List<DataStandTreeAge> skipAlready(DbHandler ohOne, int ProjectId, List<DataStandTreeAge> list)
        {
            var have = ohOne._One8Handler.Ages.GetMany(x => x.DataStandMain.DataProjectMainId == ProjectId).Select(getTrackingPredicate()).ToList();
            return list.Where(x => !have.Contains(getTrackingPredicate()(x))).ToList();
        }
    }
}
