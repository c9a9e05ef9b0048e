/*
 * Turns a tree's stored segment records into a list of compute segments, reshapes that list,
 * computes each segment and rolls the per-segment results up into tree totals. computeSegments
 * drives the steps in order: build and validate segments by running height, drop failing segments
 * from the top, resplit the top segment, merge joined segments, optionally split over-long pole or
 * piling segments, then set top and butt dibs and compute. The two public flags are instance state
 * filled in while building segments and read later, so collateResults must follow computeSegments
 * on the same instance. The split routines return cumulative top heights, and replaceSegment turns
 * those heights back into segments.
 */
using System;
using System.Collections.Generic;
using Db_Two2;
using BllComputeHelpers;
using ObneBex;
using System.Linq;


using Common;
using DTOs;
using System.Collections;
using static Common.ErrorCategory;

namespace BllCompute
{
    public class ParseTreeToSegment
    {

        /// <summary>
        /// Set by buildInitialSegments from the last stored record's dash-dash mark, then copied
        /// onto the tree by collateResults.
        /// </summary>
        public bool IsDashDashTree { get; set; }
        /// <summary>
        /// Only ever assigned true, in buildSegment, when a segment's sort is a pole or piling;
        /// computeSegments reads it to decide whether to run pole or piling conversion.
        /// </summary>
        public bool HasPnpSegments { get; set; }

#region segment computes


        /// <summary>
        /// Returns null for count trees, when building fails, when the tree holds any logged error,
        /// or when every segment has been removed; otherwise returns the computed segments ordered
        /// butt to top.
        /// </summary>
        public ComputeSegment[] computeSegments(One8Handler one8, ComputeTree tree, bool TreatPnpAsLogs)
        {
            if (tree._IsCountTree)
            {
                return null;
            }
            var segments = buildInitialSegments(tree, TreatPnpAsLogs); //create segments from dbase info
            if (segments == null)
            {
                return null;
            }

            // Checks every error on the tree, not only those buildInitialSegments just logged, so
            // earlier errors also stop the compute.
            if (tree._errs.errors.Count > 0) // weren't able to build all segments, too many errors
            {
                return null;
            }

            // Ejection runs first so that recomputeTopSegment works on the highest segment that
            // survived.
            ejectBadSegments(tree, segments);
            recomputeTopSegment(tree, segments, TreatPnpAsLogs);
            processJoinSegments(segments);

            // Splitting over-long poles and pilings happens only when the caller asks for them as
            // logs and at least one was seen while building.
            if (TreatPnpAsLogs && HasPnpSegments)
            {
                convertPnpSegments(segments, tree);
            }

            // Ejection and top-segment removal can empty the list even though building succeeded.
            if (segments == null || segments.Count() == 0)
            {
                return null;
            }

            ComputeSegment[] fullsegs = segments.ToArray();
            // Dibs are recomputed here because splits and merges have changed heights since
            // buildInitialSegments set the first dibs.
            computeSegmentDibsAndBarkFactors(fullsegs, tree);

            foreach (var seg in fullsegs)
            {
                seg.Compute(one8, null);
            }
            return fullsegs;
        }


        /// <summary>
        /// Projects each segment's result object in the same order; null or empty input gives null.
        /// </summary>
        public ComputeSegmentResults[] getSegments(ComputeSegment[] segs)
        {
            int? num = segs?.Length;
            int num2 = 0;
            // With null input num is null, the lifted comparison is false, and the method returns
            // null.
            if (!(num > num2))
            {
                return null;
            }
            ComputeSegmentResults[] array = new ComputeSegmentResults[num.Value];
            for (int i = 0; i < num; i++)
            {
                array[i] = segs[i]._SG;
            }
            return array;
        }


