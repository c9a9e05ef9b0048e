/*
 * Builds grown tree rows and log segment rows for cruised stands from stored Landadex tree data,
 * and holds them in memory until save inserts them. init must run first, because it supplies the
 * parent project, the species table and the fallback sort and grade. For each stand, GrowStand
 * reads the Landadex trees for the target year, interpolating between two stored years when
 * needed, and updates the stand date through AdjustGrownDate. It then adds rows for the stand's
 * computed trees missing from that data and copies the stand's original segments onto the grown
 * trees. The merging steps depend on trees and segments being ordered by tree id.
 */
using System;
using System.Collections.Generic;
using BllCrud;
using BllCompute;
using Db_Two2;
using ObneBex;
using Common;
using Db_Growth;
using System.Linq;
using BllComputeHelpers;
using DTOs;

namespace CtlLandadex
{
    public class GrowCruisedStandByLandadex
    {
        private Crudder _crudder = new Crudder();
        private ComputeProject _parent;

        /// <summary>
        /// Grown trees from every GrowStand call, kept until save.
        /// </summary>
        private List<DataTreeGrown> t_list = new List<DataTreeGrown>();
        /// <summary>
        /// Grown segments from every GrowStand call, kept until save.
        /// </summary>
        private List<DataTreeSeg> s_list = new List<DataTreeSeg>();
        private List<ClassesTreeSpecy> _species;
        private List<int> landadexActioned = new List<int>();
        private ClassesLogSort _sort;
        private ClassesLogGrade _grade;

        /// <summary>
        /// Sort and grade codes placed on generated dash-dash segments.
        /// </summary>
        private string _defaultSortCode = "8";
        private string _defaultGradeCode = "9";
        public void init(ComputeProject parent, List<ClassesTreeSpecy> spcs_tbl)
        {
            _parent = parent;
            _species = spcs_tbl;
            _sort = _parent.GetFallbackLogSort();
            _grade = _parent.GetFallbackLogGrade();
        }


        /// <summary>
        /// Inserts trees before segments. A non-positive insert count returns an error message, and
        /// in that case the segment insert is skipped.
        /// </summary>
        public string save(GrowthHandler gdb)
        {
            int? r;

            if (t_list?.Count > 0)
            {
                r = gdb.Insert(t_list);
                if (r <= 0)
                    return "Error. Could not save grown stand data.";
            }
            if (s_list?.Count > 0)
            {
                r = gdb.Insert(s_list);
                if (r <= 0)
                    return "Error. Could not save grown tree data.";
            }
            return null;
        }

        //Caller calls save() when stop growing all stands

        public bool GrowStand(One8Handler one8, GrowthHandler gdb, OptionsCompute options, AdjustGrownDate dateAdjuster, int GrowTo, ComputeStand cp, List<string> errors, List<string> warnings)
        {

            // Only cruised stands are handled; a null stand or a stand that was not cruised is
            // reported as an error.
            if ((cp?.WasCruised != true))
            {
                errors.Add("Error during attempt to grow stand " + cp?.DbData()?.StandName + " with landadex");
                return false;
            }
            DataStandMain stand = cp.DbData();
            int standId = stand.Id;

            var trees = interpolateLandadexGrowth(gdb, stand.StandName, standId, GrowTo, errors);
            // A null result means there was no Landadex data for this stand, and the error has
            // already been recorded.
            if (!trees.HasValue)
                return false;

            // GrewTo is the year actually reached: the target year when interpolating, or the
            // single stored year otherwise.
            int GrewTo = (trees?.Item1 ?? 0);
            List<DataTreeGrown> result = trees.HasValue ? trees.Value.Item2 : null;
            dateAdjuster.Adjust(one8, stand, GrewTo);
            // grewBy ages the trees that mergeKilledTrees has to build because they are absent
            // from the Landadex output.
            int grewBy = stand.DateOfStandData.ComputeGrownBy(GrewTo);
            mergeKilledTrees(result, cp, standId, GrewTo, grewBy);

            if (result?.Count > 0)
                t_list.AddRange(result);

            var suc =
                growCruisedSegments(one8, gdb, standId, options, result);
            if (suc?.Count > 0)
                s_list.AddRange(suc);

            return true;
        }


