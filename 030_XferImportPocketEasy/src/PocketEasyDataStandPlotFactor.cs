/*
 * Flattens every master row into four factor kinds of five slots each, keyed by the stand match
 * key, and keeps only positive values; null slots fail the lifted comparison and drop out. Exact
 * duplicate tuples collapse into one. An inner join to the project's stands then drops rows whose
 * stand has not been imported. Radius factors are stored as plot acres, with the radius kept as
 * the first contributor, and skipAlready filters out the stand and input code pairs the project
 * already has.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Common;
using static Common.ParseCore;
using DbAccess;
using Db_Two2;
using Xfer;

namespace XferImportPocketEasy
{
    /// <summary>
    /// The five basal area, fixed area, radius and strip factors of each master record, numbered 1 to
    /// 5 per kind; empty and zero factors are left out.
    /// </summary>
    internal class PocketEasyDataStandPlotFactor : XferImporter<DataStandPlotFactor>
    {
        protected override int getcount(DbHandler ohOne, int id_ImporterStatus) => base.Get(ohOne, id_ImporterStatus).Count();

        /// <summary>
        /// Stand id and input code, e.g. "12:B3" for the third basal area factor of stand 12.
        /// </summary>
        protected override Func<DataStandPlotFactor, string> getTrackingPredicate() => x => $"{x.DataStandMainId}:{x.InputCode}";

        protected override List<DataStandPlotFactor> get(DbHandler ohOne, int id_ImporterStatus)
        {
            int? project = ohOne._ImportHandler.ImportStatus.ProjectId(id_ImporterStatus);
            if (!project.HasValue) { return null; }
            var stands = ohOne._One8Handler.Stands.GetMatchKeys(project.Value);
            // Trace: BAFactor2 = 20 on a master row gives (key, Basal, "B", 2, 20), stored as
            // InputCode "B2", PfNumber 2 and PfValue 20.
            var pfs = ohOne._PocketEasyHandler.P_Master.Cache.SelectMany(m => new (PfType t, string c, float?[] v)[] {
                    (PfType.Basal, "B", new[] { m.BAFactor1, m.BAFactor2, m.BAFactor3, m.BAFactor4, m.BAFactor5 }),
                    (PfType.FixedArea, "F", new[] { m.FixPlotA1, m.FixPlotA2, m.FixPlotA3, m.FixPlotA4, m.FixPlotA5 }),
                    (PfType.Radius, "R", new[] { m.PlotRad1, m.PlotRad2, m.PlotRad3, m.PlotRad4, m.PlotRad5 }),
                    (PfType.Strip, "S", new[] { m.StripFact1, m.StripFact2, m.StripFact3, m.StripFact4, m.StripFact5 }),
                }.SelectMany(k => k.v.Select((v, i) => (key: Helper.BuildMatchKey(m.Township, m.Range, m.Section, m.Type, m.Tract), k.t, k.c, n: i + 1, v))))
                .Where(x => x.v > 0.0f).Distinct();

            // A radius is kept as the first contributor and its plot acres become the factor.
            var data = pfs.Join(stands, x => x.key, stn => stn.Name, (x, stn) => new DataStandPlotFactor
            {
                DataStandMainId = stn.Id, InputCode = x.c + x.n, PfNumber = x.n, PfType = (int)x.t,
                PfValue = x.t != PfType.Radius ? x.v : ComputeCore.ComputePlotAcres(x.v),
                Contributor1 = x.t != PfType.Radius ? null : x.v,
            }).ToList();
            return processAlready(ohOne, project.Value, data);
        }

        protected override List<DataStandPlotFactor> skipAlready(DbHandler ohOne, int ProjectId, List<DataStandPlotFactor> list)
        {
            // Existing factors are reduced to the same tracking strings, so both sides compare
            // alike.
            var have = ohOne._One8Handler.PlotFactors.GetMany(x => x.DataStandMain.DataProjectMainId == ProjectId).Select(getTrackingPredicate()).ToList();
            return list.Where(x => !have.Contains(getTrackingPredicate()(x))).ToList();
        }
    }
}