        /// <summary>
        /// Sums per-segment volumes and revenues into the tree's metrics and finances, then scales
        /// them by stand trees per acre and by acres; does nothing for null or empty input.
        /// </summary>
        public void collateResults(ComputeSegment[] segs, ComputeTree tree)
        {
            int? num = segs?.Length;
            int num2 = 0;
            if (!(num > num2))
            {
                return;
            }

            tree._IsDashDashTree = IsDashDashTree;

            CoreMetrics metrs = tree.Results.Metrics;
            CoreFinances fins = tree.Results.Revenues;
            float? acres = tree._acres;
            // Cull segments are left out of the log count but are still included in the volume and
            // revenue sums below.
            float? count = segs.Count(x => !x._SG.CullSegment);

            // Logs per acre is the non-cull count times stand trees per acre, e.g. 3 logs at 20
            // trees per acre gives 60.
            metrs.Lpa = count * metrs.StandTpa;
            metrs.nLogs = (ComputeCore.ExpandPerAcre(count, acres) ?? 0);


            float brdft = 0;
            float crufi = 0;
            float gbdft = 0;
            float gcrufi = 0;
            float nettons = 0;
            float gsTons = 0;
            double sub = 0;
            double totalRevenue = 0;
            for (int i = 0; i < num; i++)
            {
                brdft += segs[i]._SG.BoardFeet;
                crufi += segs[i]._SG.CubicFeet;
                gbdft += segs[i]._SG.GrosBdFt;
                gcrufi += segs[i]._SG.GrosCuFt;
                nettons += segs[i]._SG.Volumes.NettTonsPa;
                gsTons += segs[i]._SG.Volumes.GrosTonsPa;
                // A segment with no revenues object adds zero.
                sub += segs[i]._SG.Revenues?.PerPiece ?? 0;
                totalRevenue += segs[i]._SG.Revenues?.Total ?? 0;
            }
            // The accumulated length comes from the last, topmost segment.
            tree.Results.AccumulatedLen = segs[num.Value - 1]._SG.AccLen;
            fins.PerPiece = (float)sub;
            fins.Total = totalRevenue;
            metrs.BdFt = brdft;
            // Flooring happens before the per-acre multiply, so CuFtPa is based on the truncated
            // per-tree value.
            crufi = tree.TruncateCubicFeet ? crufi.Floor() : crufi;
            metrs.CuFt = crufi;
            metrs.BdFtPa = brdft * metrs.StandTpa;
            metrs.CuFtPa = crufi * metrs.StandTpa;
            // Segment tons are already per acre, so they are summed and copied without the
            // trees-per-acre multiply.
            metrs.TonsPa = nettons;
            metrs.GrossBdFtPa = gbdft * metrs.StandTpa;
            metrs.GrossCuFtPa = gcrufi * metrs.StandTpa;
            metrs.GrossTonsPa = gsTons;
            // Tree, log and volume totals are expanded from per-acre values by the tree's acres
            // through ComputeCore.
            metrs.nTrees = ComputeCore.ExpandPerAcre(metrs.StandTpa, acres) ?? 0;
            metrs.nLogs = ComputeCore.ExpandPerAcre(metrs.Lpa, acres) ?? 0;
            metrs.SetTotalMbf(ComputeCore.ComputeMbf(metrs.BdFtPa, acres));
            metrs.SetTotalCcf(ComputeCore.ComputeCcf(metrs.CuFtPa, acres));
            metrs.SetTotalTons(ComputeCore.ComputeTonsFromTonsPa(metrs.TonsPa, acres));
        }


