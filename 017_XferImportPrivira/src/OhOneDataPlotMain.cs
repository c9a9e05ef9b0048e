/*
 * Builds DataPlotMain rows for the import session's project from the client cruise tables. Each
 * cruise row is left-joined to its plot location and plot master rows on township, range, section,
 * type, tract and plot number, so a cruise row without them still yields a row with null
 * coordinates, cruiser or date. The rows are reduced to distinct value sets and then inner-joined
 * to the project's stands, whose MatchKey must equal the five-part key without the plot number.
 * Rows are tracked by stand id and plot number.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using Db_Oh8;
using DbAccess;
using Db_Two2;
using Xfer;
using Db_Import;
namespace XferImportPrivira {
  internal class OhOneDataPlotMain : XferImporter <DataPlotMain> {
      protected override int getcount (DbHandler ohOne, int id_ImporterStatus) {
          return base.Get(ohOne, id_ImporterStatus).Count();
      }
      protected override System.Func<DataPlotMain, string> getTrackingPredicate () {
          return x => x.DataStandMainId + ":" + x.PlotNumber;
      }

      protected override List<DataPlotMain> get (DbHandler ohOne, int id_ImporterStatus) {
          // A missing session makes get return null; DataProjectMainId and CompanyFolderId must be
          // set, since .Value throws on a null nullable.
          var session = ohOne._ImportHandler.ImportStatus.Session (id_ImporterStatus);
          if (session == null) {
              return null;
          }
          var CompanyId = session.CompanyMainId;
          var CompanyFolderId = session.CompanyFolderId.Value;
          var ProjectId = session.DataProjectMainId.Value;
          var plots     = getPlotsWithCruise(ohOne,CompanyId,ProjectId);
            return plots.ToList();
      }

        private IEnumerable<DataPlotMain> getPlotsWithCruise(DbHandler ohOne, int CompanyId, int ProjectId) {
            // ToList loads each table fully before the joins run in memory. The colon-joined
            // strings act as composite keys, so "1:2:3:A:4:7" matches only rows equal in all six
            // parts.
            var plotsWithPlots = ohOne._ClientHandler.T_Cruise.ReadAll().ToList().GroupJoin(ohOne._ClientHandler.T_PlotLoc.ReadAll().ToList(),
                    c => c.Township + ":" + c.Range + ":" + c.Section + ":" + c.Type + ":" + c. Tract + ":" + c.PlotNo,
                    l => l.Township + ":" + l.Range + ":" + l.Section + ":" + l.Type + ":" + l.Tract + ":" + l.PlotNo,
                    (c,l_oj) => new {c,l_oj})
                        .SelectMany(b => b.l_oj.DefaultIfEmpty(),
                            (b,plocs) => new { b.c, plocs })
                        .GroupJoin(ohOne._ClientHandler.T_PlotMaster.ReadAll().ToList(),
                            b => b.c.Township + ":" + b.c.Range + ":" + b.c.Section + ":" + b.c.Type + ":" + b.c.Tract + ":" + b.c.PlotNo,
                            m => m.Township + ":" + m.Range + ":" + m.Section + ":" + m.Type + ":" + m.Tract + ":" + m.PlotNo,
                            (b,m_oj) => new {b,m_oj})
                        .SelectMany(b => b.m_oj.DefaultIfEmpty(), (b,pmast) => {
                            // matey leaves out the plot number, so every plot of a stand can join
                            // to that stand.
                            var matey = b.b.c.Township + ":" + b.b.c.Range + ":" + b.b.c.Section + ":" + b.b.c.Type + ":" + b.b.c.Tract;
                            var user = pmast?.Cruiser;
                            var PlotNumber = b.b.c.PlotNo;
                            // Year and Month must be present whenever a plot master row exists. A
                            // null or zero day falls back to the 1st, so 2020, 5, 0 gives 1 May
                            // 2020.
                            var PlotDate = pmast != null ? new DateTime (pmast.Year.Value, pmast.Month.Value, pmast.Day == null || pmast.Day == 0 ? 1 : pmast.Day.Value) : (DateTime?)null;
                            // "Y" only when a plot master row exists and its Cruiser is not null.
                            string WasCruised = pmast?.Cruiser != null ? "Y" : "N";
                            var X     = b.b.plocs?.CoordX;
                            var Y     = b.b.plocs?.CoordY;
                            var Z     = b.b.plocs?.CoordZ;
                            return new {matey,user,PlotNumber,PlotDate,WasCruised,X,Y,Z};
                        })
                        .Select (x => new {x.matey,x.user,x.PlotNumber,x.PlotDate,x.WasCruised,x.X,x.Y,x.Z});
// Grouping on the anonymous type compares all eight values, so identical rows from repeated
// location or master matches collapse into one key.
var groupedPlots = plotsWithPlots.GroupBy(x => new {x.matey,x.user,x.PlotNumber,x.PlotDate,x.WasCruised,x.X,x.Y,x.Z}).ToList();
var stands        = ohOne._One8Handler.Stands.ReadFromParent( ProjectId );
            // Groups whose matey matches no stand are dropped by this inner join. PlotDate takes
            // the later date: a null stand date keeps the plot date, and a null plot date compares
            // false, so the stand date wins. A plot on 2021-03-01 against a stand dated 2020-06-01
            // gives 2021-03-01.
            return groupedPlots.Join(
                    stands,
                    lt => lt.Key.matey,
                    sn => sn.MatchKey,
                    (lt, sn) => new DataPlotMain{
                        DataStandMainId = sn.Id,
                        Cruisers = lt.Key.user,
                        PlotNumber = lt.Key.PlotNumber,
                        PlotDate =   sn.DateOfStandData == null || lt.Key.PlotDate > sn.DateOfStandData ? lt.Key.PlotDate : sn.DateOfStandData,
                        WasCruised = lt.Key.WasCruised,
                        X = lt.Key.X == null ? (double?)null : (double)lt.Key.X.Value,
                        Y = lt.Key.Y == null ? (double?)null : (double)lt.Key.Y.Value,
                        Z = lt.Key.Z == null ? (double?)null : (double)lt.Key.Z.Value,
                        })
                    .ToList()
                    ;
    }
  }
}
