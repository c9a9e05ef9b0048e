using BllCompute;
using DTOs;
using System;
using System.Linq;
using Db_Growth;
using Db_Two2;
using ObneBex;

namespace BllCompute
{
    /// <summary>
    /// Compute specifics for Grown LANDADEX data
    /// </summary>
    public class ComputeTreeGrown : ComputeTree
    {
        /// <summary>
        /// Growth-model record for this tree. When it is null or has no positive TotalHeight, this
        /// class computes exactly like the base tree.
        /// </summary>
        DataTreeGrown _landadexData;
        /// <summary>
        /// Set only on the grown path. It marks a record whose count/non-volume flags were cleared
        /// so it computes as a measured tree, and it also makes the form point equal the grown
        /// total height.
        /// </summary>
        bool _wasNonTree;

        /// <summary>
        /// The grown record is kept as given. IsGrownTree marks this tree for the grown-specific
        /// paths.
        /// </summary>
        public ComputeTreeGrown(DataTreeGrown landadexData)
        {
            _landadexData = landadexData;
            IsGrownTree = true;
        }

        /// <summary>
        /// Without usable grown data, the tree parses as an original tree and only its age moves
        /// forward by the stand's GrownBy (0 for a non-grown stand). Otherwise it parses from the
        /// original, then overlays grown values and reparses the parts that depend on them.
        /// </summary>
        protected override bool parseProperties(One8Handler one8) {
            bool bRes;
            if (_landadexData == null || !(_landadexData.TotalHeight > 0)) {
                bRes = base.parseProperties(one8);
                _TR.Metrics.Age += (_stand as ComputeStandGrown)?.GrownBy ?? 0;
                return bRes;
            } else {
                // Although grown trees should always take the totalht and dbh from grown data, 
                //  non-measured trees (Count=0) need their total height and dbh from original data because:
                //  1. TotalHeight (the formula) is based on GrownDate year in computing, and
                //  2. Age is unknown for non-measured trees
                _wasNonTree = _dbData.TreeCount != 0 && (_IsCountTree || _IsNonVolumeTree);

                // Non trees have to compute without formulas specified, else false errors occur due to non-measured formulas
                if (_wasNonTree || _dbData.TopDiameterFractionCode == null)
                {
                    // These flags are cleared before the base parse, so the base parse treats the
                    // tree as measured and applies no top-diameter fraction.
                    _IsCountTree = false;
                    _IsNonVolumeTree = false;
                    _tdftype = null;
                    _tdfvalue = 0;  // Subordinate to tdf type NA.
                }
                // The base parse has to run first, because applyGrownData reads the original
                // BoleHeight and FormFactor that it produces.
                bool bRetval = base.parseProperties(one8);

                // Errors raised by the original parse are discarded, since the grown values
                // replace the ones they refer to.
                _errs = new Common.Errors();
                if (!bRetval)
                    return false;

                if (!applyGrownData())
                    return false;
                if (!reparseProperties(one8))
                    return false;

                // The height counts as capped when any cull segment has a "--" length.
                HeightCapped = DbSegments?.Any(x => ComputeSegment.isCullSegment(x) && x.IsLengthDashDash) == true;
            }
            return true;
        }