        /// <summary>
        /// Sets butt dibs from each segment's butt height, then gives each segment the next
        /// segment's butt dib as its top dib; the last segment's top dib is computed at its top
        /// height plus trim.
        /// </summary>
        public void computeSegmentDibsAndBarkFactors(ComputeSegment[] segs, ComputeTree tree, bool alsoComputeBarkFactors = true)
        {
            var count = segs?.Count();
            if (!(count > 0))
            {
                return;
            }

            //first, just compute all the butt dibs
            foreach (var seg in segs)
            {
                if (!seg._SG.CullSegment) //we don't need cull segment measurements
                {
                    // Cull segments keep whatever ButtDib they already had, and that value still
                    // becomes the previous segment's top dib in the loop below.
                    seg._SG.ButtDib = tree.ComputeDibAtHeight(seg._SG.ButtHeight);
                }
            }

            //now copy them into the previous _TOP_ spots 1-to-N
            for (int i = 1; i < count; i++)
            {
                var topdib = segs[i]._SG.ButtDib;
                // Index i-1 is the lower segment, so a segment's top dib always equals the butt
                // dib of the one resting on it.
                applyDibAndComputeBarkFactor(segs[i - 1], tree, alsoComputeBarkFactors, topdib);
            }

            //now the last-top segment needs to be computed
            var tseg = segs[count.Value - 1]; //last seg in list
            var tspan = tseg._SG.TopHeight + tseg._SG.Trim;
            var tdib = tree.ComputeDibAtHeight(tspan);
            applyDibAndComputeBarkFactor(tseg, tree, alsoComputeBarkFactors, tdib);
        }


        /// <summary>
        /// A null topdib falls back to the dib at top height plus trim, but the bark factor is
        /// computed from the topdib argument as passed.
        /// </summary>
        private void applyDibAndComputeBarkFactor(ComputeSegment seg, ComputeTree tree, bool alsoComputeBarkFactors, float? topdib)
        {
            var segsgr = seg._SG;
            segsgr.TopDib = topdib ?? tree.ComputeDibAtHeight(seg._SG.TopHeight + seg._SG.Trim);

            if (!alsoComputeBarkFactors)
            {
                return;
            }

            seg._SG.BarkFactor = tree.ComputeBarkFactorForDib(topdib);
        }


