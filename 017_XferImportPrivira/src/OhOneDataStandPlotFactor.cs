/*
 * Builds plot-factor rows for a project's stands from the client master table. Each master row is
 * reduced to a township:range:section:type:tract key. Its five basal, fixed-area, radius and strip
 * columns are unpacked into numbered slots, and only positive values are kept. The four sets are
 * then merged and inner-joined to the project's stands by name. getcount and the tracking key both
 * work on what get produces.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Common;
using static Common.ParseCore;
using DbAccess;
using Db_Oh8;
using Db_Two2;
using Xfer;


namespace XferImportPrivira
{
    class OhOneDataStandPlotFactor : XferImporter<Db_Two2.DataStandPlotFactor>
    {
        protected override int getcount(DbHandler ohOne, int id_ImporterStatus)
        {
            // The count comes from building the full result list through Get, so it costs as much
            // as a real import read.
            return Get(ohOne, id_ImporterStatus).Count();
        }

        /// <summary>
        /// Rows are tracked by stand id, factor number and factor type, so each type in a slot
        /// number for a stand gets its own tracking key.
        /// </summary>
        protected override Func<DataStandPlotFactor, string> getTrackingPredicate()
        {
            return x => $"{x.DataStandMainId}:{x.PfNumber}:{x.PfType}";
        }

        protected override List<DataStandPlotFactor> get(DbHandler ohOne, int id_ImporterStatus)
        {
            // With no project for this status there are no stands to match, so get returns null
            // instead of an empty list.
            int? project = ohOne._ImportHandler.ImportStatus.ProjectId(id_ImporterStatus);
            if (project is null) return null;

            var stands = ohOne._One8Handler.Stands.GetMatchKeys((int)project);

            // This query is deferred, so the Select runs again for each of the four factor
            // projections below.
            var all = ohOne._ClientHandler.T_Master.ReadAll()
                .Select(o8 => new {
                    key = o8.Township + ":" + o8.Range + ":" + o8.Section + ":" + o8.Type + ":" + o8.Tract,
                    row = o8
                });

            // A null slot value fails the lifted "> 0.0f" comparison, so empty and zero slots are
            // both dropped. For example, BAFactor2 = 20 gives (key, Basal, "B", (2, 20)).
            var baFactors = all
                .SelectMany(y => parsePfs(y.row, PfType.Basal),
                    (parent, child) => (key: parent.key, pft: PfType.Basal, pfc: "B", pf: child))
                .Where(x => x.pf.Item2 > 0.0f);

            var fixedPlotAreas = all
                .SelectMany(y => parsePfs(y.row, PfType.FixedArea),
                    (parent, child) => (key: parent.key, pft: PfType.FixedArea, pfc: "F", pf: child))
                .Where(x => x.pf.Item2 > 0.0f);

            var plotRadius = all
                .SelectMany(y => parsePfs(y.row, PfType.Radius),
                    (parent, child) => (key: parent.key, pft: PfType.Radius, pfc: "R", pf: child))
                .Where(x => x.pf.Item2 > 0.0f);

            var stripFactor = all
                .SelectMany(y => parsePfs(y.row, PfType.Strip),
                    (parent, child) => (key: parent.key, pft: PfType.Strip, pfc: "S", pf: child))
                .Where(x => x.pf.Item2 > 0.0f);

            // Union removes rows whose key, type, code, slot and value are all equal. The inner
            // join then drops any master key with no stand of that exact name, and a key matching
            // two stands yields two rows. InputCode is the letter plus the slot, so the BAFactor2
            // example becomes "B2" with PfNumber 2 and PfValue 20.
            return baFactors.Union(fixedPlotAreas).Union(plotRadius).Union(stripFactor).Join<(string key, PfType pft, string pfc, (int, Single?) pf), IdName, string, DataStandPlotFactor>(
                stands, x => x.key, stn => stn.Name,
                (m, stn) => new DataStandPlotFactor
                {
                    DataStandMainId = stn.Id,
                    InputCode = m.pfc + m.pf.Item1,
                    PfNumber = m.pf.Item1,
                    PfType = (int)m.pft,
                    PfValue = (m.pft != PfType.Radius ? m.pf.Item2 : ComputeCore
                        .ComputePlotAcres(m.pf.Item2)),
                    Contributor1 = (m.pft != PfType.Radius ? null : m.pf.Item2),
                })
                .ToList();
        }

        /// <summary>
        /// Slot numbers 1 to 5 follow the column suffixes. These numbers become PfNumber and part
        /// of InputCode and the tracking key.
        /// </summary>
        private IEnumerable<(Int32, Single?)> parsePfs(TMASTER row, PfType pfType)
        {
            switch (pfType)
            {
                case PfType.Basal:
                    return new[]
                    {
                        (1, row.BAFactor1),
                        (2, row.BAFactor2),
                        (3, row.BAFactor3),
                        (4, row.BAFactor4),
                        (5, row.BAFactor5)
                    };
                case PfType.FixedArea:
                    return new[]
                    {
                        (1, row.FixPlotA1),
                        (2, row.FixPlotA2),
                        (3, row.FixPlotA3),
                        (4, row.FixPlotA4),
                        (5, row.FixPlotA5)
                    };
                case PfType.Radius:
                    return new[]
                    {
                        (1, row.PlotRad1),
                        (2, row.PlotRad2),
                        (3, row.PlotRad3),
                        (4, row.PlotRad4),
                        (5, row.PlotRad5)
                    };
                case PfType.Strip:
                    return new[]
                    {
                        (1, row.StripFact1),
                        (2, row.StripFact2),
                        (3, row.StripFact3),
                        (4, row.StripFact4),
                        (5, row.StripFact5)
                    };
                default:
                    return null;
            }
        }
    }
}
