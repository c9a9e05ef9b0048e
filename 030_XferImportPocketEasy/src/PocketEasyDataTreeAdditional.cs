/*
 * Builds one additional tree per site/bark row. Each row is joined to a project stand on the match
 * key, and to a cruise row on match key, plot number and parsed tree number. The cruise rows are
 * first sorted and renumbered with PocketEasyDataTreeMain.renumber, so site/bark tree numbers are
 * matched against each tree's position in its plot, as the tree import numbers them. A row with no
 * stand or no cruise match is dropped, and skipAlready drops stand, plot and tree triples the
 * project already has.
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
    /// One additional tree per site/bark record (I row) whose stand is in the project and whose plot
    /// and tree match a cruise record, from which the crown position and ratio are read.
    /// </summary>
    internal class PocketEasyDataTreeAdditional : XferImporter<DataTreeAdditional>
    {
        protected override int getcount(DbHandler ohOne, int id_ImporterStatus) => base.Get(ohOne, id_ImporterStatus).Count();

        protected override Func<DataTreeAdditional, string> getTrackingPredicate() => x => $"{x.DataStandMainId}:{x.PlotNumber}:{x.TreeNumber}";

        protected override List<DataTreeAdditional> get(DbHandler ohOne, int id_ImporterStatus)
        {
            int? project = ohOne._ImportHandler.ImportStatus.ProjectId(id_ImporterStatus);
            if (!project.HasValue) { return null; }
            var stands = ohOne._One8Handler.Stands.GetMatchKeys(project.Value);
            // The sort matches the tree import's, so renumber gives each record the same number in
            // both imports. renumber also rewrites TreeNo on the cached records themselves.
            var cruise = ohOne._PocketEasyHandler.P_Cruise.Cache.OrderBy(s => Helper.BuildMatchKey(s.Township, s.Range, s.Section, s.Type, s.Tractname)).ThenBy(s => s.PlotNo).ThenBy(s => s.TreeNo.parse_zi()).ToList();
            PocketEasyDataTreeMain.renumber(cruise);

            var data = (from b in ohOne._PocketEasyHandler.P_SiteBark.Cache
                        join stn in stands on Helper.BuildMatchKey(b.Township, b.Range, b.Section, b.Type, b.Tractname) equals stn.Name
                        join c in cruise on new { sk = stn.Name, pn = b.PlotNo, tn = b.TreeNo.parse_s() } equals new { sk = Helper.BuildMatchKey(c.Township, c.Range, c.Section, c.Type, c.Tractname), pn = c.PlotNo, tn = c.TreeNo.parse_s() }
                        select new DataTreeAdditional()
                        {
                            // Crown position is the first character of the cruise T1, or empty;
                            // the crown ratio is T2 times ten, e.g. "4" gives 40.
                            DataStandMainId = stn.Id, TreeNumber = b.TreeNo.parse_s(), PlotNumber = b.PlotNo, SpcsAbrv = b.Species?.Trim(), Dbh = b.D4h.parse_d(),
                            TotalHeight = b.TotalHeight.parse_d(), BhAge = b.BhAge.parse_s(), TotalAge = b.TotalAge.parse_s(), BT1 = b.BarkR1.parse_d(), BT2 = b.BarkR2.parse_d(),
                            CrownPosition = c.T1?.Length > 0 ? c.T1[0].ToString() : "", CrownRatio = c.T2.parse_i() * 10,
                        }).ToList();
            return processAlready(ohOne, project.Value, data);
        }

        protected override List<DataTreeAdditional> skipAlready(DbHandler ohOne, int ProjectId, List<DataTreeAdditional> list)
        {
            var have = ohOne._One8Handler.ATMs.GetMany(x => x.DataStandMain.DataProjectMainId == ProjectId).Select(getTrackingPredicate()).ToList();
            return list.Where(x => !have.Contains(getTrackingPredicate()(x))).ToList();
        }
    }
}
