/*
 * Computes one cruised tree. It reads the tree record and its species, then parses plot factor,
 * form point, form factor, top diameter and bark settings into _TR. From these it fits a taper
 * curve, derives per-acre figures and hands segmenting to ParseTreeToSegment, and stand totals
 * then pull values out through the ContributeToMetrics methods. ReCalc shows the order the steps
 * need: flushOutput, readProperties, parseProperties (which ends in parseExtendedProperties), then
 * computeResults, where any step returning false stops the rest. The taper model is a parabola
 * from breast height (4) up to the form point and a hyperbola above it, and its factors (_lSubO,
 * _slopeA to _slopeC) live in fields that are rebuilt on demand when nulled. Species rules and the
 * board foot flags are cached the same way until flushOutput clears them.
 */
using BllComputeHelpers;
using Common;
using Db_Two2;
using DTOs;
using ObneBex;
using System;
using System.Linq;
using static Common.ParseCore;

namespace BllCompute
{
    public partial class ComputeTree : BaseCompute<Db_Two2.DataTreeMain>, IComputeTree
    {
        // Hyperbola Factors
        protected double? _slopeA = null;
        /// <summary>
        /// _slopeA, _slopeB and _slopeC are a, b and c of the parabola a*h^2 + b*h + c used below
        /// the form point. A null _slopeA tells the public taper methods to rebuild all three
        /// before use.
        /// </summary>
        protected double? _slopeB = null;
        protected double? _slopeC = null;
        // Volume Factors
        double? _vm = null;
        double? _vn = null;
        double? _vo = null;
        double? _vp = null;
        double? _vq = null;

        // Stored Options
        protected TdfType? _tdftype = null;
        /// <summary>
        /// Top diameter setting from parseTdf. When _tdftype is Inches, _tdfvalue is the top
        /// outside diameter itself. Any other type, including null, makes getDobTop treat _tdfvalue
        /// as a fraction of the diameter at the form point.
        /// </summary>
        protected float? _tdfvalue = null;
        FactorType? _barktype = null;
        /// <summary>
        /// Constant ratio of inside to outside bark diameter, used whenever the bark formula is off
        /// or no bark rule exists. It stays 0 unless the species has a hard-coded bark factor of
        /// valued type.
        /// </summary>
        float _barkvalue = 0;

        // Tree Info
        Db_Two2.RulesBarkFactor _barkrule = null;
        Db_Two2.RulesBoardFoot _bdftrule = null;
        Db_Two2.RulesCubicFoot _cuftrule = null;
        /// <summary>
        /// Null means not yet read. flushOutput resets these so that the next compute consults the
        /// current species again.
        /// </summary>
        bool? _bdftDiamRounding = null;
        bool? _bdftLongBottom = null;
        protected bool _bStrictMode;

        /// <summary>
        /// Species of the Tree
        /// </summary>
        protected Db_Two2.ClassesTreeSpecy _species;

        /// <summary>
        /// A Protected structure that holds the results of running ProcessSegments(), used by other structures, mainly FRL Writer
        /// </summary>
        protected ComputeTreeResults _TR;

        /// <summary>
        /// A protected structure that hold the Segment Compute Objects
        /// </summary>
        private ComputeSegment[] _segs;

        /// <summary>
        /// A protected structure that holds the segment results, used by other structures, mainly the FRL Writer
        /// </summary>
        private ComputeSegmentResults[] _SGs;

        /// <summary>
        /// Log and Pnp segment sets. computeResults fills the log set on each run and fills the Pnp
        /// set only when the parser reports Pnp segments. It then points _segs and _SGs at one of
        /// the two sets.
        /// </summary>
        private ComputeSegment[] _PnpSegs;
        private ComputeSegment[] _LogSegs;
        private ComputeSegmentResults[] _LogSGs;
        private ComputeSegmentResults[] _PnpSGs;

        /// <summary>
        /// valued means a fixed number is already known; formula means the number must come from a
        /// species rule.
        /// </summary>
        protected enum FactorType
        {
            valued, formula,
        }

        #region Compute Metrics   

        /// <summary>
        /// Hands the whole metrics block to the volume accumulator, which decides which fields it
        /// takes.
        /// </summary>
        public void ContributeToMetrics(CCoreVolumes cv)
        {
            cv.ContributeToMetrics(_TR.Metrics);
        }
        /// <summary>
        /// Adds per-acre tree and log counts. Records with a TreeCount of zero or less add nothing,
        /// and non-volume trees add trees but no logs. nTrees receives StandTpa, a per-acre value,
        /// not the raw record count.
        /// </summary>
        public void ContributeToMetrics(CoreCounts cc) 
        {
            if (_TR.TreeCount <= 0) { return;  }

            cc.nTrees += _TR.Metrics.StandTpa ?? 0;

            if (_IsNonVolumeTree) { return; }

            cc.nLogs += _TR.Metrics.Lpa ?? 0;
        }

        /// <summary>
        /// Adds this tree into stand metrics. Counters and per-acre values are summed directly.
        /// Form factor, crown ratio, heights and age are added as value times StandTpa, which
        /// builds TPA-weighted sums: a tree at StandTpa 5 with height 80 adds 400 to Height. Volume
        /// fields are skipped for non-volume trees.
        /// </summary>
        public void ContributeToMetrics(CoreMetrics sm) 
        {

            if (_TR.TreeCount <= 0) { return; }

            // Contribute to Counters
            sm.AllCounter += _TR.TreeCount;
            sm.nTrees += _TR.Metrics.nTrees;

            // Montana Factors
            sm.StandTpa += _TR.Metrics.StandTpa ?? 0;
            sm.Bapa += _TR.Metrics.Bapa ?? 0;
            sm.PlotTpa += _TR.Metrics.PlotTpa ?? 0;

            // Other Factors
            var trees = _TR.Metrics.StandTpa ?? 0;
            sm.FF += (_TR.FormFactor ?? 0) * trees;
            sm.CR += (_TR.Metrics.CR ?? 0) * trees;
            sm.Height += (_TR.Metrics.Height ?? 0) * trees;
            sm.ComputedHeight += (_TR.Metrics.ComputedHeight ?? 0) * trees;
            sm.fAge += _TR.Metrics.Age * trees;

            // Can't report volumes
            if (_IsNonVolumeTree) { return; }

            // Extended Metrics
            sm.VolumeCounter += _TR.TreeCount;
            sm.nLogs += _TR.Metrics.nLogs;
            sm.Lpa += _TR.Metrics.Lpa ?? 0;
            sm.BdFtPa += _TR.Metrics.BdFtPa ?? 0;
            sm.CuFtPa += _TR.Metrics.CuFtPa ?? 0;
            sm.TonsPa += _TR.Metrics.TonsPa ?? 0;
            sm.GrossBdFtPa += _TR.Metrics.GrossBdFtPa ?? 0;
            sm.GrossCuFtPa += _TR.Metrics.GrossCuFtPa ?? 0;
            sm.GrossTonsPa += _TR.Metrics.GrossTonsPa ?? 0;
        }

        /// <summary>
        /// Works like the unweighted overload, except that each per-acre value, and the TPA weight
        /// used for the weighted sums, is multiplied by MultiStandAcreWeightage. The raw counters
        /// (AllCounter, nTrees, VolumeCounter, nLogs) are not scaled. With a weightage of 0.25 and
        /// StandTpa 8, StandTpa rises by 2 and a height of 80 adds 160.
        /// </summary>
        public void ContributeToMetrics(CoreMetrics sm, float MultiStandAcreWeightage) 
        {
            if (_TR.TreeCount <= 0) { return; }

            // Contribute to Counters
            sm.AllCounter += _TR.TreeCount;
            sm.nTrees += _TR.Metrics.nTrees;

            // Montana Factors
            sm.StandTpa += (_TR.Metrics.StandTpa ?? 0) * MultiStandAcreWeightage;
            sm.Bapa += (_TR.Metrics.Bapa ?? 0) * MultiStandAcreWeightage;
            sm.PlotTpa += (_TR.Metrics.PlotTpa ?? 0) * MultiStandAcreWeightage;

            // Other Factors
            var trees = (_TR.Metrics.StandTpa ?? 0) * MultiStandAcreWeightage;
            sm.FF += (_TR.FormFactor ?? 0) * trees;
            sm.CR += (_TR.Metrics.CR ?? 0) * trees;
            sm.Height += (_TR.Metrics.Height ?? 0) * trees;
            sm.ComputedHeight += (_TR.Metrics.ComputedHeight ?? 0) * trees;
            sm.fAge += _TR.Metrics.Age * trees;

            // Can't report volumes
            if (_IsNonVolumeTree) { return; }

            // Extended Metrics
            sm.VolumeCounter += _TR.TreeCount; 
            sm.nLogs += _TR.Metrics.nLogs;
            sm.Lpa += (_TR.Metrics.Lpa ?? 0) * MultiStandAcreWeightage;
            sm.BdFtPa += (_TR.Metrics.BdFtPa ?? 0) * MultiStandAcreWeightage;
            sm.CuFtPa += (_TR.Metrics.CuFtPa ?? 0) * MultiStandAcreWeightage;
            sm.TonsPa += (_TR.Metrics.TonsPa ?? 0) * MultiStandAcreWeightage;
            sm.GrossBdFtPa += (_TR.Metrics.GrossBdFtPa ?? 0) * MultiStandAcreWeightage;
            sm.GrossCuFtPa += (_TR.Metrics.GrossCuFtPa ?? 0) * MultiStandAcreWeightage;
            sm.GrossTonsPa += (_TR.Metrics.GrossTonsPa ?? 0) * MultiStandAcreWeightage;
        }