        /// <summary>
        /// Goes thru each segment in the list and computes the butt dibs
        /// ALSO, note that the outside _consumer_ (caller) must check the error collection in tree
        /// there may be cases where we are unable to compute correctly
        /// </summary>
        private IList<ComputeSegment> buildInitialSegments(ComputeTree tree, bool TreatPnpAsLogs)
        {
            if (tree._IsCountTree)
            {
                return null;
            }
            // Records are sorted by segment number so the running height climbs from butt to top;
            // i is the 1-based position in this sorted list.
            var dataSegs = tree.DbSegments.OrderBy(x => x.SegmentNumber).ToList();
            var count = dataSegs.Count();
            if (count == 0)
            {
                return null;
            }

            // A missing species trim is only a warning; trim is treated as zero below.
            if (tree.Species.Trim == null)
            {
                tree.logWarning($"Missing species trim for {tree.Species.SpcsAbrv} ", IncorrectTables, TreeErrorId.BAD_SPECIES_TRIM);
            }

            var rslt = new List<ComputeSegment>();
            var heights = 0f; //this is running height up the tree
            var i = 1; //segment counter

            foreach (var s in dataSegs)
            {
                // A null or non-positive length fails unless the record is dash-dash, since the
                // lifted comparison with null is false.
                if (!(s.Length > 0) && !s.IsLengthDashDash)
                {
                    tree.logSegError($"Segment {s.SegmentNumber} of tree missing length.", IncorrectInput, (int)SegmentErrorId.NULL_SEGMENT_LENGTH, s.Id);
                    return null; //error on this and returning
                }

                // Only the last record may be dash-dash; i below count means at least one record
                // follows.
                if (s.IsLengthDashDash && i < count)
                {
                    tree.logSegError($"Non-last segment (#{s.SegmentNumber}) is marked as --.", IncorrectInput, (int)SegmentErrorId.BAD_DASH_DASH, s.Id);
                    return null;
                }

                if (String.IsNullOrEmpty(s.SortCode))
                {
                    tree.logSegError($"Missing Sort code. Segment {s.SegmentNumber}.", IncorrectInput, (int)SegmentErrorId.MISSING_SORT_CODE, s.Id);
                    return null;
                }

                if (String.IsNullOrEmpty(s.GradeCode))
                {
                    tree.logSegError($"Missing Grade code. Segment {s.SegmentNumber}.", IncorrectInput, (int)SegmentErrorId.MISSING_GRADE_CODE, s.Id);
                    return null;
                }

                /* The 2008 algo merges short (< min_len) logs to the previous one
                    and skips them with trims. For ease of implementation, I'm just going to 
                    have the loop skip past them and accumulate the heights */
                if (!ComputeSegment.isCullSegment(s))
                {
                    // Short non-cull logs add no segment; their length plus trim still raise the
                    // running height, e.g. with MinLen 8 and trim 0.5, a 6 ft log adds 6.5 ft. The
                    // int cast drops any fraction of the length.
                    var len = (double?)s.Length;
                    if ((len < tree.Species.MinLen) && len != null)
                    {
                        heights += (float)(((int?)s.Length ?? 0) + (tree.Species.Trim ?? 0));
                        i++;
                        continue;
                    }
                }

                // dataSegs is 0-based and i is 1-based, so i-2 is the stored record just below
                // this one, even if it was skipped as short.
                var prev = i > 1 ? dataSegs[i - 2] : null;
                var newsegment = buildSegment(tree, s, heights, TreatPnpAsLogs, prev);
                rslt.Add(newsegment);

                // The butt dib is taken at the running height before this segment's own length is
                // added.
                newsegment._SG.ButtDib = (tree.ComputeDibAtHeight(heights));

                // Advances by length plus trim; cull and join segments have zero trim, and a
                // dash-dash segment with no length adds only its trim.
                heights += (newsegment._SG.Length ?? 0) + (newsegment._SG.Trim);
                i++;
            }


            // Uses the last stored record, even if it was skipped as a short log.
            IsDashDashTree = dataSegs.Last().IsLengthDashDash;

            if (rslt?.Count > 0)
            {

                for (int c = 1; c < rslt.Count; c++)
                {
                    rslt[c - 1]._SG.TopDib = rslt[c]._SG.ButtDib;
                }

                var tseg = rslt?.Last();
                // A dash-dash top has no known length, so its top dib stays default until the top
                // segment is resplit.
                tseg._SG.TopDib = IsDashDashTree ? default : tree.ComputeDibAtHeight(tseg._SG.TopHeight + tseg._SG.Trim);
                markEndSegments(rslt);
            }
            return rslt;
        }



        /// <summary>
        /// Builds one compute segment from a stored record at butt height ht, setting cull, pole or
        /// piling, join, length, trim and top height.
        /// </summary>
        private ComputeSegment buildSegment(ComputeTree tree, DataTreeSegment dbSeg, float ht, bool TreatPnpAsLogs, DataTreeSegment dbPrev)
        {
            
            ComputeSegment rslt = new ComputeSegment(tree, dbSeg);
            rslt._SG.CullSegment = ComputeSegment.isCullSegment(dbSeg);
            rslt.TreatPnpAsLogs = TreatPnpAsLogs;

            rslt._isPnp = ComputeSegment.IsPoleOrPiling(rslt.Sort);
            if (rslt._isPnp == true) { HasPnpSegments = true; }
            
            // A pole or piling treated as logs is never a join segment, whatever the stored record
            // says.
            rslt._isJoinSegment = !(rslt._isPnp == true && TreatPnpAsLogs) && ComputeSegment.isJoinSegment(rslt.DbData());
            rslt.NonCompute = rslt._SG.CullSegment;

            // A null result fails the >= 0 test, so the stored length is used; a short unjoined
            // pole of length 25 gets 125 here.
            int? modifiedlen = AdjustShortPnPs(dbSeg, rslt._sort, dbPrev);
            rslt._SG.Length = (float?)((modifiedlen >= 0) ? modifiedlen : dbSeg.Length);

            // Cull and join segments get no trim, so a joined segment and the one above it meet
            // without a gap.
            rslt._SG.Trim = (rslt._SG.CullSegment || rslt._isJoinSegment) ? 0 : (float)(tree.Species.Trim ?? 0);

            rslt._SG.ButtHeight = ht;
            if (!rslt.DbData().IsLengthDashDash) //if its a dash dash, then height doesn't matter - never enters next steps to grow more logs
            {
                rslt._SG.TopHeight = rslt._SG.ButtHeight + rslt._SG.Length;
            }

            return rslt;
        }
#endregion

