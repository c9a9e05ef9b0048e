/*
 * Classifies segments as poles or pilings and builds revenue rows from them. Accepted segments add
 * metrics to a per-species ThreeSort keyed by product kind, grade class and length class, and add
 * volume to _dest3Sort keyed by destination, product name and species-status key. PrepareForStand
 * caches the pole, piling and log price helpers; PrepareSpecies opens a new per-species ThreeSort;
 * ProcessSegment routes each segment; FinishSpecies and FinalizeStand finalize metrics.
 * BuildDestinations and BuildResults turn the accumulators into FinanceRevenueRecord rows, pricing
 * with the helpers cached for the last prepared stand. Segments that fail pole or piling specs are
 * recorded under grade 0, unless rejects run as logs, in which case ProcessSegment returns false.
 */
#region using
using BllComputeHelpers;
using Common;
using DTOs;
using System;
using System.Collections.Generic;
using System.Linq;
#endregion

namespace BllCompute
{
    public class ProcessSpeciesPnPRevenues
    {
        #region Work variables
        
        /// <summary>
        /// Destination volume totals, one record per destination, product name and species-status
        /// key.
        /// </summary>
        private ThreeSort<string, HelperLogRevenue> _dest3Sort = new ThreeSort<string, HelperLogRevenue>();
        /// <summary>
        /// One ThreeSort per PrepareSpecies call. In it, grade class 0 holds rejected segments.
        /// </summary>
        private List<ThreeSort<HelperPnPRevenue>> _perSpcsStat = new List<ThreeSort<HelperPnPRevenue>>();
        #endregion Work variables
        #region Constants
        /// <summary>
        /// Values for the first key of the per-species ThreeSort.
        /// </summary>
        private const int KONPOLE = 0;
        private const int KONPILING = 1;
        private const int KONOTHER = 2;
        /// <summary>
        /// Used both as the output product name and as the product key in _dest3Sort.
        /// </summary>
        private const string KONPOLE_s = "POLES";
        private const string KONPILING_s = "PILINGS";
        #endregion Constants
        #region Cached stand by stand variables
        private HelperPolePricing _poleHelper;
        private HelperPilingPricing _pilingHelper;
        private bool _RunRejectsAsLogs;
        private HelperLogPricing _prices;
        #endregion Cached stand by stand variables
        #region Cached species by spcies variables
        private int _currentSpid;
        private string _currentSsKey;
        private ThreeSort<HelperPnPRevenue> _currentSpcsStat3Sort;
        #endregion Cached species by spcies variables

        #region Public interface

        public void PrepareForStand(int StandId, ComputeProject project, bool RunRejectsAsLogs)
        {
            _poleHelper = project.PoleCache(StandId);
            _pilingHelper = project.PilingCache(StandId);
            _RunRejectsAsLogs = RunRejectsAsLogs;
            _prices = project.LogCache(StandId);
        }

        public void PrepareSpecies(int spid, string SpcsStatKey)
        {
            _currentSpid = spid;
            _currentSsKey = SpcsStatKey;

            // Each call starts a new group, so preparing the same species twice gives two separate
            // sets of rows. PrepareSpecies must run before ProcessSegment.
            _currentSpcsStat3Sort = new ThreeSort<HelperPnPRevenue>();
            _perSpcsStat.Add(_currentSpcsStat3Sort);
        }

        public void FinishSpecies(float acres)
        {
            // Only the current species' groups are finalized, with the acreage given.
            foreach (var _out in _currentSpcsStat3Sort.Values())
            {
                _out.FinalizeMetrics(acres);
            }
        }
        
        public void FinalizeStand(float acres)
        {
            foreach (var _pc in _dest3Sort.Values()) { _pc.FinalizeMetrics(acres); }
        }

        public bool ProcessSegment(int StandId, float acres, ComputeSegment seg, CCoreRatios scaling)
        {
            // True means the segment is handled; cull segments are handled by recording nothing.
            if (seg._SG.CullSegment) { return true; }
            var result = processPnPRecord(StandId, acres, seg, scaling);
            if (result.Item1) { return true; }
            // When rejects run as logs, false leaves the segment to the caller and nothing is
            // recorded here.
            if (_RunRejectsAsLogs) { return false; }
            // The rejected segment is recorded under grade 0, with the length class returned by
            // the failed spec lookup.
            processRejectRecord(StandId, acres, seg, result.Item2, scaling);
            return true;
        }
        #endregion Public interface
        #region Implementation

