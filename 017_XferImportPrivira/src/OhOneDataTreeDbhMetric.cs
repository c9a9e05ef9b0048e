/*
 * Builds DataTreeDbhMetric records for an import session by rolling up the client's per-row tree
 * figures into one record for each matching stand metric in the session's project. The get method
 * loads the session, all client rows, and the project's stands and stand metrics, then passes them
 * to getCruisedOrig. That method groups the rows, computes totals and TPA-weighted averages, and
 * joins each group first to a stand and then to a stand metric. Each record is tracked by its
 * stand metric id together with its grown age.
 */
using Db_Import;
using Db_Two2;
using DbAccess;
using DbDrivers;
using Db_Oh8;
using ObneBex;
using Xfer;

using System;
using System.Linq;
using System.Collections.Generic;

namespace XferImportPrivira
{
    internal class OhOneDataTreeDbhMetric : XferImporter<DataTreeDbhMetric>
    {
        protected override int getcount(DbHandler ohOne, int id_ImporterStatus)
        {
            return this.Get(ohOne, id_ImporterStatus).Count();
        }

        /// <summary>
        /// The tracking key is "DataStandMetricId:GrownAge", so a metric with id 42 and no grown
        /// age gives "42:", as every record from getCruisedOrig does.
        /// </summary>
        protected override Func<DataTreeDbhMetric, string> getTrackingPredicate()
        {
            //field can be null -> replace null with empty string
            return x => x.DataStandMetricId +
                ":" +
                x.GrownAge;
        }

        protected override List<DataTreeDbhMetric> get(DbHandler ohOne, int id_ImporterStatus)
        {

            var session = ohOne._ImportHandler.ImportStatus.Session(id_ImporterStatus);
            // Without a session nothing is read, and null is returned instead of a list.
            if(session == null) return null;
            int CompanyId = session.CompanyMainId;
            // .Value throws InvalidOperationException when the session lacks a folder or project
            // id, so both must be set before this import runs.
            int WorkFolderId = session.CompanyFolderId.Value;
            int ProjectId = session.DataProjectMainId.Value;

            // The client table is read in full and only stands and stand metrics are filtered by
            // project, so client rows whose key matches no project stand are dropped by the join.
            var sourceList = ohOne._ClientHandler.T_StandMetrics.ReadAll();

            var stands = ohOne._One8Handler.Stands.ReadFromParent(ProjectId);

            var s_mets = ohOne._One8Handler.StandMetrics.ReadMany(x => x.DataStandMain.DataProjectMainId == ProjectId);

            // Uses the original-measurement figures; getCruisedGrown builds the same shape from
            // the grown figures.
            return getCruisedOrig(sourceList, stands, s_mets).ToList();
        }

        private IEnumerable<DataTreeDbhMetric> getCruisedOrig(List<Db_Oh8.TSTNDD4H> source, IEnumerable<DataStandMain> stands, IEnumerable<DataStandMetric> s_mets)
        {
            // Rows that share a location-and-type key, species, status and original age form one
            // group. Values are summed, SiteIndex takes the minimum, and height and diameter are
            // summed as products with TPA so they can be averaged later.
            var standMets = source.GroupBy(k => new { Match = k.Township+":"+k.Range+":"+k.Section+":"+k.Type, Spcs = k.Species, k.Status, Age = k.OrigAge })
                .Select(x => new
                {   
                    x.Key.Match, x.Key.Spcs,x.Key.Status,OrigAge = x.Key.Age,
                    GrownAge = (int?)null,
                    Bapa = x.Sum(g=>g.OrigBasalArea),
                    Tpa = x.Sum(g=>g.OrigTpa), 
                    Lpa = x.Sum(g=>g.OrigLogs),
                    WtHt =  x.Sum(g=>g.OrigTotalHeight*g.OrigTpa),
                    WtDbh = x.Sum(g=>((float)g.OrigD4h)*g.OrigTpa), 
                    CuFtPa_G = x.Sum(g=>g.OrigGrossCuFt),
                    BdFtPa_G = x.Sum(g=>g.OrigGrossBdFt),
                    CuFtPa_N = x.Sum(g=>g.OrigNetCuFt),
                    BdFtPa_N = x.Sum(g=>g.OrigNetBdFt),
                    SiteIndex = x.Min(g=>g.Site_Index),
                    Stocking = x.Sum(g => (int?)g.OrigStocking)
                });

            // The group's Match string is compared with a stand key built from StandName in place
            // of Type. Stand id, species, status and age are then matched, with a null metric age
            // counted as 0. Groups lacking either match produce nothing. Rows with TPA 10 at
            // height 50 and TPA 30 at height 70 give 2600/40 = 65; when TPA is not above zero,
            // height and diameter are null.
            var test = standMets.Join(stands, s => s.Match, t => t.Township+":"+t.Range+":"+t.Section+":"+ t.StandName, (s, t) => new { s, t })
                .Join(s_mets, b=>new { b.t.Id, b.s.Spcs, b.s.Status, b.s.OrigAge }, m=> new { Id=m.DataStandMainId, Spcs=m.SpcsAbrv, Status=m.Status, OrigAge = (m.Age.HasValue ? m.Age.Value : (short)0) }, (b, m) =>
                new DataTreeDbhMetric
                {
                    DataStandMetricId=m.Id,
                    GrownAge = b.s.GrownAge,
                    TotalHeight = (double?)(b.s.Tpa>0f? ((b.s.WtHt/b.s.Tpa)):null),
                    Dbh = (double?)(b.s.Tpa > 0f ? (b.s.WtDbh / b.s.Tpa) : null),
                    Bapa = (double?)b.s.Bapa,
                    Tpa = (double?)b.s.Tpa,
                    Lpa = (double?)b.s.Lpa,
                    GrossBdFtPa = (double?)b.s.BdFtPa_G,
                    GrossCuFtPa = (double?)b.s.CuFtPa_G,
                    NetBdFtPa = (double?)b.s.BdFtPa_N,
                    NetCuFtPa = (double?)b.s.CuFtPa_N,
                    SiteIndex = (int?)b.s.SiteIndex,
                    Stocking = (double?)b.s.Stocking,
                });
            // Materialising here runs both joins once, against the inputs as they are at this
            // call.
            return test.ToList();
        }

