/*
 * Creates one tree per cruise row whose stand and plot are already in the project. Stands are
 * joined to their plot links on stand id, and cruise rows to those plots on stand match key and
 * plot number. Before the join, the cruise rows are sorted by stand key, plot and numeric tree
 * number, then renumbered 1, 2, ... within each plot. The stored tree number is therefore the
 * row's position, not the source value. skipAlready drops the plot and tree number pairs the
 * project already has.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Common;
using DbAccess;
using Db_PocketEasy;
using Db_Two2;
using Xfer;

namespace XferImportPocketEasy
{
    /// <summary>
    /// One tree per cruise record (C row), joined to the plots already imported on stand key and
    /// plot number.
    /// </summary>
    internal class PocketEasyDataTreeMain : XferImporter<DataTreeMain>
    {
        protected override int getcount(DbHandler ohOne, int id_ImporterStatus) => base.Get(ohOne, id_ImporterStatus).Count();

        protected override Func<DataTreeMain, string> getTrackingPredicate() => x => $"{x.DataPlotMainId}:{x.TreeNumber}";

        protected override List<DataTreeMain> get(DbHandler ohOne, int id_ImporterStatus)
        {
            int? project = ohOne._ImportHandler.ImportStatus.ProjectId(id_ImporterStatus);
            if (!project.HasValue) { return null; }
            var stands = ohOne._One8Handler.Stands.GetMatchKeys(project.Value);
            // Each link carries the plot id, the stand id as Parent and the plot number as Name.
            var plots = ohOne._One8Handler.Plots.GetLinks(project.Value);
            var cruise = ohOne._PocketEasyHandler.P_Cruise.Cache.OrderBy(s => Helper.BuildMatchKey(s.Township, s.Range, s.Section, s.Type, s.Tractname)).ThenBy(s => s.PlotNo).ThenBy(s => s.TreeNo.parse_zi()).ToList();
            renumber(cruise);

            var data = (from stn in stands
                        join p in plots on stn.Id equals p.Parent
                        join c in cruise on new { sk = stn.Name, pn = p.Name } equals new { sk = Helper.BuildMatchKey(c.Township, c.Range, c.Section, c.Type, c.Tractname), pn = c.PlotNo }
                        select new DataTreeMain()
                        {
                            DataPlotMainId = p.Id, TreeNumber = c.TreeNo.parse_s(), SpcsAbrv = c.Species?.Trim(), PlotFactorInput = c.Baf?.Trim(),
                            Dbh = c.Dbh, TreeCount = c.TreeCount.parse_s(), FormPoint = c.FormPoint.parse_d(), FormFactor = c.FormFactor.parse_s(),
                            TopDiameterFractionCode = c.TDF?.Trim(), BoleHeight = c.BoleLength.parse_d(), TotalHeight = c.TotalHeight.parse_d(),
                            T1CrownPos = c.T1?.Trim(), T2CrownRatio = c.T2?.Trim(), T3Vigor = c.T3?.Trim(), T4Damage = c.T4?.Trim(), T5UserDefined = c.T5?.Trim(),
                        }).ToList();
            return processAlready(ohOne, project.Value, data);
        }

        /// <summary>
        /// Numbers the records of each plot 1, 2, ... in list order; each record is one tree.
        /// </summary>
        public static void renumber(List<PCRUISE> cruise)
        {
            // Needs the list sorted so each plot's rows are adjacent; a plot split by another plot
            // restarts at 1 and repeats numbers. Trace: keys A:1, A:1, A:2 are numbered 1, 2, 1.
            string plot = null;
            int n = 0;
            foreach (var c in cruise)
            {
                var key = Helper.BuildMatchKey(c.Township, c.Range, c.Section, c.Type, c.Tractname) + ":" + c.PlotNo;
                if (key != plot) { plot = key; n = 0; }
                // Assigns to the record itself, so the caller's list and the source cache both see
                // the new numbers.
                c.TreeNo = (++n).ToString();
            }
        }
    }
}