        /// <summary>
        /// Adds only the density figures and the TPA-weighted form, crown and height terms, with no
        /// counters for volume and no volumes. The target's nullable fields are written back as
        /// running totals.
        /// </summary>
        public void ContributePartialToMetrics(CoreMetrics cm)
        {
            var tr = _TR;
            if (tr.TreeCount <= 0) { return; }

            // Montana Factors
            cm.nTrees += tr.Metrics.nTrees;
            // A null term, or a null running total, is treated as 0.
            cm.StandTpa = (cm.StandTpa ?? 0) + (tr.Metrics.StandTpa ?? 0);
            cm.PlotTpa = (cm.PlotTpa ?? 0) + (tr.Metrics.PlotTpa ?? 0);
            cm.Bapa = (cm.Bapa ?? 0) + (tr.Metrics.Bapa ?? 0);
            cm.Lpa = (cm.Lpa ?? 0) + (tr.Metrics.Lpa ?? 0);

            var trees = tr.Metrics.StandTpa ?? 0;
            cm.FF = (cm.FF ?? 0) + ( (tr.FormFactor ?? 0) * trees );
            cm.CR = (cm.CR ?? 0) + ( (tr.Metrics.CR ?? 0) * trees );
            cm.Height = (cm.Height ?? 0) + ( (tr.Metrics.Height ?? 0) * trees );
            cm.ComputedHeight = (cm.ComputedHeight ?? 0) + ( (tr.Metrics.ComputedHeight ?? 0) * trees );
        }       

        /// <summary>
        /// Adds sample figures: trees sampled, the number of segments not flagged NonCompute, and
        /// per-tree board and cubic volumes. A tree without segment compute objects adds nothing.
        /// </summary>
        public void ContributeMeasuredMetrics(CoreMetrics cm)
        {
            if (_TR.TreeCount <= 0) { return; }
            if (_segs == null || _segs.Length <= 0) { return; }

            cm.nTreesSampled += _TR.TreeCount;
            cm.nMeasLogs += _segs.Where(x => !x.NonCompute).Count();
            cm.MeasuredLpa += _TR.Metrics.Lpa ?? 0;

            cm.BdFtPlog += _TR.Metrics.BdFt ?? 0;
            cm.CuFtPlog += _TR.Metrics.CuFt ?? 0;
        }

        /// <summary>
        /// Overwrites the breast-height diameter and form factor in both _TR and its Metrics, so
        /// the two copies stay equal. Nothing is recomputed, so derived values such as DobFp keep
        /// their earlier values until the next compute.
        /// </summary>
        public void ContributeForm(float? dbh, float? ff)
        {
            _TR.DobBh = dbh;
            _TR.Metrics.Dbh = dbh;
            _TR.FormFactor = ff;
            _TR.Metrics.FF = ff;
        }
        #endregion Compute Metrics

        public bool IsGrownTree { get; protected set; }
        public bool HeightCapped { get; protected set; }
        public Db_Two2.RulesBoardFoot BdFtRule { get { return loadBdFtRule(); } }
        /// <summary>
        /// Reads the species board foot rule once and caches it. A missing rule logs an error and
        /// returns null. Because the cache then stays null, the lookup repeats on each access,
        /// while the duplicate check in logError keeps the error to one entry.
        /// </summary>
        private Db_Two2.RulesBoardFoot loadBdFtRule()
        {
            if (_bdftrule != null) { return _bdftrule; }
            _bdftrule = _species.RulesBoardFoot;
            if (_bdftrule == null)
            {
                logError("Missing board foot rule for species", ErrorCategory.IncorrectTables, TreeErrorId.INVALID_BOARD_RULE);
                return null;
            }
            return _bdftrule;
        }

        public Db_Two2.RulesCubicFoot CuFtRule { get { return loadCuFtRule(); } }
        /// <summary>
        /// Uses the same caching and error handling as loadBdFtRule, here for the cubic foot rule.
        /// </summary>
        private Db_Two2.RulesCubicFoot loadCuFtRule()
        {
            if (_cuftrule != null) { return _cuftrule; }
            _cuftrule = _species.RulesCubicFoot;
            if (_cuftrule == null)
            {
                logError("Missing cubic foot rule for species", ErrorCategory.IncorrectTables, TreeErrorId.INVALID_CUBIC_RULE);
                return null;
            }
            return _cuftrule;
        }

        /// <summary>
        /// Cached after the first read. It is true only when the rule's Diameter text is ROUND in
        /// any letter case, and a missing rule gives false.
        /// </summary>
        public bool BdFtDiameterRounding
        {
            get
            {
                if (_bdftDiamRounding == null)
                {
                    _bdftDiamRounding = BdFtRule?.Diameter.ToUpper().Equals("ROUND") ?? false;
                }
                return (bool)_bdftDiamRounding;
            }
        }
        public bool BdFtLongBottomScaling
        {
            get
            {
                if (!_bdftLongBottom.HasValue)
                {
                    // Like diameter rounding, a missing board foot rule or split rule means
                    // false.
                    _bdftLongBottom = BdFtRule?.SplitLogRule?.ToUpper().Equals("LONGBOTTOM") ?? false;
                }
                return (bool)_bdftLongBottom;
            }
        }

        /// <summary>
        /// Returns the inside-bark diameter at height ht from the taper model. lSubO and the slope
        /// factors are built from _TR when they are unset, so this works right after
        /// parseExtendedProperties nulls them. Errors are logged only when IsGrownTree is false.
        /// </summary>
        public float? ComputeDibAtHeight(float? ht) 
        {
            if (ht == null) { return null; }

            // Setup these values if they haven't been
            if (_lSubO == null)
            {
                _lSubO = computeLSubO(_TR.Metrics.ASubO, _TR.DibFp, _TR.DibTop, _TR.BoleHeight, _TR.FormPoint);
            }
            if (this._slopeA == null)
            {
                setupSlopeFactors(_TR.FormPoint, _TR.DibBh, _TR.DibFp, _TR.Metrics.ASubO, _lSubO);
            }

            return computeDibAtHeight(ht, _TR.FormPoint, _TR.DibFp, _TR.Metrics.ASubO, _lSubO, !IsGrownTree);
        }
        /// <summary>
        /// Inverse of ComputeDibAtHeight: returns the height at which the inside-bark diameter
        /// falls to dib, building the same factors when they are unset. parseExtendedProperties
        /// calls it with the species minimum diameter to set MaxSpeciesHt.
        /// </summary>
        public float? ComputeHeightForDib(float? dib) 
        {
            // Setup these values if they haven't been
            if (_lSubO == null)
            {
                _lSubO = computeLSubO(_TR.Metrics.ASubO, _TR.DibFp, _TR.DibTop, _TR.BoleHeight, _TR.FormPoint);
            }
            if (this._slopeA == null)
            {
                setupSlopeFactors(_TR.FormPoint, _TR.DibBh, _TR.DibFp, _TR.Metrics.ASubO, _lSubO);
            }

            return computeHeightForDib(dib, _TR.FormPoint, _TR.DibFp, _TR.Metrics.ASubO, _lSubO, !IsGrownTree);
        }

        /// <summary>
        /// Returns the computed height capped at MaxSpeciesHt, or MaxSpeciesHt when there is no
        /// computed height. For example, a computed 95 against a maximum of 80 gives 80. When
        /// MaxSpeciesHt is null the comparison is false, so a non-null computed height is returned
        /// unchanged.
        /// </summary>
        public float? GetUsableHeight()
        {
            // Use the proper usable height below which we attempt to compute segments
            var maximumHeight = _TR.MaxSpeciesHt;
            return (_TR.Metrics.ComputedHeight == null || _TR.Metrics.ComputedHeight > maximumHeight) ? maximumHeight : _TR.Metrics.ComputedHeight;
        }