        /// <summary>
        /// ReadInterpolationRange gives the stored years around GrowTo, and a zero in either
        /// position means there is no data. When both years are equal, that year's trees are used
        /// as they are and its own year is returned. Otherwise the trees are interpolated and
        /// GrowTo is reported as the year reached.
        /// </summary>
        private (int, List<DataTreeGrown>)? interpolateLandadexGrowth(GrowthHandler dbgrow, string standname, int StandId, int GrowTo, List<string> errors)
        {
            (int, int) itresult = dbgrow.LandadexTrees.ReadInterpolationRange(GrowTo, StandId);
            if (itresult.Item1 == 0 || itresult.Item2 == 0)
            {
                errors.Add("Do not have Landadex data for Stand " + standname);
                return null;
            }
            if (itresult.Item1 == itresult.Item2)
                return (itresult.Item1, clearIds<DataTreeGrown>(dbgrow.LandadexTrees.ReadTrees(itresult.Item1, StandId)));

            List<DataTreeGrown> before = dbgrow.LandadexTrees.ReadTrees(itresult.Item1, StandId);
            List<DataTreeGrown> after = dbgrow.LandadexTrees.ReadTrees(itresult.Item2, StandId);
            return (GrowTo, interpolateOrderedTrees(before, after, GrowTo, itresult.Item1, itresult.Item2));
        }


        /// <summary>
        /// Resets Id to 0 on each row so the rows insert as new records; a null list stays null.
        /// </summary>
        private List<T> clearIds<T>(List<T> list) where T : Ided
        {
            if (list == null) return null;
            return list.Select(r => r.Update(x => x.Id = 0)).ToList();
        }

        /// <summary>
        /// Walks two lists sorted by DataTreeMainId in a single merge pass. Only trees present in
        /// both years are interpolated, and the rest are dropped. For example, before 2020, after
        /// 2030 and growTo 2024 give range 10 and midpt 4.
        /// </summary>
        private List<DataTreeGrown> interpolateOrderedTrees(List<DataTreeGrown> beforeTrees, List<DataTreeGrown> afterTrees,
                        int growTo, int before, int after)
        {
            var result = new List<DataTreeGrown>();
            double range = after - before;
            double midpt = growTo - before;

            int u = beforeTrees.Count;
            int v = afterTrees.Count;

            for (int i = 0, j = 0; i < u && j < v; i++)
            {
                DataTreeGrown beftr = beforeTrees[i];
                while (j < v && afterTrees[j].DataTreeMainId < beftr.DataTreeMainId) j++;
                if (j >= v)
                    break;

                if (afterTrees[j].DataTreeMainId == beftr.DataTreeMainId)
                {
                    DataTreeGrown afttr = afterTrees[j];
                    result.Add(interpolateTree(beftr, afttr, growTo, range, midpt));
                    j++;
                }
            }

            return result;
        }

        /// <summary>
        /// Identity, species, status and original age come from the earlier year's tree. Only the
        /// measured values are interpolated, and Age and CR are rounded afterwards.
        /// </summary>
        private DataTreeGrown interpolateTree(DataTreeGrown b, DataTreeGrown a, int GrowTo, double range, double midpt)
        {
            DataTreeGrown r = new DataTreeGrown()
            {
                DataTreeMainId = b.DataTreeMainId,

                DataStandMainId = b.DataStandMainId,
                Year = GrowTo
            };
            r.Age = ComputeCore.Round(((double?)b.Age).Interpolate((double?)a.Age, range, midpt));
            r.CR = ComputeCore.Round(((double?)b.CR).Interpolate((double?)a.CR, range, midpt));
            r.Dbh = b.Dbh.Interpolate(a.Dbh, range, midpt);
            r.TotalHeight = b.TotalHeight.Interpolate(a.TotalHeight, range, midpt);
            r.Tpa = b.Tpa.Interpolate(a.Tpa, range, midpt);
            r.StaticSpeciesId = b.StaticSpeciesId;

            r.StatusCode = b.StatusCode;
            r.OrigAge = b.OrigAge;

            return r;
        }

        /// <summary>
        /// Walks the computed trees in id order alongside result. Whenever result has a different
        /// tree at position k, a built row is inserted there. For example, computed ids {1,2,3}
        /// with result {1,3} inserts tree 2 at index 1, which gives {1,2,3}.
        /// </summary>
        private void mergeKilledTrees(List<DataTreeGrown> result, ComputeStand cpStand, int standId, int growTo, int grewBy)
        {
            var crcnts = cpStand.ComputedTrees;
            if (!(crcnts?.Count > 0))
                return;
            crcnts = crcnts.OrderBy(x => x.DbData().Id).ToList();

            int treeCnt = crcnts.Count;
            int j = 0;
            int k = 0;

            while (j < treeCnt)
            {
                IComputeTree tr = crcnts[j];
                DataTreeGrown r = (k < result.Count ? result[k] : null);
                if (tr.DbData().Id != r?.DataTreeMainId)
                {
                    DataTreeGrown g = buildKilledTree(standId, tr, growTo, grewBy);
                    result.Insert(k, g);
                }
                j++;
                k++;
            }
        }

