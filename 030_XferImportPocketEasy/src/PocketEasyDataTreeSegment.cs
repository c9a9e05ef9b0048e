/*
 * Builds tree segment rows for a project from cruise records in the PocketEasy cache and links
 * each to an existing tree. get reads the project's stands, plots and trees and sorts and
 * renumbers the cruise records. It then turns each record's segments into ParsedSegment values and
 * joins these to the trees by stand key, plot name and tree number. The joined list goes on to
 * processAlready, and skipAlready drops segments whose tree sits in a plot whose InternalCopyId
 * differs from INTERNAL_CURRENT_ID.
 */
using Common;
using DbAccess;
using Db_PocketEasy;
using Db_Two2;
using System;
using System.Collections.Generic;
using System.Linq;
using Xfer;

namespace XferImportPocketEasy {
    internal class PocketEasyDataTreeSegment : XferImporter<DataTreeSegment> {
        protected override int getcount(DbHandler ohOne, int id_ImporterStatus) => base.Get(ohOne, id_ImporterStatus).Count();

        /// <summary>
        /// The tracking key joins tree id and segment number, so tree 42, segment 3 gives "42:3".
        /// </summary>
        protected override Func<DataTreeSegment, string> getTrackingPredicate() => x => $"{x.DataTreeMainId}:{x.SegmentNumber}";

        protected override List<DataTreeSegment> get(DbHandler ohOne, int id_ImporterStatus) {
            int? project = ohOne._ImportHandler.ImportStatus.ProjectId(id_ImporterStatus);
            // Without a project id for this import status, no list is built and null is returned.
            if (!project.HasValue) { return null; }
            var stands = ohOne._One8Handler.Stands.GetMatchKeys(project.Value);
            var plots = ohOne._One8Handler.Plots.GetLinks(project.Value);
            var trees = ohOne._One8Handler.Trees.GetLinks(project.Value);
            // Records are sorted by stand key, then plot, then numeric tree number, and renumber
            // is given the list in this order.
            var cruise = ohOne._PocketEasyHandler.P_Cruise.Cache.OrderBy(s => Helper.BuildMatchKey(s.Township, s.Range, s.Section, s.Type, s.Tractname)).ThenBy(s => s.PlotNo).ThenBy(s => s.TreeNo.parse_zi()).ToList();
            PocketEasyDataTreeMain.renumber(cruise);
            var parsed = new List<ParsedSegment>();
            foreach (var c in cruise) {
                var standKey = Helper.BuildMatchKey(c.Township, c.Range, c.Section, c.Type, c.Tractname);
                // The loop body sits in the increment: segment at index i gets number i + 1, and
                // blank segments come back null from parseSegment before reaching AddIfNotNull.
                for (int i = 0; i < c.Segments.Length; parsed.AddIfNotNull(parseSegment(standKey, c.PlotNo, c.TreeNo.parse_zi(), (byte)(i + 1), c.Segments[i])), i++) { }
            }

            // A parsed segment is kept only when stand name, plot name and tree number all match;
            // segments with no such tree drop out of the result.
            var data = (from stn in stands
                        join p in plots on stn.Id equals p.Parent
                        join t in trees on p.Id equals t.Parent
                        join r in parsed on new { sk = stn.Name, pn = p.Name, tn = t.Number } equals new { sk = r.StandKey, pn = r.PlotNumber, tn = r.TreeNumber }
                        select new DataTreeSegment() {
                            SegmentNumber = r.SegmentNumber, DataTreeMainId = t.Id, SortCode = r.Sort, GradeCode = r.Grade,
                            IsLengthDashDash = r.IsDashDash, Length = r.Length, BdFtDD = r.bdd, BdFtLD = r.bld, CuFtDD = r.cdd, CuFtLD = r.cld, BdFtPD = r.pd
                        }).ToList();
            return processAlready(ohOne, project.Value, data);
        }

        private ParsedSegment parseSegment(string standkey, string PlotNo, int TreeNumber, byte SegmentNumber, PSEGMENT seg) {
            // A segment whose sort code is blank after trimming counts as empty and yields no row.
            if (string.IsNullOrEmpty(seg.Sort.Trim())) { return null; }
            var ret = new ParsedSegment(standkey, PlotNo, TreeNumber, SegmentNumber);
            ret.updateBasics(seg.Sort, seg.Grade, seg.Length);
            ret.updateNumerics(seg.BdFtLD, seg.BdFtDD, seg.CuFtLD, seg.CuFtDD, seg.PctDed);
            return ret;
        }


        protected override List<DataTreeSegment> skipAlready(DbHandler ohOne, int ProjectId, List<DataTreeSegment> list) { // skip already processed
            if (list.Count <= 0) { return list; }
            var oh = ohOne._One8Handler;
            var plot = oh.Plots.GetMany(x => x.DataStandMain.DataProjectMainId == ProjectId);
            var tree = oh.Trees.GetMany(x => x.DataPlotMain.DataStandMain.DataProjectMainId == ProjectId);

            var ret = list.ToList();
            // Walking backwards lets RemoveAt on the copy use the same index, since removals only
            // shift later positions.
            for (int i = list.Count() - 1; i >= 0; i--) {
                var item = list[i];
                var foundTree = tree?.FirstOrDefault(x => x.Id == item.DataTreeMainId);
                // If the tree is not found, DataPlotMainId is null, no plot id equals it, and the
                // segment stays.
                if (plot?.FirstOrDefault(x => x.Id == foundTree?.DataPlotMainId && x.InternalCopyId != INTERNAL_CURRENT_ID) != null) {
                    ret.RemoveAt(i);
                }
            }

            return ret;
        }

        private class ParsedSegment {
            public ParsedSegment() { }
            public ParsedSegment(string _stand, string _plot, int _treenumber, byte _segment) { StandKey = _stand; PlotNumber = _plot; TreeNumber = _treenumber; SegmentNumber = _segment; }

            public bool updateBasics(string _sort, string _grade, string _len) {
                Sort = _sort?.Trim();
                Grade = _grade?.Trim();
                // A length starting with '-', such as "--", sets IsDashDash and leaves Length
                // null; "32" is parsed into Length.
                if (!string.IsNullOrEmpty(_len) && _len[0] == '-') {
                    return IsDashDash = true;
                }

                Length = _len?.parse_s();
                return true;
            }

            public void updateNumerics(string _bld, string _bdd, string _cld, string _cdd, string _pd) {
                bld = _bld?.parse_s();
                bdd = _bdd?.parse_s();
                cld = _cld?.parse_s();
                cdd = _cdd?.parse_s();
                // An empty deduction becomes null; otherwise the raw, untrimmed text is kept.
                pd = string.IsNullOrEmpty(_pd) ? null : _pd;
            }

            public string StandKey { get; set; }

            public string PlotNumber { get; set; }

            public int? TreeNumber { get; set; }

            public byte SegmentNumber { get; set; }

            public string Sort { get; set; }

            public string Grade { get; set; }

            public bool IsDashDash { get; set; }

            public short? Length { get; set; }

            public short? bld { get; set; }
            public short? bdd { get; set; }
            public short? cld { get; set; }
            public short? cdd { get; set; }
            public string pd { get; set; }
        }
    }
}