        public float? ComputeDobFromDib(float? dib)
        {
            return computeDobFromDib(dib);
        }
        public float? ComputeBarkFactorForDib(float? dib) 
        {
            return computeBarkFactorForDib(dib);
        }

        /// <summary>
        /// The choice comes from BdFtDiameterRounding, so a species without a board foot rule
        /// always takes the Floor path.
        /// </summary>
        public int RoundDib(float? dib)
        {
            if (BdFtDiameterRounding)
            {
                return ComputeCore.Round(dib);
            }
            else
            {
                return ComputeCore.Floor(dib);
            }
        }
        /// <summary>
        /// This overload makes the same Round or Floor choice and passes the scaler along.
        /// </summary>
        public float RoundDib(float? dib, float scaler)
        {
            if (BdFtDiameterRounding)
            {
                return ComputeCore.Round(dib, scaler);
            }
            else
            {
                return ComputeCore.Floor(dib, scaler);
            }
        }

        #region Public Static Methods
        /// <summary>
        /// Gives TdfInches as a percent of the form point outside diameter (DobBh times
        /// FormFactor), truncated to an int. For example, 8 inches against 20 times 0.8 = 16 gives
        /// 50. A result of 100 or more only warns, and only when errs is supplied.
        /// </summary>
        public static int? ComputeTdfPercent(float? TdfInches, float? DobBh, float? FormFactor, Errors errs = null)
        {
            var DOBFP = getDobFp(DobBh, FormFactor, null, null, null);
            if (DOBFP == null) { return null; }

            var TDFPercent = (int?)((TdfInches * 100) / DOBFP);
            if (TDFPercent >= 100 && errs != null) { logWarning("Excessive top diameter", errs, ErrorCategory.IncorrectInput, TreeErrorId.BAD_TOP_DIAM); }

            return TDFPercent;
        }

        public static (TdfType? tdftype, float? tdfvalue)? ParseTdf(string TdfCode)
        {
            return parseTdf(TdfCode);
        }

        /// <summary>
        /// Returns the form factor a species would give a tree of TotalHeight with no entered
        /// value: its hard-coded value, its rule result, or the 0.9 default. It goes through
        /// parseFormFactor without logging. Returns null when the species id is not found.
        /// </summary>
        public static double? GetDefaultFormFactor(One8Handler db, int spid, double TotalHeight)
        {
            // Retrieve the current version of the species
            Db_Two2.ClassesTreeSpecy species = db.Species.ReadOne(spid);
            if (species == null)
            {
                return null;
            }
            return parseFormFactor(null, species, TotalHeight);
        }

        /// <summary>
        /// Returns the height at which the hyperbola above the form point reaches zero diameter,
        /// which is the form point plus lSubO. It stays null until lSubO has been computed.
        /// </summary>
        public float? HyperbolaHeight() 
        { 
            if (_TR.FormPoint == null || _lSubO == null) { return null; }

            return _TR.FormPoint + _lSubO;
        }
        #endregion

        public Db_Two2.ClassesTreeSpecy Species { get { return _species; } }

        public float? Acres { get { return _acres; } }

        #region Error Logging

        /// <summary>
        /// Segment-level logging is keyed by (segId, error_id). A second report of the same id for
        /// the same segment is dropped, so only the first message is kept.
        /// </summary>
        public virtual void logSegError(string message, ErrorCategory category, int error_id, int segId)
        {
            if (_errs.Contains(segId, error_id)) { return; }
            _errs.AddError(message, category, error_id, segId);
        }

        public void logSegInfo(string message, ErrorCategory category, int error_id, int segId)
        {
            if (_errs.Contains(segId, error_id)) { return; }
            _errs.AddInfo(message, category, error_id, segId);
        }

        public void logSegWarning(string message, ErrorCategory category, int error_id, int segId)
        {
            if (_errs.Contains(segId, error_id)) { return; }
            _errs.AddWarning(message, category, error_id, segId);
        }

        /// <summary>
        /// Tree-level logging uses a null segment id, so each TreeErrorId is recorded at most once
        /// between clears of _errs.
        /// </summary>
        public virtual void logError(string message, ErrorCategory category, TreeErrorId error_id)
        {
            if (_errs.Contains((int?)null, (int)error_id)) { return; }
            _errs.AddError(message, category, (int)error_id, null);
        }

        public virtual void logWarning(string message, ErrorCategory category, TreeErrorId error_id)
        {
            if (_errs.Contains((int?)null, (int)error_id)) { return; }
            _errs.AddWarning(message, category, (int)error_id, null);
        }

        /// <summary>
        /// Static form for callers without a tree instance, such as ComputeTdfPercent and
        /// parseFormFactor. It writes to the Errors object passed in.
        /// </summary>
        internal static void logWarning(string message, Errors errs, ErrorCategory category, TreeErrorId error_id)
        {
            if (errs.Contains((int?)null, (int)error_id)) { return; }
            errs.AddWarning(message, category, (int)error_id, null);
        }

        #endregion Error Logging

        #region Compute Steps

        /// <summary>
        /// Maps compute options onto the tree's switches, and a null options object gives the
        /// defaults shown. CapAtBoleHeight is on unless DoNotCapAtBoleHeight is exactly true.
        /// MinASubOAge stays null unless the option is positive. Poles and pilings are set to piece
        /// units here regardless of options.
        /// </summary>
        protected override void resetOptionsAndErrors(OptionsCompute options)
        {
            _errs.Clear();
            TreatPnpAsLogs = options?.PnpAsLogs ?? false;
            PolesUnits = UnitType.Piece;
            PilingsUnits = UnitType.Piece;
            UseBarkFormula = options?.UseFormulaicBarkRatios ?? true;
            CapAtBoleHeight = options?.DoNotCapAtBoleHeight != true;
            TruncateCubicFeet = options?.TruncateCubicFractions ?? false;
            MinASubOAge = options?.MinASubOAge > 0 ? options?.MinASubOAge : null;
            SkipGrowthLogScaling = options?.SkipGrownScaling ?? true;
            UseMaxLogsforDashDash = options?.MaximizeDashDashLogLens ?? false;
            DefaultInAtBH = options?.DefaultInAtBH ?? false;
        }

        /// <summary>
        /// Loads the species and the raw tree fields into _TR. It returns false, stopping the
        /// compute, when the species cannot be found or TreeCount is 0, while species length and
        /// diameter problems only log. Strict mode means the tree has segment records, and it
        /// decides whether missing data raises warnings.
        /// </summary>
        protected override bool readProperties(One8Handler one8)
        {
            _species = pullSpecies(one8, _DbData.ClassesTreeSpeciesId);
            if (_species == null) { return false; }

            if (!(_species.MinDia > 0))
            {
                logError(string.Format("Species Min Dia for {0} set to 0", _species.SpcsAbrv), ErrorCategory.IncorrectTables, TreeErrorId.BAD_SPECIES_DIAMETER);
            }
            if (!(_species.MinLen > 0) || !(_species.MaxLen > 0))
            {
                logError(string.Format("Species Min or Max Lens for {0} set to 0.", _species.SpcsAbrv), ErrorCategory.IncorrectTables, TreeErrorId.BAD_SPECIES_LENGTH);
            }

            _TR.Metrics.spid = _species.Id;
            _TR.Metrics.SpeciesCode = _species?.SpcsAbrv;
            _TR.Metrics.LbsPerCcf = (float?)_species.LbsPerCcf;
            // A null TreeCount counts as one tree. An explicit 0 marks the tree non-volume and
            // ends the compute.
            _TR.TreeCount = _dbData.TreeCount ?? 1;
            if (_TR.TreeCount == 0)
            {
                _IsNonVolumeTree = true;
                return false;
            }

            _TR.Metrics.StatusCode = _dbData.DamageCode;
            _TR.Metrics.CR = ConvertExtensions.parse_f(_dbData.T2CrownRatio) ?? 0;

            var segCount = DbSegments?.Count;
            var firstSegNumber = segCount > 0 ? DbSegments.First().SegmentNumber : null;
            _bStrictMode = segCount > 0;
            _IsCountTree = _dbData.IsCountTree;
            _IsNonVolumeTree = ComputeCore.IsNonVolumeTree(_IsCountTree, _dbData.TreeCount, segCount, firstSegNumber);

            _TR.Metrics.Age = _dbData.DataStandTreeAge?.Age ?? 0;
            // A missing or zero age becomes 50, and the warning is raised only in strict mode.
            if (_TR.Metrics.Age == 0)
            {
                if (_bStrictMode)
                {
                    this.logWarning("Tree was missing age. Using default of " + 50, ErrorCategory.IncorrectInput, TreeErrorId.MISSING_AGE);
                }
                _TR.Metrics.Age = 50;
            }

            _TR.DobBh = (float?)_dbData.Dbh;
            _TR.Metrics.Dbh = (float?)_dbData.Dbh;
            // Only non-count trees read heights. When neither bole nor total height is positive,
            // the bole height defaults to 50.
            if (!_IsCountTree)
            {
                _TR.BoleHeight = (float?)_dbData.BoleHeight;
                _TR.Metrics.CruiserTotalHeight = (float?)_dbData.TotalHeight;
                if (!(_TR.BoleHeight > 0) && !(_TR.Metrics.CruiserTotalHeight > 0))
                {
                    if (_bStrictMode)
                    {
                        this.logWarning("Non-count tree missing heights. Setting BoleHt to MaxFormPoint: " + 50f, ErrorCategory.IncorrectInput, TreeErrorId.MISSING_HEIGHTS);
                    }
                    _TR.BoleHeight = 50f;
                }
                // A bole or total height under 5 clears the diameter and makes the tree
                // non-volume. A null height fails this test and does not trigger it.
                if (_TR.BoleHeight < 5 || _TR.Metrics.CruiserTotalHeight < 5)
                {
                    _TR.DobBh = null;
                    _TR.Metrics.Dbh = null;
                    _IsNonVolumeTree = true;
                }
            }
            return true;
        }