        /// <summary>
        /// Grown data is applied to the original without modifying the original record.
        /// </summary>
        /// <returns></returns>
        private bool applyGrownData()
        {
            // The original total height falls back to the computed height, then to 0. A 0 height
            // makes the form point use the grown total height directly, which avoids dividing by
            // zero.
            double totht = _dbData.TotalHeight ?? computeOriginalTotalHeight() ?? 0;
            double? dbh = _dbData.Dbh;
            // The form point scales by the growth in height. For example, bole 32 ft on an
            // original 80 ft tree grown to 100 ft gives 32*100/80 = 40 ft.
            double? formpt = _wasNonTree || totht == 0? _landadexData.TotalHeight : _TR.BoleHeight * _landadexData.TotalHeight / totht;

            _TR.DobBh = (float?)_landadexData.Dbh;
            _TR.Metrics.Dbh = (float?)_landadexData.Dbh;
            _TR.Metrics.Age = (int)_landadexData.Age;
            _TR.Metrics.CR = (float?)_landadexData.CR;
            _TR.BoleHeight = (float?)formpt;
            _TR.Metrics.CruiserTotalHeight = (float?)_landadexData.TotalHeight;
            // This has to run after the form point is set. It compares the original form factor
            // with the basic one for the grown height.
            _TR.FormFactor = _TR.Metrics.FF = adjustFormFactor(totht, _landadexData.TotalHeight, dbh, _landadexData.Dbh);

            return true;
        }

        /// <summary>
        /// Reparse FormPoint only, and bark factor
        /// </summary>
        /// <param name="one8"></param>
        /// <returns></returns>
        bool reparseProperties(One8Handler one8)
        {
            // The form point is reparsed from the BoleHeight just scaled, and the bark factor for
            // the species is reparsed, so both reflect the grown dimensions.
            if (!parseFormPoint((double?)_TR.BoleHeight, false))
                return false;
            if (!parseBarkFactor(_species))
                return false;
            return parseExtendedProperties(one8);
        }

        /// <summary>
        /// No one else uses this.  Evacuate the method of the bloat of ComputeTreeOriiginal.
        /// </summary>
        /// <returns></returns>
        private float? computeOriginalTotalHeight()
        {
            return _TR.Metrics.ComputedHeight;
        }

        /// <summary>
        /// Form facor for a grown tree will be the actual form, described in an LANDADEX FIA file, as long as
        /// the actual form exceeds the basic formula (FM 10), else it will be adjusted upward according 
        /// to the growth increase
        /// </summary>
        /// <param name="origHt"></param>
        /// <param name="grownHt"></param>
        /// <param name="origDbh"></param>
        /// <param name="grownDbh"></param>
        /// <returns></returns>
        private float? adjustFormFactor(double origHt, double? grownHt, double? origDbh, double? grownDbh)
        {
            // This is the basic form factor for the grown height, computed with no explicit form
            // specified.
            float? basic = (float?)parseFormFactor(null, _species, grownHt, false);
            if (_TR.FormFactor == null)
                return basic;

            // An original form at or above the basic one is kept as is.
            if (_TR.FormFactor >= basic)
                return _TR.FormFactor;

            double? htDiff, dbhDiff, formCh;
            htDiff = grownHt - origHt;
            dbhDiff = Common.ComputeCore.CvtToFeet(grownDbh - origDbh);
            // Height growth in feet plus diameter growth converted to feet, divided by 100. For
            // example, 20 ft plus 0.1667 ft (2 in) gives about +0.2017.
            formCh = (htDiff + dbhDiff) / 100;

            float? adjusted = (float?)(formCh + _TR.FormFactor);
            // The raised form factor is never allowed to exceed the basic one. It is then floored
            // by FloorFormFactor for the grown height.
            float? formFactor = adjusted > basic ? basic : adjusted;    // effectively "Min(adjusted, basic)"
            double? bounded = Common.ComputeCore.FloorFormFactor(grownHt, formFactor);

            return (float?)bounded;
        }
        /// <summary>
        /// Grown plots are not like original plots: They have the per-acre parameters computed during growth.
        /// This will refer to var StandTpa during compute instead of computing from nplots.
        /// </summary>
        /// <param name="one8"></param>
        /// <returns></returns>
        protected override bool computeResults(One8Handler one8) {
            // Grown trees take trees per acre from the growth data instead of deriving it from
            // plot counts.
            if (_landadexData == null || !(_landadexData.TotalHeight > 0))
                return base.computeResults(one8);

            _TR.Metrics.StandTpa = (float?)_landadexData.Tpa;
            _TR.Metrics.Bapa = Common.ComputeCore.ComputeBapaFromPerAcreMetrics(_TR.Metrics.Dbh, _TR.Metrics.StandTpa);
            // A null plot count is treated as 0.
            _TR.Metrics.PlotTpa = Common.ComputeCore.ComputePlotTpa(_TR.PlotFactorType, _TR.Metrics.StandTpa, _nplots ?? 0);
            _TR.Metrics.nTrees = Common.ComputeCore.ExpandPerAcre(_TR.Metrics.StandTpa, _acres) ?? 0;

            Common.ParseCore.PfType? pftype = _TR.PlotFactorType;
            // PlotFactorType is cleared around the base compute so that it will not recompute
            // per-acre values from plots. It is restored afterward, even when the base compute
            // fails.
            _TR.PlotFactorType = null;
            bool bRetval = base.computeResults(one8);
            _TR.PlotFactorType = pftype;

            return bRetval;
        }
    }