        /// <summary>
        /// Flags the lowest and highest non-cull segments; the flags are only set here, never
        /// cleared.
        /// </summary>
        private void markEndSegments(IList<ComputeSegment> segs)
        {
            ComputeSegment ms = segs.FirstOrDefault(x => !x._SG.CullSegment);
            if (ms != null) { ms._SG.ButtSegment = true; }

            ms = segs.LastOrDefault(x => !x._SG.CullSegment);
            if (ms != null) { ms._SG.TopSegment = true; }
        }

        /// <summary>
        /// Walks down from the top and stops at the first segment that passes, so only a run of
        /// failing segments at the top is removed; a failing segment below a passing one is kept.
        /// </summary>
        private void ejectBadSegments(ComputeTree tree, IList<ComputeSegment> segs)
        {
            if (segs == null || segs.Count <= 0)
            {
                return;
            }

            var sp_mindib = tree.Species.MinDia;
            var maxht = tree.Results.MaxSpeciesHt;
            for (int i = segs.Count - 1; i >= 0; i--)
            {
                if (!mustEject(segs[i]._SG, sp_mindib, maxht, tree))
                {
                    break;
                }
                segs.RemoveAt(i);
            }
        }

        /// <summary>
        /// Ejects when the butt dib is under the species minimum diameter, or when a positive max
        /// species height is reached by the butt height; a null butt dib passes the first test.
        /// </summary>
        private bool mustEject(ComputeSegmentResults sgr, double? sp_mindib, float? maxht, ComputeTree tree)
        {
            if ((double?)sgr.ButtDib < sp_mindib)
            {
                tree.logWarning($"Segment Dib less than species minimums Removing segment # {sgr.SegmentNumber}",
                    Adjustments, TreeErrorId.MIN_SEGMENT_DIB);
                return true;
            }

            if (maxht > 0 && sgr.ButtHeight >= maxht)
            {
                tree.logWarning($"Segment Butt Ht greater than species TopHt Removing segment # {sgr.SegmentNumber}",
                    Adjustments, TreeErrorId.MIN_SEGMENT_BUTT_HT);
                return true;
            }

            return false;
        }