        /// <summary>
        /// Parses plot factor, in-at height, form point, form factor, top diameter and bark
        /// settings in that order, and any failure ends the compute. Count trees stop after the
        /// form factor. Grown trees skip top diameter parsing unless they carry a code. Strict
        /// logging applies only to measured, non-grown trees that have segments.
        /// </summary>
        protected override bool parseProperties(One8Handler one8)
        {
            if (!parsePlotFactor()) { return false; }
            if (!parseInAt()) { return false; }

            var strict = !_IsCountTree && !IsGrownTree && _bStrictMode;
            if (!parseFormPoint(_TR.BoleHeight, strict)) { return false; }
            _TR.Metrics.FP = _TR.FormPoint;

            var formFactor = parseFormFactor(_dbData.FormFactor, _species, _dbData.TotalHeight, _IsNonVolumeTree, strict, _errs);
            // A missing form factor is fatal only for volume trees.
            if (formFactor == null && !_IsNonVolumeTree) { return false; }
            _TR.Metrics.FF = _TR.FormFactor = (float?)formFactor;

            if (_IsCountTree) { return true; }

            if (!IsGrownTree || _dbData.TopDiameterFractionCode != null)
            {
                strict = !_IsNonVolumeTree && !IsGrownTree && _bStrictMode;
                // In strict mode the errors are passed in, and a bad value returns null, which
                // fails the tree. Otherwise parseTdf returns the pair even when the value is null.
                var tdf = parseTdf(_dbData.TopDiameterFractionCode, strict ? _errs : null);
                if (tdf == null) { return false; }
                _tdftype = tdf?.tdftype;
                _tdfvalue = tdf?.tdfvalue;
            }

            if (!parseBarkFactor(_species)) { return false; }

            return parseExtendedProperties(one8);
        }

        /// <summary>
        /// Derives the taper inputs: ASubO, bole height, outside diameters at form point and top,
        /// their inside-bark values, lSubO, heights and MaxSpeciesHt. Order matters because each
        /// value feeds the next. The slope factors are nulled first, so the final
        /// ComputeHeightForDib call rebuilds them from the new inside diameters. Count trees, and
        /// trees with a null DobBh, return true early with the later values unset.
        /// </summary>
        protected virtual bool parseExtendedProperties(One8Handler one8)
        {
            if (_IsCountTree) { return true; }

            _TR.Metrics.ASubO = getASubO(_species, _TR.Metrics.Age);
            _slopeA = _slopeB = _slopeC = null;
            _TR.BoleHeight = processBoleHeight(_TR.BoleHeight, _TR.Metrics.CruiserTotalHeight);
            // getDobTop(null) yields a top diameter only for an inch-type TDF, because a fraction
            // of a null diameter is null. getDobFp returns that top diameter when the bole does
            // not rise above the form point; otherwise DobFp is DobBh times the form factor.
            _TR.DobFp = getDobFp(_TR.DobBh, _TR.FormFactor, _TR.BoleHeight, _TR.FormPoint, getDobTop(null));
            if (_TR.DobFp == null && !_IsNonVolumeTree && !IsGrownTree)
            {
                logError("Insufficient data to compute Dob at fp", ErrorCategory.IncorrectInput, TreeErrorId.MISSING_FP);
            }

            _TR.DobTop = getDobTop(_TR.DobFp);
            // When the top diameter is not smaller than the form point diameter, it is moved below
            // it by a tenth of the bole height (or the total height, or 1). For example, DobFp 10
            // with a bole of 40 gives a top of 6.
            if (_TR.DobTop >= _TR.DobFp && _TR.BoleHeight > _TR.FormPoint)
            {
                var adjusted = _TR.DobFp - ((_TR.BoleHeight ?? _TR.Metrics.CruiserTotalHeight ?? 1f) / 10f);
                logWarning(string.Format("Top Diameter equals or exceeds Diameter at FP. Adjusted by {0:#.00}", _TR.DobTop - adjusted), ErrorCategory.IncorrectInput, TreeErrorId.BAD_TOP_DOB);
                _TR.DobTop = adjusted;
            }

            var tdfPercent = getTdfPercent(_TR.DobFp);
            // Stored as a whole percent, so a fraction of 0.456 becomes 45.
            _TR.Metrics.TdfPercent = tdfPercent == null ? null : (float?)(int)(tdfPercent.Value * 100d);

            // Variable radius plots start from the cruiser total height, or 0. These heights are
            // overwritten below when DobBh is present.
            if (_TR.PlotFactorType == PfType.VariableRadius)
            {
                _TR.Metrics.Height = _TR.Metrics.ComputedHeight = _TR.Metrics.CruiserTotalHeight > 0 ? _TR.Metrics.CruiserTotalHeight : 0;
            }

            if (_TR.DobBh == null) { return true; }

            _TR.DibBh = computeDibFromDob(_TR.DobBh);
            _TR.DibFp = computeDibFromDob(_TR.DobFp);
            _TR.DibTop = computeDibFromDob(_TR.DobTop);
            _lSubO = computeLSubO(_TR.Metrics.ASubO, _TR.DibFp, _TR.DibTop, _TR.BoleHeight, _TR.FormPoint);
            // Height is the bole height while capping is on. ComputedHeight prefers the cruiser
            // total height and otherwise uses the hyperbola top, form point plus lSubO.
            _TR.Metrics.Height = processTopHeight(_TR.BoleHeight, _TR.Metrics.CruiserTotalHeight, _lSubO, _TR.FormPoint, CapAtBoleHeight);
            _TR.Metrics.ComputedHeight = _TR.Metrics.CruiserTotalHeight > 0 ? _TR.Metrics.CruiserTotalHeight : _TR.FormPoint + _lSubO;
            // MaxSpeciesHt is the height at which the inside diameter falls to the species minimum
            // diameter. GetUsableHeight caps heights with it later.
            _TR.MaxSpeciesHt = ComputeHeightForDib((float?)_species.MinDia);
            return true;
        }

        /// <summary>
        /// Sets per-acre basal area and tree counts from the plot factor, then runs segmenting for
        /// measured trees. Log segments are always built, and Pnp segments only when the parser
        /// finds any. The Pnp set becomes the active _segs and _SGs unless TreatPnpAsLogs is on,
        /// and collateResults then folds the active set into the tree results.
        /// </summary>
        protected override bool computeResults(One8Handler one8)
        {
            if (_TR.PlotFactorType.HasValue)
            {
                var basics = derivePerAcreBasics(_TR.PlotFactorType.Value, _TR.PlotFactor, _TR.DobBh, _TR.InAt, _TR.FormFactor, _dbData.DataPlotMainId, _dbData.PlotFactorInput);
                _TR.Metrics.Bapa = basics?.BaPa ?? 0;
                _TR.Metrics.StandTpa = basics?.StandTpa ?? 0;
                _TR.Metrics.PlotTpa = basics?.PlotTpa ?? 0;
                // Expands StandTpa over the stand acreage; a null result counts as 0.
                _TR.Metrics.nTrees = ComputeCore.ExpandPerAcre(_TR.Metrics.StandTpa, _acres) ?? 0;
            }

            if (_IsCountTree) { return true; }

            var parser = new ParseTreeToSegment();
            _LogSegs = parser.computeSegments(one8, this, true);
            _LogSGs = parser.getSegments(_LogSegs);
            _PnpSegs = null;
            _PnpSGs = null;
            if (parser.HasPnpSegments)
            {
                _PnpSegs = parser.computeSegments(one8, this, false);
                _PnpSGs = parser.getSegments(_PnpSegs);
            }

            if (!parser.HasPnpSegments || TreatPnpAsLogs)
            {
                _segs = _LogSegs;
                _SGs = _LogSGs;
            }
            else
            {
                _segs = _PnpSegs;
                _SGs = _PnpSGs;
            }

            parser.collateResults(_segs, this);
            return true;
        }