        private ValueTuple<bool, int> processPnPRecord(int StandId, float acres, IComputeSegment seg, CCoreRatios scaling)
        {
            var isPole = seg.IsPole(seg.Sort);
            int lth_class_id;
            int grade_class_id;
            float tdib, tdob, ddib, ddob;

            // A stored length or rule id of 0 marks the segment as rejected, with length class 0.
            if (seg._SG.PnpLengthId == 0 || seg._SG.PnpRuleId == 0)
            {
                return (false, 0);
            }
            // Stored class ids are used as they are, and the diameters come from HelperPnpCommon.
            if (seg._SG.PnpLengthId != null)
            {
                lth_class_id = (int)seg._SG.PnpLengthId;
                grade_class_id = (int)seg._SG.PnpRuleId;
                (ddib, ddob, tdib, tdob) = HelperPnpCommon.GetDiameters(isPole, seg);
            }
            else
            {
                // Without stored ids, the pole or piling helper computes the specs. On failure,
                // its length id is passed back for the reject row.
                var (succ, _, DxDob, TopDob, lthid, gradeid) = isPole ? _poleHelper.GetPoleSpecs(seg) : _pilingHelper.GetPilingSpecs(seg);
                if (!succ) { return (false, lthid); }
                lth_class_id = lthid;
                grade_class_id = gradeid;
                tdob = TopDob;
                ddob = DxDob;
            }

            int k1 = isPole ? KONPOLE : KONPILING;
            // Per-species record keyed by product kind, grade class and length class; it receives
            // top and butt diameters and scaled metrics.
            var rec = pullRecord(_currentSpcsStat3Sort, StandId, acres, k1, grade_class_id, lth_class_id, seg);
            if (rec == null) { throw new ApplicationException("Unexpected system state while processing PnP"); }
            rec.ContributeToMetrics(tdob, ddob, seg, scaling);

            // now collect the destinations
            var destination = _prices.GetPnpDestination(_currentSpid, seg);
            var product = isPole ? KONPOLE_s : KONPILING_s;
            var rev = pullRecord(_dest3Sort, StandId, acres, destination, product, _currentSsKey, seg);
            if (rev == null) { throw new ApplicationException("Unexpected system state while processing PnP"); }
            rev.ContributeVolumes(seg, scaling);
            return (true, lth_class_id);
        }

        private void processRejectRecord(int StandId, float acres, IComputeSegment seg, int lth_class_id, CCoreRatios scaling)
        {
            var isPole = seg.IsPole(seg.Sort);
            var (ddib, ddob, tdib, tdob) = HelperPnpCommon.GetDiameters(isPole, seg);

            int k1 = isPole ? KONPOLE : KONPILING;
            // Grade class 0 places the segment in the reject group for its product kind and length
            // class.
            pullRecord(_currentSpcsStat3Sort, StandId, acres, k1, 0, lth_class_id, seg).ContributeToMetrics(tdob, ddob, seg, scaling);

        }
        private HelperPnPRevenue pullRecord(ThreeSort<HelperPnPRevenue> threesort, int StandId, float acres, int k1, int k2, int k3, IComputeSegment initseg)
        {
            #region get it or create it
            var found = threesort.Get(k1, k2, k3);
            if (found != null) { return found; }
            found = new HelperPnPRevenue(StandId, initseg);
            // The acreage is stored as ProofedAcres, and BuildResults later uses it as the row's
            // acreage.
            found.Volumes.ProofedAcres = acres;
            if (initseg != null)
            {
                var SpcsCode = initseg.Tree.Results.Metrics.SpeciesCode;
                found.SummaryKey = ParseCore.packageSpeciesAndStatus(SpcsCode, initseg.Tree.DbData().DamageCode);
                found.SpeciesCode = SpcsCode;
            }
            threesort.Add(found, k1, k2, k3);
            #endregion get it or create it
            return found;
        }
        private HelperLogRevenue pullRecord(ThreeSort<string, HelperLogRevenue> threesort, int StandId, float acres, string dest, string product, string SpcsStat, IComputeSegment initseg)
        {
            #region get it or create it
            var found = threesort.Get(dest, product, SpcsStat);
            if (found != null) { return found; }
            found = new HelperLogRevenue();
            // Created with species id 0 and pounds per Ccf 0. When a segment is given, the summary
            // key is replaced by the packaged species and damage status.
            found.Init(StandId, 0, SpcsStat, 0, acres);
            found._destination = dest;
            if (initseg != null)
            {
                var SpcsCode = initseg.Tree.Results.Metrics.SpeciesCode;
                found.SummaryKey = ParseCore.packageSpeciesAndStatus(SpcsCode, initseg.Tree.DbData().DamageCode);
                found.SpeciesCode = SpcsCode;
            }
            threesort.Add(found, dest, product, SpcsStat);
            #endregion get it or create it
            return found;
        }