    public class HelperCore
    {
        /// <summary>
        /// This returns a default DateTime when the stand has no measurement date. For a grown
        /// stand with a GrownDate, the measure year is the growth year minus the growth adjustment
        /// for the original date.
        /// </summary>
        public static DateTime getBirthYear(DataStandMain dbstand, ComputeStand cpstand, int age) {
            if (!dbstand.DateOfStandData.HasValue || dbstand.DateOfStandData == DateTime.MinValue)
                return new DateTime();
            DateTime measureDate = dbstand.DateOfStandData.Value;
            DateTime measureGrownDate = dbstand.GrownDate ?? new DateTime();

            int measureYear = dbstand.GrownDate != null && cpstand is ComputeStandGrown 
                ? Common.ComputeCore.ComputeGrowthYear(measureGrownDate) - Common.ComputeCore.ComputeGrowthAdjust(measureDate) 
                : measureDate.Year;

            int birthYear = measureYear - age;
            // The day is clamped to the birth year's month length. For example, Feb 29 becomes Feb
            // 28 in a non-leap birth year.
            return new DateTime(birthYear, measureDate.Month, Math.Min(measureDate.Day, DateTime.DaysInMonth(birthYear, measureDate.Month)));
        }

        /// <summary>
        /// Compares an original to a grown species summary: Same id must match
        /// </summary>
        /// <param name="a"></param>
        /// <param name="b"></param>
        /// <returns></returns>
        public static bool findMatch(ComputesSpeciesSummary a, ComputesSpeciesSummary b) {
            // Differing DbIds reject a match only when both sides have one. Otherwise the match
            // falls back to species, status and birth year.
            if (a.Metrics?.DbId != null && b.Metrics?.DbId != null) {
                if (a.Metrics.DbId != b.Metrics.DbId) {
                    return false;
                }
            }
            // A null status equals an empty one. Birth years must either both be absent or share
            // the same year.
            return a.SpeciesCode == b.SpeciesCode && (a.StatusCode ?? "") == (b.StatusCode ?? "") &&
                   (a.BirthYear.HasValue || b.BirthYear.HasValue ? a.BirthYear.HasValue && b.BirthYear.HasValue && a.BirthYear.Value.Year == b.BirthYear.Value.Year : true);
        }

        /// <summary>
        /// Compares an original to a grown metrics: Same id must match
        /// </summary>
        /// <param name="orig"></param>
        /// <param name="grown"></param>
        /// <returns></returns>
        public static bool findMatch(CoreMetrics orig, CoreMetrics grown) {
            // Misc2 serves as the record id for matching. Two null ids are treated as equal.
            float? origId = orig.Metrics?.Misc2;
            float? grownId = grown.Metrics?.Misc2;
            return orig.SpeciesCode == grown.SpeciesCode && (orig.StatusCode ?? "") == (grown.StatusCode ?? "") &&
                   origId == grownId;
        }
    }
}