        // pnp logic specific to 2008 DLL, not for growth models
        // when growing Pnp and we convert to logs, we have to recompute even the original results of the tree
        // if its growing a pole OR wants to include pnp in the results of a tree (scale_basis == "Logs")
        // then re-divide the bottom trees which exceed max len into shorter trees/segments
        private void convertPnpSegments(IList<ComputeSegment> segs, ComputeTree tree)
        {
            // Walks from the top down so that replacing segment i with several pieces does not
            // shift the indexes still to be visited.
            var count = segs.Count;
            if (count <= 0)
            {
                return;
            }

            var maxlen = (float)(tree.Species.MaxLen ?? 0);
            var minlen = (float)(tree.Species.MinLen ?? 0);
            var ftrim = (float)(tree.Species.Trim ?? 0);
            var generatemany = true;

            for (int i = count - 1; i >= 0; i--)
            {
                var currSeg = segs[i];
                var len = currSeg._SG.Length;
                // A null MaxLen becomes 0, so then every segment with a positive length is split.
                if ((len != null) && !(len <= maxlen))
                {
                    var tseg = currSeg;
                    var buttb4trim = tseg._SG.ButtHeight ?? 0;
                    List<float> newSegs;

                    // The 2008 split is used unless max-log dash-dash is set, or unless scaling is
                    // skipped and the segment is not a pole or piling; the whole segment length
                    // serves as both room and original length.
                    newSegs = ((!tree.UseMaxLogsforDashDash && (tseg._isPnp == true || !skipScaling(tree)))
                                                                                                        ? getTopHeights2008Algorithm(generatemany, maxlen, buttb4trim, len, ftrim, len, tree.BdFtLongBottomScaling)
                                                                                                        : getTopHeights2020Algorithm(generatemany, maxlen, minlen, buttb4trim, len, ftrim, len));
                    replaceSegment(segs, tree, i, ftrim, buttb4trim, newSegs);
                }
            }
            markEndSegments(segs);
        }
        /// <summary>
        /// Resplits the last segment when needRedoTopSeg finds it too short, too thin, too tall or
        /// with no top height; if no piece fits, the top segment is removed with a warning.
        /// </summary>
        private void recomputeTopSegment(ComputeTree tree, IList<ComputeSegment> segs, bool TreatPnpAsLogs)
        {
            if (segs == null || segs.Count() <= 0)
            {
                return;
            }

            var top = segs.Last();
            if (top._SG.CullSegment)
            {
                // A cull top is not resplit; it is stretched to the usable height if it had a top
                // height, otherwise collapsed to its butt height.
                top._SG.TopHeight = (top._SG.TopHeight != null) ? tree.GetUsableHeight() : top._SG.ButtHeight;
                return;
            }

            if (!needRedoTopSeg(tree, top))
            {
                return;
            }

            var origlen = top._SG.Length;
            var isdashdash = top.DbData().IsLengthDashDash;

            if (!(redoTopSeg(segs, tree, TreatPnpAsLogs)))
            {
                tree.logSegWarning($"Top segment min dimensions (Diam: {tree.Species.MinDia}, Len: {tree.Species.MinLen}) error. Removing top segment.",
                    Adjustments, (int)SegmentErrorId.MIN_DIAMETER_ERROR, top._DbData.Id);
                markEndSegments(segs);
                return;
            }

            markEndSegments(segs);

            //if its dash dash, it will definitely change - so skip the check and decrease the time
            if (!isdashdash)
            {
                flagAnyLengthChange(tree.Species.MinDia, segs, origlen, TreatPnpAsLogs);
            }
        }


        private bool skipScaling(ComputeTree tree) => tree.IsGrownTree && tree.SkipGrowthLogScaling;
        /// <summary>
        /// Warns when the new topmost segment is shorter than the original top, e.g. a 32 ft top
        /// resplit to a 16 ft last piece gives a difference of 16; poles and pilings treated as
        /// logs are not warned.
        /// </summary>
        private void flagAnyLengthChange(double? mindia, IList<ComputeSegment> segs, float? origlen, bool TreatPnpAsLogs)
        {
            var split = segs.Last();
            var diff = origlen - split._SG.Length;
            if (diff == 0)
            {
                return;
            }

            if (split.IsPoleOrPiling() && TreatPnpAsLogs)
            {
                return;
            }

            split.logWarning($"Top segment min dia ({mindia}) error. Trimming length by ({diff})", Adjustments, SegmentErrorId.MIN_DIAMETER_ERROR);
        }

        /// <summary>
        /// For a dash-dash top, length, top dib and top height are all null, every test is false,
        /// and the method returns true.
        /// </summary>
        private bool needRedoTopSeg(ComputeTree tree, ComputeSegment top)
        {
            var isdashdash = top.DbData().IsLengthDashDash;

            double? sp_mindib = tree.Species.MinDia;
            double? sp_minlen = tree.Species.MinLen;
            double? topLen = (double?)top._SG.Length;
            if (sp_minlen > topLen)
            {
                return true;
            }

            // A top dib of zero or null skips the diameter test here.
            if (top._SG.TopDib > 0 && sp_mindib > (double?)top._SG.TopDib)
            {
                return true;
            }

            if (top._SG.TopHeight > tree.Results.MaxSpeciesHt)
            {
                return true;
            }

            if (top._SG.TopHeight > 0 && (top._SG.TopDib >= sp_mindib))
            {
                return false;
            }

            return true;
        }