        /// <summary>
        /// A record passed in replaces the current one without running initTree again. Otherwise a
        /// saved tree (Id not 0) is reloaded through one8, which also refreshes DbSegments. The
        /// base compute then runs with no record argument.
        /// </summary>
        public override bool ReCompute(One8Handler one8, OptionsCompute options, Db_Two2.DataTreeMain dbData = null)
        {
            if (dbData != null)
            {
                _dbData = dbData;
            }
            else if (_dbData.Id != 0)
            {
                SetTree(one8, _dbData.Id);
            }
            return base.ReCompute(one8, options, null);
        }

        /// <summary>
        /// Re-runs the three compute steps on the current record after clearing cached output,
        /// without resetting options. Any step that returns false stops the rest.
        /// </summary>
        public bool ReCalc(One8Handler one8)
        {
            flushOutput();
            if (!readProperties(one8)) { return false; }
            if (!parseProperties(one8)) { return false; }
            return computeResults(one8);
        }

        #endregion Compute Steps
         
        #region Static Workers

        /// <summary>
        /// Applies the species rule A + B * (16 / TotalHeight)^2 and rounds half up to two places.
        /// The result is then limited: zero or below gives 0.9, and above 0.99 gives 0.99. For
        /// example, A 0.7, B 0.5 and height 80 give 0.7 + 0.5 * 0.04 = 0.72.
        /// </summary>
        private static double? computeFormFactorFromRule(double? TotalHeight, Db_Two2.RulesFormFactor ffrule)
        {
            if (!TotalHeight.HasValue || ffrule == null) { return null; }

            const double HALF_LOG = 16;
            var HRATIO = HALF_LOG / TotalHeight;
            var TRIM = ffrule.Avalue + (ffrule.Bvalue * (HRATIO * HRATIO));

            TRIM = ((int)((TRIM != null ? (double)TRIM : 0) * 100 + 0.5)) / 100f;

            if (TRIM <= 0) { return 0.9f; }
            if (TRIM > 0.99) { return 0.99; }

            return TRIM;
        }

        #endregion Statics


        #region Protected Workers

        /// <summary>
        /// Returns the outside diameter at the form point. If a bole height is known and is not
        /// above the form point, topDob is returned instead. Otherwise it is bhDob times ff, such
        /// as 20 * 0.8 = 16, or null when either is missing.
        /// </summary>
        protected static float? getDobFp(float? bhDob, float? ff, float? boleht, float? fp, float? topDob)
        {
            // Setup for next phase
            if (boleht != null && !(boleht > fp)) { return topDob; }

            if (bhDob == null || ff == null) { return null; }
            return bhDob * ff;
        }

        /// <summary>
        /// Returns the top outside diameter: the TDF value itself for inches, otherwise that
        /// fraction of fpDob. It is trimmed to 90% of fpDob when it exceeds that by more than .01,
        /// so fpDob 16 with a fraction of 0.95 gives 15.2, trimmed to 14.4. With a null fpDob the
        /// comparison is false and the untrimmed value is returned.
        /// </summary>
        protected float? getDobTop(float? fpDob, bool LogWarning = true)
        {
            const float FLOAT_PERCENT_DIFF = .9f;
            var topDob = _tdftype.Equals(TdfType.Inches) ? _tdfvalue : (_tdfvalue * fpDob);
            var percent90fp = fpDob * FLOAT_PERCENT_DIFF;

            if (!(topDob - percent90fp > .01)) { return topDob; }

            if (LogWarning)
            {
                logWarning(string.Format("Excessive TDF. Trimming by {0:#.00} to 90% of FpDOB", topDob - percent90fp), category: ErrorCategory.IncorrectInput, error_id: TreeErrorId.BAD_TDF_0);
            }
            return percent90fp;
        }

        /// <summary>
        /// Returns the TDF as a fraction of fpDob. Percent-type values are returned as they are.
        /// Inch values are divided by fpDob, using 1 when fpDob is null, so 8 inches at an fpDob of
        /// 16 gives 0.5.
        /// </summary>
        protected float? getTdfPercent(float? fpDob)
        {
            double? percent;
            if (!_tdftype.Equals(TdfType.Inches))
            {
                var maybperc = _tdfvalue;
                percent = maybperc == null ? (double?)null : (double)maybperc;
            }
            else
            {
                var maybdob = _tdfvalue;
                var dobAsALongDouble = maybdob == null ? (double?)null : (double)maybdob;
                var fpdobAsLongDouble = fpDob == null ? 1 : (double)fpDob;
                percent = dobAsALongDouble == null ? (double?)null : dobAsALongDouble / fpdobAsLongDouble;
            }

            if (percent == null) { return null; }
            return (float)percent;
        }

        // Internal static methods
        protected float? computeDibFromDob(float? Dob)
        {
            // The inside diameter is the outside diameter times the bark factor, so 20 at a factor
            // of 0.9 gives 18.
            return Dob * computeBarkFactorForDob(Dob);
        }

        /// <summary>
        /// Inverts the bark relation. With the formula, Dib = Slope * Dob^2 + Intercept * Dob, so
        /// Dob is taken as a root of Slope x^2 + Intercept x - Dib = 0 from
        /// ComputeCore.SolveQuadratic. With a constant factor, Dob = Dib / factor, and a factor of
        /// 0 or less yields 0.
        /// </summary>
        private float? computeDobFromDib(float? Dib)
        {
            if (Dib == null) { return null; }

            // Check if we should compute
            if (UseBarkFormula && _barkrule != null)
            {
                double a = _barkrule.Slope ?? 0;
                double b = _barkrule.Intercept ?? 0;
                float c = -(float)(Dib);
                ;
                return (float)ComputeCore.SolveQuadratic(a, b, c);
            }

            if (_barkvalue <= 0) { return 0; }
            return Dib / _barkvalue;
        }

        /// <summary>
        /// Returns the ratio of inside to outside diameter at a given inside diameter, or null
        /// unless Dib is positive. The constant factor is returned directly. With the formula, it
        /// is Dib divided by the solved Dob.
        /// </summary>
        private float? computeBarkFactorForDib(float? Dib)
        {
            if (!(Dib > 0))
            {
                return null;
            }

            // Check if we should compute
            if (!UseBarkFormula || _barkrule == null) { return _barkvalue; }

            // compute:
            var dob = ComputeDobFromDib(Dib);
            if (Dib == null || dob == null) { return null; }
            return Dib / dob;
        }

        /// <summary>
        /// The bark ratio is a straight line in Dob (Slope * Dob + Intercept) when the formula is
        /// on and a rule exists; otherwise it is the constant.
        /// </summary>
        private float? computeBarkFactorForDob(float? Dob)
        {
            if (Dob == null) { return null; }

            // Check if we should compute
            if (!UseBarkFormula || _barkrule == null) { return _barkvalue; }
            float a = (float)_barkrule.Slope, b = (float)_barkrule.Intercept;
            var x = Dob * a;
            if (x == null) { return null; }
            return x + b;
        }

        /// <summary>
        /// A TDF of 0 percent means the bole reaches the tree top, so bole and cruiser total
        /// heights should agree. A mismatch logs an error, but the bole height is still used.
        /// Without a positive bole height, TDF 0 falls back to the total height, and any other case
        /// logs an error and returns null.
        /// </summary>
        private float? processBoleHeight(float? boleht, float? cruTotalHt)
        {
            if (_tdftype.Equals(TdfType.Percent) && (_tdfvalue == 0))
            {
                if (boleht > 0 && cruTotalHt > 0 && (boleht != cruTotalHt))
                {
                    logError("TDF 0 with unequal heights.", ErrorCategory.IncorrectInput, TreeErrorId.BAD_TDF_0);
                }
            }
            if (boleht > 0) { return boleht; }
            if (_tdftype.Equals(TdfType.Percent) && (_tdfvalue == 0)) { return cruTotalHt; }

            logError("Compute error, missing BoleHeight", ErrorCategory.IncorrectInput, TreeErrorId.MISSING_BOLE_HEIGHT);
            return null;
        }
        /// <summary>
        /// With capping off, the height is the largest of the bole height, the cruiser total height
        /// and the hyperbola top (fp + lo), with nulls counting as 0. With capping on it is the
        /// bole height.
        /// </summary>
        private float? processTopHeight(float? boleHt, float? cruTotalHt, float? lo, float? fp, bool OptionCapAtBole = true)
        {
            if (!OptionCapAtBole)
            {
                return Math.Max(Math.Max(boleHt ?? 0, cruTotalHt ?? 0), (fp + lo) ?? 0);
            }

            return boleHt;
        }

