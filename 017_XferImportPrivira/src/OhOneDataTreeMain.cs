using System;
using System.Collections.Generic;
using System.Linq;
using Common;
using Db_Oh8;
using Db_Two2;
using DbAccess;
using Xfer;

namespace XferImportPrivira
{
    /// <summary>
    /// One tree per cruise tree: its rows end with the one whose Continuation is "9", which carries
    /// the tree's measures; trees join the plots already imported on stand key and plot number.
    /// </summary>
    public class OhOneDataTreeMain : XferImporter<DataTreeMain>
    {
        protected override int getcount(DbHandler ohOne, int id_ImporterStatus) => base.Get(ohOne, id_ImporterStatus).Count();

        protected override Func<DataTreeMain, string> getTrackingPredicate() => x => x.DataPlotMainId + ":" + x.TreeNumber;

        protected override List<DataTreeMain> get(DbHandler ohOne, int id_ImporterStatus)
        {
            var projectId = ohOne._ImportHandler.ImportStatus.ProjectId(id_ImporterStatus);
            if (projectId == null) return null;

            var standlink = ohOne._One8Handler.Stands.GetMatchKeys(projectId.Value);
            var plotlink = ohOne._One8Handler.Plots.GetLinks(projectId.Value);
            // a tree takes its stand's plot factor of its prism factor code
            var factorlink = ohOne._One8Handler.PlotFactors.GetLinks(projectId.Value).ToList();
            // a tree takes the first species of its code in the project's species table
            var shadowId = ohOne._One8Handler.DataProjects.GetOne(projectId.Value)?.ShadowSetForData?.ClassesTreeSpeciesShadowId;
            var species = shadowId.HasValue ? ohOne._One8Handler.Species.ShadowRead(shadowId.Value).OrderBy(x => x.Id).ToList() : new List<ClassesTreeSpecy>();

            var rows = ohOne._ClientHandler.T_Cruise.ReadAll().ToList()
                .OrderBy(s => $"{s.Township}:{s.Range}:{s.Section}:{s.Type}:{s.Tract}")
                .ThenBy(s => s.PlotNo)
                .ThenBy(s => s.TreeNo)
                .ToList();
            renumber(rows);

            return standlink
                .Join(plotlink, stn => stn.Id, p => p.Parent, (stn, p) => new { stn, p })
                .Join(rows.Where(r => r.Continuation == "9"),
                    b => new { k = b.stn.Name, n = b.p.Name },
                    r => new { k = $"{r.Township}:{r.Range}:{r.Section}:{r.Type}:{r.Tract}", n = r.PlotNo },
                    (b, r) => new DataTreeMain
                    {
                        DataPlotMainId = b.p.Id,
                        TreeNumber = r.TreeNo.parse_s(),
                        SpcsAbrv = r.Species?.Trim(),
                        ClassesTreeSpeciesId = species.FirstOrDefault(x => x.SpcsAbrv == r.Species?.Trim())?.Id,
                        PlotFactorInput = r.PrsmFactor?.Trim(),
                        DataStandPlotFactorId = factorlink.FirstOrDefault(f => f.Parent == b.stn.Id && f.Name == r.PrsmFactor?.Trim())?.Id,
                        TopDiameterFractionCode = r.TDF?.Trim(),
                        Dbh = r.D4h.parse_d(),
                        TreeCount = r.TreeCount.parse_s(),
                        FormPoint = r.FormPoint.parse_d(),
                        FormFactor = r.FormFactor.parse_s(),
                        BoleHeight = r.BoleLength.parse_d(),
                        TotalHeight = r.Tot_Height.parse_d(),
                        T1CrownPos = r.T1?.Trim(),
                        T2CrownRatio = r.T2?.Trim(),
                        T3Vigor = r.T3?.Trim(),
                        T4Damage = r.T4?.Trim(),
                        T5UserDefined = r.T5?.Trim(),
                    })
                .ToList();
        }

        /// <summary>
        /// Numbers the trees of each plot 1, 2, ... in list order; a tree's rows run up to and
        /// including its row with Continuation "9", and all of them take the tree's number.
        /// </summary>
        public static void renumber(List<TCRUISE> rows)
        {
            string plot = null;
            int n = 1;
            foreach (var r in rows)
            {
                var key = $"{r.Township}:{r.Range}:{r.Section}:{r.Type}:{r.Tract}:{r.PlotNo}";
                if (key != plot) { plot = key; n = 1; }
                r.TreeNo = n.ToString();
                if (r.Continuation == "9") n++;
            }
        }
    }
}