        /*
        * processJoinSegments handles where two segements are joined together: XXX/YY0 */
        private void processJoinSegments(IList<ComputeSegment> segs)
        {
            int? count = segs?.Count();
            if (!(count > 0))
            {
                return;
            }

            if (!segs.Any(x => x._isJoinSegment))
            {
                return; //nothing to do - no joined segments
            }

            int i = 0;
            int j = 1;
            while (j < count)
            {
                if (segs[i]._isJoinSegment && !segs[j]._SG.CullSegment)
                {
                    // Lengths and top height grow by the absorbed length, e.g. 16 joined with 12
                    // gives 28; inheriting the absorbed join flag lets a chain of joins collapse
                    // into one segment.
                    segs[i]._SG.Length = segs[i]._SG.Length + (segs[j]._SG.Length);
                    segs[i]._SG.TopHeight = segs[i]._SG.TopHeight + (segs[j]._SG.Length);
                    segs[i]._isJoinSegment = segs[j]._isJoinSegment;
                    segs[i]._SG.IsJoinedSegment = true;
                    segs.RemoveAt(j);
                    count = count - 1;
                    continue; //dont increment either ptr - look at i-th loc again
                }
                i++;
                j++;
            }
            markEndSegments(segs);
        }

        /// <summary>
        /// Returns length plus 100 for an unjoined pole or piling shorter than 30, null for any
        /// other segment, and null when the length itself is null.
        /// </summary>
        public static int? AdjustShortPnPs(DataTreeSegment seg, ClassesLogSort logsort, DataTreeSegment prev)
        {
            bool joined = ComputeSegment.IsJoined(seg, prev);
            if (ComputeSegment.IsPoleOrPiling(logsort) && !joined && !(seg.Length >= 30))
            {
                return seg.Length + 100;
            }
            return null;
        }

        private bool redoTopSeg(IList<ComputeSegment> segs, ComputeTree tree, bool TreatPnpAsLogs)
        {
            // count is the index of the top segment, not the number of segments.
            var count = segs.Count - 1; //index of last segment in list
            var ct = segs[count];

            bool generatemany = !(ct._SG.Length > 0); //only occurs for dash dash cases. if its a pole/piling, use the maxLen twrds the tree top
            float fbutt = ct._SG.ButtHeight ?? 0;

            var height = tree.Results.MaxSpeciesHt;
            if (generatemany)
            {
                // For dash-dash tops the available height is capped at bole height when enabled
                // and lower, otherwise truncated to whole feet.
                if (tree.CapAtBoleHeight && height > tree.Results.Metrics.Height)
                {
                    height = tree.Results.Metrics.Height;
                }
                else
                {
                    height = (int)height.Value;
                }
            }

            var diff = height - fbutt;

            var ftrim = (float)(tree.Species.Trim ?? 0);
            var fmaxlen = (float)(tree.Species.MaxLen ?? 0);
            var fminlen = (float)(tree.Species.MinLen ?? 0);

            // One trim is reserved; e.g. height 100, butt 66 and trim 0.5 give room of 34 and 33.5
            // for the top, which a MinLen of 8 allows.
            var roomfortop = diff - ftrim;

            if (roomfortop >= tree.Species.MinLen)
            {
                // Despite the name use08, true selects the 2020 routine and false the 2008
                // routine.
                bool use08 = (tree.UseMaxLogsforDashDash || skipScaling(tree));
                var newbutts = use08 ? 
                    getTopHeights2020Algorithm(generatemany, fmaxlen, fminlen, fbutt, diff, ftrim, ct._SG.Length) :
                    getTopHeights2008Algorithm(generatemany, fmaxlen, fbutt, diff, ftrim, ct._SG.Length, tree.BdFtLongBottomScaling);

                replaceSegment(segs, tree, count, ftrim, fbutt, newbutts, TreatPnpAsLogs);
                markEndSegments(segs);
                return true; //top seg has enough room to grow into 1 or more segments
            }

            // With no room for a minimum-length top, the segment is removed and false tells the
            // caller to warn.
            segs.RemoveAt(count); //no room to grow, it must be merged with the prev. delete this
            return false;
        }