        /// <summary>
        /// ASubO is the species hard-code if one is present. Otherwise it is A + B*age + C/age from
        /// the species rule, with age raised to MinASubOAge, clamped to the rule's MinAge and
        /// MaxAge, and the result kept at 0.2 or more. For example, A 1, B 0.005, C -10 and age 50
        /// give 1 + 0.25 - 0.2 = 1.05.
        /// </summary>
        protected float? getASubO(Db_Two2.ClassesTreeSpecy species, int age, bool LogError = true)
        {
            if (species.ASubOHardCode != null) { return (float)species.ASubOHardCode; }

            var rule = _species.RulesASubO;
            if (rule == null)
            {
                if (LogError) { logError(String.Format("Could not retrieve ASubO. ASuboId: {0}", _species.RulesASubOId), ErrorCategory.IncorrectTables, TreeErrorId.ASUBO_ERROR); }
                return null;
            }
            if (MinASubOAge != null) { age = Math.Max((int)MinASubOAge, age); }
            age = rule.MinAge == null ? age : Math.Max(age, (int)rule.MinAge);
            age = rule.MaxAge == null ? age : Math.Min(age, (int)rule.MaxAge);
            float ageFloat = age;
            return Math.Max((float)rule.Avalue + ((float)rule.Bvalue * ageFloat) + ((float)rule.Cvalue / ageFloat), .2f);

        }
        /// <summary>
        /// lSubO is the length above the form point at which the hyperbola reaches zero. It is
        /// chosen so the curve passes through topDib at the bole height: with d = boleht - fp, lo =
        /// d*(fpDib - topDib*ao)/(fpDib - topDib). For example, fp 16, bole 66, fpDib 12, topDib 6
        /// and ao 0.5 give 50*9/6 = 75. It is 0 when the top is not narrower than the form point or
        /// the bole does not rise above fp.
        /// </summary>
        protected float? computeLSubO(float? ao, float? fpDib, float? topDib, float? boleht, float? fp, bool LogErrors = true)
        {
            if (!(ao > 0))
            {
                if (LogErrors) { logError("Cannot compute LSubO without valid ASubO", ErrorCategory.IncorrectInput, TreeErrorId.LSUBO_ERROR); }
                return null;
            }

            if (!(fpDib > 0) || !(topDib >= 0))
            {
                if (LogErrors) { logError("Don't have valid Dibs to compute LSubO.", ErrorCategory.IncorrectInput, TreeErrorId.LSUBO_ERROR); }
                return null;
            }

            if (topDib >= fpDib || boleht <= fp) { return 0; }

            return ((boleht - fp) * (fpDib - (topDib * ao))) / (fpDib - topDib);
        }

        /// <summary>
        /// Fits the parabola a*h^2 + b*h + c used from breast height up to the form point. The
        /// curve passes through bhDib at height 4 and fpDib at fp, and its slope at fp matches the
        /// hyperbola's slope, quo1 = fpDib*(ao-1)/lo. Solving gives a = (post*quo1 + bhDib -
        /// fpDib)/post^2 with post = fp - 4. For example, fp 16, bhDib 14, fpDib 12, ao 0.5 and lo
        /// 75 give quo1 -0.08, a about 0.00722, b about -0.311 and c about 15.13.
        /// </summary>
        private void setupSlopeFactors(float? fp, float? bhDib, float? fpDib, float? ao, float? lo)
        {
            if (!(fp > 0) || !(bhDib > 0) || !(fpDib > 0) || ao == null)
            {
                logError("Missing inputs to compute Hyperbola Slope Factors", ErrorCategory.IncorrectInput, TreeErrorId.ASUBO_ERROR);
                return;
            }

            var post = fp - 4;

            double? quo1;
            quo1 = (lo > 0) ? ((double?)fpDib * ((double?)ao - 1)) / (double?)lo : 0.0;
            var predivid = ((double?)post * quo1) + (double?)(bhDib - fpDib);

            var qfpdh = (post == 0) ? 0 : predivid / (double?)(post * post);
            // A negative a is replaced by a straight line from (4, bhDib) to (fp, fpDib), which
            // drops the slope match. A post of 0 gives a b of 0.
            qfpdh = (qfpdh < 0) ? 0 : qfpdh;
            var slopeB = (qfpdh > 0) ? quo1 - ((2 * (double?)fp) * qfpdh) : (double?)((post == 0) ? 0 : (fpDib - bhDib) / post);
            var slopeA = qfpdh;
            var slopeC = (double?)bhDib - (4 * slopeB) - (16 * qfpdh);

            _slopeA = slopeA;
            _slopeB = slopeB;
            _slopeC = slopeC;
        }
        /// <summary>
        /// Computes the coefficients of the squared parabola: (a h^2 + b h + c)^2 = a^2 h^4 + 2ab
        /// h^3 + (2ac + b^2) h^2 + 2bc h + c^2, stored in _vm through _vq in that order. A null a
        /// logs an internal error and leaves them unset.
        /// </summary>
        private void setupVolumeFactors(float? sA, float? sB, float? sC)
        {
            if (sA == null) { 
                logError("Slope Factors have not been computed prior to volume factors", category: ErrorCategory.InternalError, error_id: TreeErrorId.INTERNAL_ERROR);
                ErrorHandler.LogError("ProcessTrees::setupVolumeFactors. Internal Error. Slope Factors have not been computed prior to volume factors");
                return;
            }
            _vm = (double?)(sA * sA);
            _vn = ((double)2.0 * (double?)sA) * (double?)sB;
            _vo = (((double)2.0 * (double?)sA) * (double?)sC) + (double?)(sB * sB);
            _vp = ((double)2.0 * (double?)sB) * (double?)sC;
            _vq = (double?)(sC * sC);
        }
        /// <summary>
        /// Returns the inside diameter at ht. Below the form point it uses the parabola. At or
        /// above it, it uses the hyperbola fpDib*(lo + fp - ht)/(lo + ao*(fp - ht)), which equals
        /// fpDib at fp and 0 at fp + lo. With fp 16, fpDib 12, ao 0.5 and lo 75, a height of 66
        /// gives 12*25/50 = 6. Invalid inputs return null, logging only when bStrict is set.
        /// </summary>
        private float? computeDibAtHeight(float? ht, float? fp, float? fpDib, float? ao, float? lo, bool bStrict)
        {
            if (_slopeA < 0)
            {
                if (bStrict)
                {
                    logError("Slope Factors have not been setup", category: ErrorCategory.InternalError, error_id: TreeErrorId.INTERNAL_ERROR);
                    ErrorHandler.LogError("ProcessTrees::computeDibAtHeight. Internal Error. Slope Factors have not been setup");
                }
                return null;
            }

            if (!(ht >= 0) || !(fp > 0) || !(fpDib > 0) || ao == null)
            {
                if (bStrict)
                {
                    logError("Invalid inputs to compute Dib", ErrorCategory.IncorrectInput, TreeErrorId.NO_COMPUTE_DIB);
                }
                return null;
            }

            if (ht < fp)
            { // Below Form Point - Parabola

                return (float)((_slopeA * ht * ht) + (_slopeB * ht) + _slopeC);
            }

            // Above Form Point - Hyperbola
            var maxHeight = (lo + (fp - ht));
            var denom = (lo + (ao * (fp - ht)));
            var num = fpDib * maxHeight;

            return num / denom;
        }
        /// <summary>
        /// Inverse of computeDibAtHeight. Diameters below fpDib are solved on the hyperbola: h = fp
        /// + lo*(fpDib - dib)/(fpDib - dib*ao). In the example above, a dib of 6 gives 16 + 75*6/9
        /// = 66.
        /// </summary>
        private float? computeHeightForDib(float? dib, float? fp, float? fpDib, float? ao, float? lo, bool bStrict)
        {
            if (_slopeA < 0)
            {
                if (bStrict)
                {
                    logError("Slope Factors have not been setup", ErrorCategory.InternalError, error_id: TreeErrorId.INTERNAL_ERROR);
                    ErrorHandler.LogError("ProcessTrees::computeHeightForDib. Internal Error. Slope Factors have not been setup");
                }
                return null;
            }

            if (!(dib > 0) || !(fp > 0) || !(fpDib > 0) || ao == null)
            {
                if (bStrict)
                {
                    logError("Invalid inputs to compute Height", ErrorCategory.IncorrectInput, TreeErrorId.NO_COMPUTE_HEIGHT);
                }
                return null;
            }

            if (dib < fpDib)
            { // Above Form Point - Hyperbola
                var quot = fpDib - (dib * ao);
                return fp + ((lo * (fpDib - dib)) / quot);
            }

            // With a = 0 the lower part is a straight line through (0, c) and (fp, fpDib), so h =
            // fp*(c - dib)/(c - fpDib).
            if (_slopeA == 0)
            {
                var s1 = fp * (_slopeC - dib);
                var s2 = _slopeC - _TR.DibFp;
                return (float)(s1 / s2);
            }
            // Otherwise a h^2 + b h + c = dib is solved using the minus sign before the square
            // root, which gives the smaller height when a is positive.
            var base1 = _slopeB * _slopeB;
            var base2 = 4 * _slopeA * (_slopeC - dib);
            var base3 = (Math.Sqrt((double)(base1 - base2)) * -1);
            var denom = 2 * _slopeA;
            var returnValue = (-_slopeB + base3) / denom;

            return (float)returnValue;
        }