        /// <summary>
        /// Builds a grown row from the tree's computed metrics. Age defaults to 50 when missing and
        /// then has grewBy added, so 40 grown by 10 gives 50. Missing metrics leave the height
        /// null, which later sends the tree to copyKilledTree.
        /// </summary>
        private DataTreeGrown buildKilledTree(int StandId, IComputeTree tree, int growTo, int grewBy)
        {

            CoreMetrics ms = tree.Results.Metrics;
            DataTreeMain d = tree.DbData();

            int age = (ms?.Age ?? 50) + grewBy;
            return new DataTreeGrown()
            {
                DataTreeMainId = d.Id,
                DataStandMainId = StandId,
                Year = growTo,
                Age = age,
                CR = d.T2CrownRatio?.parse_i(),
                Dbh = ms?.Dbh,
                TotalHeight = ms?.Height,
                Tpa = ms?.StandTpa
            };
        }

        /// <summary>
        /// Loads the stand's original segments and per-tree species names, then builds the grown
        /// segments.
        /// </summary>
        private List<DataTreeSeg> growCruisedSegments(One8Handler one8, GrowthHandler gdb, int standId, OptionsCompute options, List<DataTreeGrown> trees)
        {

            List<DataTreeSeg> segments = gdb.GrownSegments.GetOriginalSegmentsForStand(one8, standId);
            List<IdName> treeSpcs = gdb.GrownTrees.GetOriginalTreeSpecies(one8, standId);
            return growCruisedSegments(segments, trees, treeSpcs, options.MaximizeGrownLogLens);
        }

        /// <summary>
        /// segCnt is a cursor into segments, which must be grouped by tree id in the same order as
        /// trees. If a tree gets no segments because its species name is empty, its segments are
        /// skipped by syncMissingSegs at the next tree.
        /// </summary>
        private List<DataTreeSeg> growCruisedSegments(
            List<DataTreeSeg> segments, 
            List<DataTreeGrown> trees, List<IdName> treeSpcs, bool MaximizeSegLengths)
        {
            if (trees.Count <= 0)
                return null;

            List<DataTreeSeg> result = new List<DataTreeSeg>();
            List<int> segtids = segments.Select(x => x.DataTreeMainId).Distinct().ToList();
            int treeCnt = trees.Count;
            int segCnt = 0;

            for (int i = 0; i < treeCnt; i++)
            {
                DataTreeGrown tr = trees[i];
                int tid = tr.DataTreeMainId.Value;

                segCnt += syncMissingSegs(segments, segCnt, tid);

                if (tr.TotalHeight == null)
                {
                    // A tree with no height keeps its original segments unchanged.
                    segCnt += copyKilledTree(segtids, tid, segments, segCnt, result);
                    continue;
                }

                if (!segtids.Contains(tid))
                {
                    // A grown tree with no original segments gets a single dash-dash segment.
                    result.Add(genDashDash(tr.DataStandMainId ?? 0, tid));
                    continue;
                }
                var span = treeSpcs.FirstOrDefault(x => x.Id == tid);
                if (!string.IsNullOrEmpty(span?.Name))
                    segCnt += buildLiveTree(segtids, tid, segments, segCnt, span.Name, MaximizeSegLengths, result);
            }
            return result;
        }

        /// <summary>
        /// Returns how many segments were consumed so the caller can advance its cursor.
        /// </summary>
        private int copyKilledTree(List<int> segtids, int tid, List<DataTreeSeg> segments, int segndx, List<DataTreeSeg> result)
        {
            if (!segtids.Contains(tid))//didn't have any cruised/keyboard segments
                return 0;

            List<DataTreeSeg> orig_segs = getSegs(segments, segndx, tid);
            return addSegs(result, orig_segs);
        }

        /// <summary>
        /// A species abbreviation that is not found gives species id 0 and a length of 40. The
        /// segments are added to result before adjustLengths runs, but they are the same objects,
        /// so the new lengths show up in result. The height-cap check uses the last segment before
        /// any length change.
        /// </summary>
        private int buildLiveTree(List<int> segtids, int tid, List<DataTreeSeg> segments, int segndx, string SpcsAbrv, 
                                bool maximizeSegLengths, List<DataTreeSeg> result)
        {
            List<DataTreeSeg> orig_segs = getSegs(segments, segndx, tid);
            DataTreeSeg last = orig_segs.Last();
            ClassesTreeSpecy spec = _species.FirstOrDefault(x => x.SpcsAbrv == SpcsAbrv);
            int spid = spec?.StaticsSpeciesId ?? 0;
            short len = (short)(spec?.MaxLen ?? 40);

            int siz = addSegs(result, orig_segs);
            if (maximizeSegLengths && !ComputeSegment.isHeightCapped(last))
            {
                adjustLengths(orig_segs, spid, len);
            }
            if (isDashDashWarranted(last))
            {
                result.Add(genDashDash(last, spid));
            }
            return siz;
        }