        /* repeatedly chew off max log lengths from the available height until thats not possible any more */
        private List<float> getTopHeights2020Algorithm(bool generatemany, float maxlen, float minlen, float? buttht, float? room, float ftrim, float? seglen)
        {
            var rslt = new List<float>();

            var runningHeight = buttht ?? 0;
            var fheight = runningHeight;
            bool keepGoing;

            do
            {
                var len = (int)Math.Min(maxlen, (float)(room - ftrim));
                len = !generatemany ? Math.Min(len, (int)seglen) : len;
                room = room - (len + ftrim);
                var remainder = room - ftrim;
                keepGoing = (remainder >= minlen) && generatemany;

                fheight += len + ftrim;
                rslt.Add(fheight);
            } while (keepGoing);

            return rslt;
        }

        /*
            based on the count of maxLen logs that are needed, we divide up the work (room) by that count into equal segs,
            with the leftover going to the bottom or top log */
        private List<float> getTopHeights2008Algorithm(bool generatemany, float maxlen, float? buttht, float? room, float ftrim, float? origseglen, bool longBottom)
        {
            List<float> heights = new List<float>();

            var height = buttht ?? 0;

            var count = generatemany ? ComputeCore.RoundUp(room / (maxlen + ftrim)) : 1;
            var c = (float)count;
            var roomfortrim = room - (ftrim * c);
            var div = roomfortrim / c;
            var divi = (int) (div ?? 0);
            var minRem = Math.Min(divi, origseglen ?? float.MaxValue);
            var div2 = (int)(generatemany ? divi : minRem);

            // room2 is the whole-foot leftover after equal pieces and trims, added to the bottom
            // piece or the top piece.
            var room2 = (int)(room - ((div2 + ftrim) * c));

            var rest = div2 + room2;

            for (int i = 0; i < count; i++)
            {
                var hgt = (longBottom && i == 0) || (!longBottom && i == count - 1) ? rest : div2;
                var newht = height + hgt + ftrim;
                heights.Add(newht);
                height = newht;
            }
            return heights;
        }

        /// <summary>
        /// Removes the segment at insertPoint and inserts one segment per height, lengths being
        /// height minus previous height minus trim; heights 34, 67, 100 from butt 0 with trim 1
        /// give 33, 32, 32.
        /// </summary>
        private void replaceSegment(IList<ComputeSegment> segs, ComputeTree tree, int insertPoint, float ftrim, float buttht, List<float> heights, bool TreatPnpAsLogs = true)
        {
            var repseg = segs[insertPoint];
            segs.RemoveAt(insertPoint);

            for (int i = heights.Count - 1; i >= 0; i--)
            {
                /* per specification, we need to work backwards on the list so that the segment numbers go up when we do dib calcs
                 * newHeight - lastHeight - trim (i.e., length). also, the newheight count starts at the next log butt point.
                 */

                var newHeight = heights[i];
                var lastHeight = i > 0 ? heights[i - 1] : buttht;

                var newlen = newHeight - lastHeight - ftrim;

                var ncs = new ComputeSegment(repseg.DbData(), tree,
                                                    buttht: lastHeight,
                                                    len: (float)newlen,
                                                    trim: ftrim);

                // Only the bottom piece keeps the original segment number; the pieces above it get
                // null.
                ncs._SG.SegmentNumber = (i > 0) ? default(byte?) : (repseg._SG.SegmentNumber ?? repseg.DbData().SegmentNumber);
                ncs.TreatPnpAsLogs = TreatPnpAsLogs;

                // Inserting at the same index pushes the pieces inserted before it upward, so the
                // list ends up ordered by height.
                segs.Insert(insertPoint, ncs);
            }
        }
    }
}