        /// <summary>
        /// Load Species. First checks Project, then the Tree record
        /// </summary>
        /// <param name="one8"></param>
        /// <param name="spid"></param>
        /// <returns></returns>
        protected Db_Two2.ClassesTreeSpecy pullSpecies(One8Handler one8, int? spid)
        {
            // Check first for the Project Specific one
            var shadowId = _stand.DbData().ShadowSetForData?.ClassesTreeSpeciesShadowId ?? _stand._project.ProjectShadowSet.ClassesTreeSpeciesShadowId ?? 0;
            // The shadow id comes from the stand's own shadow data first, then from the project's.
            // With no positive id the species table is skipped and the tree's linked species is
            // used. A table that does not contain spid also falls back to the linked species.
            var speciesSet = shadowId <= 0 ? null : _stand._project.GetSpeciesTable(one8, shadowId);
            var species = speciesSet?.Where(x => x.Id == spid)?.FirstOrDefault() ?? _dbData.ClassesTreeSpecy;

            if (species == null)
            {
                logError("Tree missing or mismatch species. Abbrev: " + _dbData.SpcsAbrv, ErrorCategory.IncorrectInput, TreeErrorId.MISSING_SPECIES_CODE);
                return null;
            }
            return species;
        }
        /// <summary>
        /// Looks up the species by its static species id, in the project's shadow table only. A
        /// missing shadow id or no match logs a mismatch and returns null.
        /// </summary>
        protected Db_Two2.ClassesTreeSpecy pullFromStaticSpecies(One8Handler one8, int? spid)
        {
            // And then the Static one
            var shadowId = _stand._project.ProjectShadowSet.ClassesTreeSpeciesShadowId ?? 0;
            if (shadowId == 0)
            {
                logError(string.Format("Species Mismatch. StaticId {0}", spid), ErrorCategory.IncorrectInput, TreeErrorId.MISSING_SPECIES_ABRV);
                return null;
            }
            var speciesSet = _stand._project.GetSpeciesTable(one8, shadowId);
            var species = speciesSet?.Where(x => x.StaticsSpeciesId == spid)?.FirstOrDefault();

            if (species == null)
            {
                logError(string.Format("Species Mismatch. StaticId {0}", spid), ErrorCategory.IncorrectInput, TreeErrorId.MISSING_SPECIES_ABRV);
                return null;
            }
            return species;
        }


        /// <summary>
        /// Holds the per-acre figures for one tree record: basal area per acre, and trees per acre
        /// for the stand and per plot.
        /// </summary>
        private class BapaTpa
        {
            public float? BaPa = null;
            public float? StandTpa = null;
            public float? PlotTpa = null;
        }

        /// <summary>
        /// Turns the plot factor into per-acre values for this record's TreeCount, spread over the
        /// stand's plot count (_nplots, where 0 is treated as 1). PlotTpa is StandTpa times the
        /// plot count for plot-based types, and equals StandTpa for StandAlone100 and
        /// FixedAreaRectang. Returns null only for an unknown type.
        /// </summary>
        private BapaTpa derivePerAcreBasics(PfType pft, float? pfv, float? dbh, float? inAt, float? ff, int plotId, string PF)
        {
            var res = new BapaTpa();
            float treeCount = this._TR.TreeCount;
            float numPlots = _nplots == 0 ? 1 : _nplots.Value;
            var basalArea = ComputeCore.ComputeBasalAreaOfTree(dbh);

            switch (pft)
            {
                case PfType.Basal:
                case PfType.BasalNumeric:
                    // When the in-at height is not 4 and the form factor is positive, the factor
                    // is divided by ff squared, so a factor of 20 with ff 0.8 gives 31.25. With 1
                    // tree over 5 plots, a factor of 20 and in-at 4, BaPa is 4. A tree basal area
                    // of 2 then gives StandTpa 2 and PlotTpa 10.
                    var baSqr = (inAt == 4 || !(ff > 0)) ? pfv : pfv / (ff * ff);
                    res.BaPa = (treeCount * baSqr) / numPlots;
                    res.StandTpa = basalArea > 0 ? (res.BaPa / basalArea) : 0;
                    res.PlotTpa = res.StandTpa * numPlots;
                    break;
                case PfType.FixedArea:
                case PfType.Radius:
                case PfType.Strip:
                    if (!(pfv > 0)) { logWarning(string.Format("Invalid plot-factor values. Setting Trees Per Acre to {0}", 1), ErrorCategory.IncorrectInput, TreeErrorId.BAD_PF); }
                    // StandTpa is count / plot factor / plots, so 1 tree, a factor of 0.2 and 5
                    // plots give 1. A factor that is not positive forces a TPA of 1 with a
                    // warning.
                    res.StandTpa = !(pfv > 0) ? 1 : (treeCount / pfv) / numPlots;
                    res.PlotTpa = res.StandTpa * numPlots;
                    res.BaPa = res.StandTpa * basalArea;
                    break;
                case PfType.VariableRadius:
                    // TreeCount, capitalised, is the stand's count of trees on this variable
                    // radius plot for this plot factor, and differs from this record's treeCount.
                    // The formula below uses it, and this record takes the share treeCount /
                    // TreeCount.
                    var TreeCount = _stand.GetVplotTreeCount(plotId, PF);
                    var CONST = 13865.579f;
                    if (!(pfv > 0))
                    {
                        logWarning(string.Format("Invalid plot-factor values for VR plot. Setting Trees Per Acre to {0}", 1), ErrorCategory.IncorrectInput, TreeErrorId.BAD_PF);
                        res.StandTpa = 1;
                    }
                    else if (TreeCount == 0)
                    {
                        logWarning(string.Format("TreeCount of 0 for V{0} plot. Setting Trees Per Acre to {1}", pfv, 1), ErrorCategory.IncorrectInput, TreeErrorId.BAD_PF);
                        res.StandTpa = 1;
                    }
                    else
                    {
                        double MEAN_TREE = (double)((CONST * TreeCount * TreeCount) / ((pfv * pfv) * (TreeCount + 0.5)));
                        float INVTREE = (float)MEAN_TREE / numPlots;
                        res.StandTpa = INVTREE * (treeCount / TreeCount);
                    }
                    res.PlotTpa = res.StandTpa * numPlots;
                    res.BaPa = res.StandTpa * basalArea;
                    break;
                case PfType.StandAlone100:
                    // Whole-stand records divide by stand acres, so 3 trees on 10 acres give 0.3.
                    res.StandTpa = treeCount / _acres;
                    res.PlotTpa = res.StandTpa;
                    res.BaPa = res.StandTpa * basalArea;
                    break;
                case PfType.FixedAreaRectang:
                    // The plot factor multiplies the count before dividing by acres, so 3 trees, a
                    // factor of 2 and 10 acres give 0.6.
                    res.StandTpa = (treeCount * pfv) / _acres;
                    res.PlotTpa = res.StandTpa;
                    res.BaPa = res.StandTpa * basalArea;
                    break;
                default:
                    logError("Invalid Plot Factor option.",ErrorCategory.InternalError,TreeErrorId.INTERNAL_ERROR);
                    ErrorHandler.LogError("ProcessTrees::derivePerAcreBasics. Internal Error. Invalid Plot Factor option");
                    return null;
            }
            return res;
        }
         

        /// <summary>
        /// Extract the Pfvalue and the PfType
        /// </summary>
        /// <returns></returns>
        private bool parsePlotFactor()
        {
            // A type that cannot be parsed ends the compute, while a missing value ends it only in
            // strict mode.
            _TR.PlotFactorType = ParseCore.parsePfType(_dbData.PlotFactorInput , _errs);
            if (!_TR.PlotFactorType.HasValue)
            {
                return false;
            }

            _TR.PlotFactor = ParseCore.parsePfValue(_TR.PlotFactorType, _dbData.PlotFactorInput, _dbData.DataStandPlotFactor?.PfValue, _errs);
            if (_bStrictMode && !_TR.PlotFactor.HasValue) { return false; }

            return true;
        }