        /// <summary>
        /// Uses the same grouping and joins as getCruisedOrig, but sums the columns without the
        /// Orig prefix and carries the smallest Age in each group as GrownAge.
        /// </summary>
        private IEnumerable<DataTreeDbhMetric> getCruisedGrown(List<Db_Oh8.TSTNDD4H> source, IEnumerable<DataStandMain> stands, IEnumerable<DataStandMetric> s_mets)
        {
            // Groups still key on OrigAge because stand metrics are matched on original age, not
            // grown age.
            var standMets = source.GroupBy(k => new { Match = k.Township + ":" + k.Range + ":" + k.Section + ":" + k.Type, Spcs = k.Species, k.Status, Age = k.OrigAge })
                .Select(x => new
                {
                    x.Key.Match,
                    x.Key.Spcs,
                    x.Key.Status,
                    OrigAge = x.Key.Age,
                    GrownAge = x.Min(g=>g.Age),
                    Bapa = x.Sum(g => g.Basal_Area),
                    Tpa = x.Sum(g => g.Tpa),
                    Lpa = x.Sum(g => g.Logs),
                    WtHt = x.Sum(g => g.Total_Height*g.Tpa),
                    WtDbh = x.Sum(g => ((float?)g.D4h)*g.Tpa),
                    CuFtPa_G = x.Sum(g => g.Gross_CuFt),
                    BdFtPa_G = x.Sum(g => g.Gross_BdFt),
                    CuFtPa_N = x.Sum(g => g.Net_CuFt),
                    BdFtPa_N = x.Sum(g => g.Net_BdFt),
                    SiteIndex = x.Min(g => g.Site_Index),
                    Stocking = x.Sum(g => (int?)g.Stocking)
                });

            // Dividing the weighted sums by summed TPA gives the group's average height and
            // diameter, and GrownAge is cast to int? to fit the record.
            var test = standMets.Join(stands, s => s.Match, t => t.Township + ":" + t.Range + ":" + t.Section + ":" + t.StandName, (s, t) => new { s, t })
                .Join(s_mets, b => new { b.t.Id, b.s.Spcs, b.s.Status, b.s.OrigAge }, m => new { Id = m.DataStandMainId, Spcs = m.SpcsAbrv, Status = m.Status
                                    , OrigAge = (m.Age.HasValue ? m.Age.Value : (short)0) }, (b, m) =>
                    new DataTreeDbhMetric
                    {
                        DataStandMetricId = m.Id,
                        GrownAge = (int?)(b.s.GrownAge),
                        TotalHeight = (double?)(b.s.Tpa>0f? ((b.s.WtHt / b.s.Tpa)):null),
                        Dbh = (double?)(b.s.Tpa > 0f ? (b.s.WtDbh / b.s.Tpa) : null),
                        Bapa = (double?)b.s.Bapa,
                        Tpa = (double?)b.s.Tpa,
                        Lpa = (double?)b.s.Lpa,
                        GrossBdFtPa = (double?)b.s.BdFtPa_G,
                        GrossCuFtPa = (double?)b.s.CuFtPa_G,
                        NetBdFtPa = (double?)b.s.BdFtPa_N,
                        NetCuFtPa = (double?)b.s.CuFtPa_N,
                        SiteIndex = (int?)b.s.SiteIndex,
                        Stocking = (double?)b.s.Stocking,
                    });
            return test.ToList();                
        }        
    }
}