        #endregion Implementation
        #region Module Level logic
        public List<DTOs.FinanceRevenueRecord> BuildDestinations()
        {
            #region log destination records

            var list = new List<DTOs.FinanceRevenueRecord>();
            foreach (var tup in _dest3Sort.Keys)
            {
                var rfin = _dest3Sort.Get(tup.Item1, tup.Item2, tup.Item3);
                // Item2 of the key is the product name, so each row is labeled "POLES" or
                // "PILINGS".
                var out1 = new DTOs.FinanceRevenueRecord(rfin.StandId, tup.Item2, rfin.Counts, rfin.Volumes, rfin.Revenues, rfin._acres);
                out1.SummaryKey = rfin.SummaryKey;
                out1.SpeciesCode = rfin.SpeciesCode;
                out1.Destination = rfin._destination;
                list.Add(out1);
            }
            return list;
            #endregion log destination records
        }

        public List<DTOs.FinanceRevenueRecord> BuildResults(UnitType PoleUnits, UnitType PilingUnits)
        {
            #region product records
            // similar to results group by!
            
            var list = new List<DTOs.FinanceRevenueRecord>();
            foreach (var threesort in _perSpcsStat)
            {
                foreach (var ktup in threesort.Keys)
                {
                    var revenue = threesort.Get(ktup.Item1, ktup.Item2, ktup.Item3);
                    var grid = ktup.Item2;
                    var lid = ktup.Item3;

                    var prod = revenue.isPole ? KONPOLE_s : KONPILING_s;
                    // Reject groups (grade 0) get no bottom length, grade details or price.
                    var bottomLth = (grid == 0) ? (int?)null
                                : revenue.isPole ? _poleHelper.RetrieveLowerLength(lid)
                                : _pilingHelper.RetrieveLowerLength(lid);
                    var grade = (grid == 0) ? (ValueTuple<string, int?>?)null
                                : revenue.isPole ? _poleHelper.RetrieveGradeDetails(grid)
                                : _pilingHelper.RetrieveGradeDetails(grid);
                    var price = (grid == 0) ? (double?)null
                                : revenue.isPole ? _poleHelper.ComputePoleValue(revenue.Volumes.TotalNett, revenue.Counts, grid, PoleUnits)
                                : _pilingHelper.ComputePilingValue(revenue.Volumes.TotalNett, revenue.Counts, grid, PilingUnits);


                    var rfin = new DTOs.CoreFinances();
                    // A null price compares as not greater than 0, so reject and zero-priced
                    // groups keep an empty CoreFinances.
                    if (price > 0)
                    {
                        rfin.Total = (double)price;
                        rfin.ExplodeFromTotal_exLineal(revenue.Volumes, revenue.Counts);
                    }

                    // A new CoreCounts is passed and then filled from the accumulated counts
                    // below.
                    var ar = new DTOs.FinanceRevenueRecord(revenue.StandId, prod, new DTOs.CoreCounts(), revenue.Volumes, rfin, revenue.Volumes.ProofedAcres ?? 0)
                    {
                        RevType = revenue.isPole ? RevenueType.Poles : RevenueType.Pilings,
                        SummaryKey = revenue.SummaryKey,
                        SpeciesCode = revenue.SpeciesCode,
                        SortCode = (bottomLth?.ToString() ?? ""),
                        GradeCode = ((grid == 0) ? "RJ" : grade?.Item1),
                        Sort1 = (string.Format("{0:000}", bottomLth)),
                        Sort2 = (string.Format("{0:000}", grade?.Item2 ?? 999))
                    };


                    ar.counts.Length = bottomLth ?? 0;
                    ar.counts.TopDiam = (float)revenue.TopDob;
                    ar.counts.ButtDiam = (float)revenue.DxDob;
                    ar.AveButtDiameter = (float)revenue.DxDob;
                    ar.counts.nLogs = revenue.Counts?.nLogs ?? 0;
                    ar.LinealFeet = revenue.Counts?.Length ?? 0;
                    // Turns the row's volumes into per-piece values using the piece count just
                    // set.
                    convertToPerPiece(ar.volumes, ar.counts?.nLogs);
                    list.Add(ar);
                }
            }

            // Within each summary key, longer lengths come first ("045" before "040"), and rejects
            // with an empty Sort1 come last; grades follow in ascending Sort2.
            return list.OrderBy(x => x.SummaryKey).ThenByDescending(y => y.Sort1).ThenBy(z => z.Sort2).ToList();
            #endregion product records
        }
        private void convertToPerPiece(CCoreVolumes vols, float? nPieces)
        {
            // Nothing is converted when the piece count is null or 0.
            if (!(nPieces > 0)) { return; }
            // Each per-piece value is the converted total divided by the number of pieces: a
            // converted total of 2000 over 4 pieces gives 500.
            vols.BdFtPlog = Common.ComputeCore.Cvt2Bdft(vols.TotalNettMbf) / nPieces ?? 0;
            vols.CuFtPlog = Common.ComputeCore.Cvt2Cuft(vols.TotalNettCcf) / nPieces ?? 0;
            vols.TonsPlog = vols.TotalTons / nPieces ?? 0;
        }
        #endregion Module Level logic

    }
}