        /// <summary>
        /// Sets each eligible segment to the species maximum length. Cull segments, dash-dash
        /// segments, pole or piling sorts, and a segment that follows a join segment all keep their
        /// length.
        /// </summary>
        private void adjustLengths(List<DataTreeSeg> g_segs, int spid, short len)
        {
            //assuming segments are ordered by segment number ascending, that is, 1 is the first, 7 is the most merchantable top one - similar to converting raw data
            for (int i = 0; i < g_segs.Count; i++)
            {
                DataTreeSeg s = g_segs[i];
                ClassesLogSort sort = _parent.GetLogSort(spid, s.SortCode);
                if (ComputeSegment.isCullSegment(s) || s.IsLengthDashDash || ComputeSegment.IsPoleOrPiling(sort))
                    continue;
                if (i > 0 && ComputeSegment.isJoinSegment(g_segs[i - 1]))
                    continue;
                s.Length = len;
            }
        }

        /// <summary>
        /// Ids are zeroed so the rows insert as new records; the objects themselves are the
        /// original ones, not copies.
        /// </summary>
        private int addSegs(List<DataTreeSeg> result, List<DataTreeSeg> segs)
        {
            foreach (DataTreeSeg s in segs)
            {
                s.Id = 0;
                result.Add(s);
            }
            return segs.Count;
        }

        /// <summary>
        /// Counts the segments from position q whose tree id is below tid; these belong to trees
        /// that produced no output.
        /// </summary>
        private int syncMissingSegs(List<DataTreeSeg> segments, int q, int tid)
        {
            int t = 0;
            int u = segments.Count;
            while (q < u && segments[q].DataTreeMainId < tid)
            {
                q++;
                t++;
            }
            return t;
        }
        /// <summary>
        /// Collects the run of segments for one tree starting at q and stops at the first segment
        /// with another id.
        /// </summary>
        private List<DataTreeSeg> getSegs(List<DataTreeSeg> segments, int q, int? dataTreeMainId)
        {
            List<DataTreeSeg> g_segs = new List<DataTreeSeg>();
            int u = segments.Count;
            while (q < u)
            {
                DataTreeSeg s = segments[q++];
                if (s.DataTreeMainId != dataTreeMainId)
                    return g_segs;
                g_segs.Add(s);
            }
            return g_segs;
        }

        /// <summary>
        /// A dash-dash top is added unless the last segment already is one, or both its sort and
        /// grade are "0".
        /// </summary>
        private bool isDashDashWarranted(DataTreeSeg last)
        {
            if (!last.IsLengthDashDash && (last.SortCode != "0" || last.GradeCode != "0"))
                return true;
            return false;
        }

        /// <summary>
        /// Copies the last segment under the next segment number with no length, so number 3 gives
        /// 4. A pole or piling sort is replaced by the default sort.
        /// </summary>
        private DataTreeSeg genDashDash(DataTreeSeg seg, int spid)
        {
            DataTreeSeg s = seg.copy();
            if (ComputeSegment.IsPoleOrPiling(_parent.GetLogSort(spid, s.SortCode)))
            {
                s.SortCode = _defaultSortCode;
                s.ClassesLogSortId = _sort?.Id;
            }
            s.SegmentNumber = (byte)(seg.SegmentNumber.Value + 1);
            s.IsLengthDashDash = true;
            s.Length = null;
            return s;
        }

        /// <summary>
        /// Builds the single segment for a tree without original segments, using the default codes
        /// and the fallback sort and grade ids.
        /// </summary>
        private DataTreeSeg genDashDash(int StandId, int treeId)
        {
            return new DataTreeSeg()
            {
                DataTreeMainId = treeId,
                DataStandMainId = StandId,

                SegmentNumber = 1,
                SortCode = _defaultSortCode,
                GradeCode = _defaultGradeCode,

                ClassesLogSortId = _sort?.Id,
                ClassesLogGradeId = _grade?.Id,

                IsLengthDashDash = true,
                Length = null,
            };
        }

    }
}