        /// <summary>
        /// Extract the BafInAt
        /// </summary>
        /// <returns></returns>
        private bool parseInAt()
        {
            // Sets the height at which the plot factor applies. BH gives 4 and FP gives the form
            // point, or 16 when it is missing. Blank or null gives 4 when the form point is 4,
            // otherwise the form point, otherwise 4 or 16 depending on DefaultInAtBH. Any other
            // code gives 16.
            var InAtType = _dbData.DataPlotMain?.BafInAt;
            switch (InAtType)
            {
                case "BH": _TR.InAt = 4; break;
                case "FP": _TR.InAt = (float)(_dbData.FormPoint ?? 16d); break;
                case "":
                case null: _TR.InAt = (float)(_dbData.FormPoint == 4 ? 4f : (_dbData.FormPoint ?? (DefaultInAtBH ? 4f : 16f))); break;
                default: _TR.InAt = 16; break;
            }
            // The in-at height is lowered to the bole height when the bole is shorter, so a form
            // point of 32 with a bole of 24 gives 24.
            if (_dbData.BoleHeight < _TR.InAt) { _TR.InAt = (float?)_dbData.BoleHeight; }

            return true;
        }

        /// <summary>
        /// Keeps form points above 4; anything else, including null, becomes 16. The result is then
        /// lowered to a positive bole height below it, so a form point of 32 with a bole of 24
        /// gives 24. Always returns true.
        /// </summary>
        protected bool parseFormPoint(double? BoleHeight, bool bStrictMode)
        {
            if (_dbData.FormPoint == null && bStrictMode)
            {

                this.logWarning("Missing form point. Defaulting to " + 16, ErrorCategory.IncorrectInput, TreeErrorId.MISSING_FP);
            }


            _TR.FormPoint = (_dbData.FormPoint > 4) ? (float)_dbData.FormPoint.Value : 16f;


            if (BoleHeight > 0 && BoleHeight < _TR.FormPoint)
            {
                _TR.FormPoint = (float?)BoleHeight;
            }
            return true;
        }

        /// <summary>
        /// Decides the form factor. An entered FormFactor, or a non-volume tree, returns the
        /// floored basic value at once, and a non-null entry returns there even when it is not
        /// positive. Otherwise, no species source gives 0.9, and a hard-coded species value is
        /// returned. A species rule needs TotalHeight (else 0.9) and is evaluated by
        /// computeFormFactorFromRule. Warnings appear only in strict mode with an Errors object.
        /// </summary>
        protected static double? parseFormFactor(short? FormFactor, ClassesTreeSpecy species, double? TotalHeight, bool isNonVolumeTree=false, bool bStrictMode = false, Errors errs=null)
        {
            (FactorType fft, double? ffValue)? ffBasic = extractFormFactorBasics(FormFactor, species, isNonVolumeTree);
            FactorType? ffType = ffBasic?.fft;
            double? ffValue = (double?)ffBasic?.ffValue;

            ffValue = ComputeCore.FloorFormFactor(TotalHeight, ffValue);

            if (FormFactor != null || isNonVolumeTree) { return ffValue; }
            if (ffBasic == null)
            {
                if (bStrictMode)
                {
                    logWarning( string.Format("Invalid Form Factor. Defaulting to {0}", .9f), errs, ErrorCategory.IncorrectInput, TreeErrorId.MISSING_FF);
                }
                return .9f;
            }

            if (ffType == FactorType.valued) { return ffValue; }
            if (TotalHeight == null)
            {
                if (bStrictMode)
                {
                    logWarning(string.Format("Need valid Total Height to use Species Form Factor equation. Defaulting to {0}", .9f), errs, ErrorCategory.IncorrectInput, TreeErrorId.MISSING_HEIGHTS);
                }
                return .9f;
            }

            var parFlarRule = species.RulesFormFactor;
            double? result = computeFormFactorFromRule(TotalHeight, parFlarRule);
            return ComputeCore.FloorFormFactor(TotalHeight, result);
        }


        /// <summary>
        /// Returns null only when the value cannot be parsed and errs is given. Without errs the
        /// pair comes back even with a null value, which leaves getDobTop with a null top diameter.
        /// </summary>
        private static (TdfType? tdftype, float? tdfvalue)? parseTdf(string TdfCode, Errors errs = null)
        {
            TdfType? tdftype = ParseCore.parseTdfType(TdfCode, errs);
            float? tdfvalue = ParseCore.parseTdfValue(tdftype, TdfCode, errs);
            if (tdfvalue == null && errs != null)
            {
                return null;
            }
            return (tdftype, tdfvalue);
        }
        
        /// <summary>
        /// Loads the bark rule and decides how bark is applied. It fails when the species has
        /// neither a hard-coded factor nor a rule. _barkvalue takes the hard-code only when the
        /// type is valued, and a formula type sets it to 0.
        /// </summary>
        protected bool parseBarkFactor(Db_Two2.ClassesTreeSpecy species)
        {
            // Load the bark factor rule
            if (species != null)
            {
                _barkrule = species.RulesBarkFactor;
            }

            // Extract the bark factor type
            _barktype = extractBarkType(species.BarkFactorHardCode, _barkrule?.Id);
            if (_barktype == null) { return false; }

            // Extract bark factor value
            if (species.BarkFactorHardCode != null)
            {
                _barkvalue = extractBarkFactor((FactorType)_barktype, (float)(species.BarkFactorHardCode));
            }

            return true;
        }

        /// <summary>
        /// Manual entries are whole percents, so 82 becomes 0.82. A formula result carries a null
        /// value that the species rule fills later. A null return means there is no usable source.
        /// </summary>
        protected static (FactorType fft, double? ffValue)? extractFormFactorBasics(double? ff, Db_Two2.ClassesTreeSpecy species, bool isNonVolumeTree)
        {
            // Get Manual Entry
            if (ff > 0)
            {
                return (FactorType.valued, ff / 100);
            }
            // Non-Volume and Killed Tree or Missing Bole Height
            if (isNonVolumeTree) { return null; }

            // Get Hardcoded
            if (species.FormFactorHardCode > 0)
            {
                return (FactorType.valued, species.FormFactorHardCode);
            }
            // Set to Species Related Trim Rule if Needed
            if (species.RulesFormFactorId != null)
            {
                return (FactorType.formula, (double?)null);
            }

            return null;
        }

        /// <summary>
        /// Formula is chosen when UseBarkFormula is on and a rule id exists. Otherwise a hard-code
        /// makes the type valued, and a rule alone gives formula.
        /// </summary>
        private FactorType? extractBarkType(double? bfcode, int? bfId)
        {
            if (bfcode == null && bfId == null)
            {
                if (_bStrictMode) { logError("Error. BarkFactor was not set.", ErrorCategory.IncorrectTables, TreeErrorId.BARK_FACTOR_ERROR); }
                return null;
            }
            if (UseBarkFormula && bfId != null)
            {
                return FactorType.formula;
            }
            return bfcode.HasValue ? (FactorType?)FactorType.valued : (FactorType?)FactorType.formula;
        }
        /// <summary>
        /// Formula types carry no constant, so the result is 0.
        /// </summary>
        private float extractBarkFactor(FactorType t, float bfcode)
        {
            return t == FactorType.formula ? 0 : bfcode;
        }

        #endregion Privates



        /// <summary>
        /// Links the tree to its stand and records the plot count and acres that
        /// derivePerAcreBasics and computeResults need, so call it before computing. The acres are
        /// also copied into ProofedAcres.
        /// </summary>
        public void SetParentInfo(ComputeStand stand, int nPlots, float Acres)
        {
            _stand = stand;
            _nplots = nPlots;
            _acres = Acres;
            if (_acres == null)
            {
                logWarning("Stand is missing acreage. Applying default acreage of 1.", ErrorCategory.IncorrectInput, TreeErrorId.MISSING_ACREAGE);
                _acres = 1.0f;
            }

            // Proof Tree Records
            _TR.Metrics.ProofedAcres = _acres;
        }

        public Db_Two2.DataTreeMain GetTree()
        {
            return _dbData;
        }
        /// <summary>
        /// Copies identifiers from the loaded record into the results and takes the record's
        /// segment rows as DbSegments. Both SetTree overloads call it after loading.
        /// </summary>
        private void initTree()
        {
            _TR.TreeDbId = _dbData.Id;
            _TR.TreeNumber = _dbData.TreeNumber;
            _TR.PlotNumber = _dbData.DataPlotMain?.PlotNumber;
            _TR.Metrics.DbId = _dbData.Id;
            this.DbSegments = _dbData.DataTreeSegments.ToList();
        }
    }
}
