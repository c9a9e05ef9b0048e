/*
 * Computes one tree segment's log breakdown, volumes, value and validation warnings, keeping every
 * result in _SG. The constructor links the segment to its ComputeTree and loads its sort and
 * grade. readProperties reloads and requires both, and parseProperties classifies the deduction
 * fields into _adjust. computeResults then splits the segment into logs, rounds and tapers their
 * diameters, sums gross and net board and cubic feet and tons, prices the segment, and checks it
 * against species, sort/grade or pole/piling limits. The Contribute methods add _SG, weighted by
 * the tree's stand trees per acre, into shared totals.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Db_Two2;
using DTOs;
using ObneBex;
using Common;
using BllComputeHelpers;
using Db_Growth;
using static Common.ComputeCore;

namespace BllCompute
{
	using static Common.ErrorHandler;
	using static DTOs.CoreMetrics;

	public class ComputeSegment : BaseCompute<DataTreeSegment>, IComputeSegment
	{
		/// <summary>
		/// parseAdjustments picks one of these values from the segment's deduction fields, and
		/// computeResults uses it to decide which adjusted volume passes to run.
		/// </summary>
		protected enum AdjustmentType
		{
			PERCENT = 0,
			NEITHER,
			BOTH,
			BOARD_FEET_ONLY,
			CUBIC_FEET_ONLY
		}

		#region Public Members
		/// <summary>
		/// When true, cubic feet are computed once over the whole segment's height range instead of
		/// summed log by log.
		/// </summary>
		public bool UseSingleSegmentForCubic { get; set; } = true;
		public bool DeferComputeRevenues { get; set; }
		/// <summary>
		/// When true, pole and piling segments are priced through the log cache and validated
		/// against sort and grade instead of pole/piling limits.
		/// </summary>
		public bool TreatPnpAsLogs { get; set; }

		/// <summary>
		/// Created in the constructor and set to null by flushOutput.
		/// </summary>
		public ComputeSegmentResults _SG { get; private set; }
		public IComputeTree Tree
		{
			get
			{
				return this._tree;
			}
		}
		public ClassesLogSort Sort
		{
			get
			{
				return _sort;
			}
		}
		public ClassesLogGrade Grade
		{
			get
			{
				return _grade;
			}

		}
		public bool IsPoleOrPiling()
		{
			return ComputeSegment.IsPoleOrPiling(this);
		}
		#endregion

		#region Private Members

		/// <summary>
		/// The first answer is cached in _isPnp, so a later reload of _sort does not change it, and
		/// CopyOver does not carry the cache.
		/// </summary>
		public static bool IsPoleOrPiling(ComputeSegment seg)
		{
			if (seg._isPnp.HasValue)
				return seg._isPnp.Value;
			seg._isPnp = ComputeSegment.IsPoleOrPiling(seg.Sort);
			return seg._isPnp.Value;
		}


		#endregion

		/// <summary>
		/// A null sort, code or description yields false, since Convert.ToBoolean of a null boxed
		/// value is false. Codes are compared case-insensitively, so "p" also counts as a pole.
		/// </summary>
		public static bool IsPoleOrPiling(ClassesLogSort logsort)
		{
			var desc = logsort?.Description?.ToUpper();
			var code = logsort?.InputCode?.ToUpper();
			if (code == "P" || code == "G" || Convert.ToBoolean(desc?.Contains("POLE")) || Convert.ToBoolean(desc?.Contains("PILING")))
				return true;
			return false;
		}
		public bool IsPole(ClassesLogSort logsort)
		{
			var desc = logsort?.Description?.ToUpper();
			var code = logsort?.InputCode?.ToUpper();
			if (code == "P" || Convert.ToBoolean(desc?.Contains("POLE")))
				return true;
			return false;
		}
		public static bool IsPiling(ClassesLogSort logsort)
		{
			var desc = logsort?.Description?.ToUpper();
			var code = logsort?.InputCode?.ToUpper();
			if (code == "G" || Convert.ToBoolean(desc?.Contains("PILING")))
				return true;
			return false;
		}
		#region Public Methods
		/// <summary>
		/// A segment counts as joined when either it or the previous segment has a BdFtPD beginning
		/// with '+' or '-'.
		/// </summary>
		public static bool IsJoined(DataTreeSegment seg, DataTreeSegment prev)
		{
			return isJoinFlagSet(seg) || isJoinFlagSet(prev);
		}
		static bool isJoinFlagSet(DataTreeSegment seg)
		{
			var pd = seg?.BdFtPD?[0];
			if (pd.HasValue)
			{
				return (pd == '+' || pd == '-');
			}
			return false;
		}

		/// <summary>
		/// Trees per acre are added only by the butt segment, so each tree is counted once however
		/// many segments it has.
		/// </summary>
		public void ContributeToAcreWeightedMetrics(CCoreVolumes cv, float Acres, CCoreRatios scaling)
		{
			cv.ContributeToAcreWeightedMetrics(this._SG.Volumes, Acres, scaling);
			cv.StandTpa = (cv.StandTpa ?? 0) + (this._SG.ButtSegment ? ComputeCore.multIf(this._tree.Results.Metrics.StandTpa ?? 0, Acres) : 0);
		}
		public void ContributeToMetrics(CCoreVolumes cv, CCoreRatios scaling)
		{
			cv.ContributeToMetrics(this._SG.Volumes, scaling);
			cv.StandTpa = (cv.StandTpa ?? 0) + (this._SG.ButtSegment ? ComputeCore.multIf(this._tree.Results.Metrics.StandTpa ?? 0, scaling?.tpa) : 0);
		}
		/// <summary>
		/// Example: a stand TPA of 20, a scaling of 0.5 and an AdjustForMultiStandAcres of 2 give
		/// ntsA = 20. A 32 ft segment then adds 640 to Length. A null or non-positive acres
		/// adjustment and a zero scaling leave TPA unscaled.
		/// </summary>
		public void ContributeToMetrics(CoreCounts cc, float? AdjustForMultiStandAcres = null, float scaling = 0)
		{
			if (this._SG.CullSegment)
				return;					// cull segments have no counts

			if (this._tree.Results.TreeCount <= 0)
				return;					// must have at least one tree

			float ntsA = this._tree.Results.Metrics.StandTpa ?? 0;
			if (!ComputeCore.isZero(scaling))
				ntsA = ntsA * scaling;
			if (AdjustForMultiStandAcres > 0.0f)
				ntsA = ntsA * (float)AdjustForMultiStandAcres;
			cc.nLogs = cc.nLogs + ntsA;
			// Only the butt segment adds to the tree count. Every non-cull segment adds to the log
			// count.
			cc.nTrees = cc.nTrees + (this._SG.ButtSegment ? ntsA : 0);
			// A null Length or DIB makes the product null, so nothing is added for that measure.
			cc.Length = cc.Length + ((this._SG.Length * ntsA) ?? 0);
			cc.ButtDiam = cc.ButtDiam + ((this._SG.ButtDib * ntsA) ?? 0);
			cc.TopDiam = cc.TopDiam + ((this._SG.TopDib * ntsA) ?? 0);
		}


		#endregion

		#region Private Members
		/// <summary>
		/// The array positions are hard-coded. Indexes 0-13 hold species, sort and grade limits, 14
		/// holds pole/piling pricing info, and 15-18 hold pole/piling dimension limits. Each index
		/// is also the error id used for de-duplication, so reordering changes both the text and
		/// the id.
		/// </summary>
		static readonly string[] _segErrors =
		{
			"Log Segment #{0} less than species min diameter ({1})",
			"Log Segment #{0} exceeded species max diameter ({1})",
			"Log #{0} did not meet species min lengths ({1})",
			"Log #{0} did not meet species max lengths ({1})",
			"Log #{0} did not meet sort min diameters ({1})",
			"Log #{0} exceeded sort max diameters ({1})",
			"Log #{0} exceeded sort max butt diameters ({1})",
			"Log #{0} did not meet minimum sort length ({1})",
			"Log #{0} did not meet minimum sort volume ({1})",
			"Log #{0} did not meet grade min diameters ({1})",
			"Log #{0} exceeded grade max diameters ({1})",
			"Log #{0} exceeded grade max butt diameters ({1})",
			"Log #{0} did not meet minimum grade length ({1})",
			"Log #{0} did not meet minimum grade volume ({1})",
			"{0}({1}-{2} ${3:###,#})",
			"{0}#{1} base DIB less than min ({2}) for len: {3}",
			"{0}#{1} base DOB less than min ({2}) for len: {3}",
			"{0}#{1} Top DIB less than min ({2}) for len: {3}",
			"{0}#{1} Top DOB less than min ({2}) for len: {3}"
		};
		internal ComputeTree _tree;
		internal ClassesLogSort _sort;
		internal ClassesLogGrade _grade;
		internal bool _isJoinSegment;
		/// <summary>
		/// Lazily filled by IsPoleOrPiling(ComputeSegment).
		/// </summary>
		internal bool? _isPnp;
		#endregion

		#region Constructors
		/// <summary>
		/// cpTree must already have its DbData and stand project reachable. When the tree has no
		/// species, the statics species id 0 is used for the sort and grade lookup.
		/// </summary>
		public ComputeSegment(ComputeTree cpTree, DataTreeSegment dbseg)
		{
			this._tree = cpTree;
			this.SetDbData(dbseg);
			this._SG = new ComputeSegmentResults();
			this._SG.Volumes = new CCoreVolumes();
			this._SG.SegmentDbId = _dbData.Id;
			this._SG.SegmentNumber = _dbData.SegmentNumber;
            this._SG.TreeNumber = this._tree.DbData().TreeNumber;
            this._SG.PlotNumber = this._tree.DbData().DataPlotMain?.PlotNumber;
            (_sort, _grade) = LoadClasses(this._tree._stand._project, this._dbData, this._tree.Species?.StaticsSpeciesId ?? 0);
			
		}

		/// <summary>
		/// Example: buttht 1 and len 32 place the segment from 1 to 33 ft.
		/// </summary>
		public ComputeSegment(DataTreeSegment dbseg, ComputeTree cpTree, float buttht, float len, float trim) : this(cpTree, dbseg)
		{
			this._SG.ButtHeight = buttht;
			this._SG.Length = len;
			this._SG.TopHeight = buttht + len;
			this._SG.Trim = trim;
		}

		/// <summary>
		/// Stays null until parseProperties runs.
		/// </summary>
		protected AdjustmentType? _adjust;
		protected int? _bdftPercentDeduction;
		protected int? _cuftPercentDeduction;
		#endregion

		#region Overrides of BaseCompute
		public override IEnumerable<object> GetDetails()
		{
			return new List<Tuple<string, string>>();
		}

		/// <summary>
		/// Only input geometry, flags, classes and adjustment settings are copied. Volumes, rounded
		/// DIBs, revenues and the pole/piling cache are not, so the target must be computed again.
		/// </summary>
		public void CopyOver(ComputeSegment noo)
		{
			noo.SetDbData(this.DbData());
			noo.NonCompute = this.NonCompute;
			noo._SG.SegmentDbId = this._SG.SegmentDbId;
			noo._SG.SegmentNumber = this._SG.SegmentNumber;
			noo._SG.TreeNumber = this._SG.TreeNumber;
			noo._SG.PlotNumber = this._SG.PlotNumber;
			noo._SG.ButtHeight = this._SG.ButtHeight;
			noo._SG.Length = this._SG.Length;
			noo._SG.TopHeight = this._SG.TopHeight;
			noo._SG.ButtDib = this._SG.ButtDib;
			noo._SG.TopDib = this._SG.TopDib;
			noo._SG.Trim = this._SG.Trim;
			noo._SG.ButtSegment = this._SG.ButtSegment;
			noo._SG.CullSegment = this._SG.CullSegment;
			noo._SG.DoNotSplit = this._SG.DoNotSplit;
			noo._SG.TopSegment = this._SG.TopSegment;
			noo._grade = this._grade;
			noo._sort = this._sort;
			noo._adjust = this._adjust;
			noo._bdftPercentDeduction = this._bdftPercentDeduction;
			noo._cuftPercentDeduction = this._cuftPercentDeduction;
		}

		protected override void flushOptions()
		{
		}

		/// <summary>
		/// After this, _SG stays null, because only the constructor creates it.
		/// </summary>
		protected override void flushOutput()
		{
			_grade = null;
			_sort = null;
			_SG = null;
		}

		public override void logWarning(string message, ErrorCategory category, SegmentErrorId error_id)
		{
			this.logWarning(message, category, (int)error_id);
		}
		/// <summary>
		/// A warning whose ErrorId is already recorded for this segment's id is dropped, so
		/// repeated passes do not duplicate it. New warnings are also forwarded to the owning tree.
		/// </summary>
		public override void logWarning(string message, ErrorCategory category, int ErrorId)
		{
			if (_errs.Contains(_DbData.Id, ErrorId))
				return;
			this._errs.AddWarning(message, category, ErrorId, _dbData.Id);
			this._tree.logSegWarning(message, category, ErrorId, _dbData.Id);
		}
		public void logInfo(string message, ErrorCategory category, int ErrorId)
		{
			if (_errs.Contains(_DbData.Id, ErrorId))
				return;
			this._errs.AddInfo(message, category, ErrorId, _dbData.Id);
			this._tree.logSegInfo(message, category, ErrorId, _dbData.Id);
		}

		/// <summary>
		/// Both missing codes are reported before false is returned.
		/// </summary>
		protected override bool readProperties(One8Handler one8)
		{
			(_sort, _grade) = LoadClasses(this._tree._stand._project, this._dbData, this._tree.Species?.StaticsSpeciesId ?? 0);
			if (_sort == null)
				logError("Missing sort code or not in table.", ErrorCategory.SpeciesSortGradeValidation, SegmentErrorId.MISSING_SORT_CODE);
			if (_grade == null)
				logError("Missing grade code or not in table.", ErrorCategory.SpeciesSortGradeValidation, SegmentErrorId.MISSING_GRADE_CODE);
			return _sort != null && _grade != null;
		}
		/// <summary>
		/// Deductions on a pole or piling, including the percent form, only produce a warning.
		/// Parsing still succeeds.
		/// </summary>
		protected override bool parseProperties(One8Handler one8)
		{
			_adjust = parseAdjustments();

			if (IsPoleOrPiling() && _adjust != AdjustmentType.NEITHER)
				logWarning("Do not apply deductions to Pole/Piling segments.", ErrorCategory.SpeciesSortGradeValidation, SegmentErrorId.PNP_DEDUCTIONS);
			return true;
		}
		protected override bool computeResults(One8Handler one8)
		{
			// buildInitialLogs returns null for an invalid board-foot rule. Every later step then
			// treats the logs as absent and totals come out 0.
			var logs = buildInitialLogs();
			computeLogDibs(logs);
			computeLogTapers(logs);

			// We compute the unadjusted BF & CF segment totals here; when Bd or Cu adjustments
			// are being made, the totals will be re-computed below.
			_SG.BoardFeet = _SG.GrosBdFt = computeAndAssignBoardFeet(logs, 0, 0);
			_SG.CubicFeet = _SG.GrosCuFt = computeAndAssignCubicFeet(logs, 0, 0);

			if(_adjust == AdjustmentType.BOARD_FEET_ONLY || _adjust == AdjustmentType.BOTH)
				_SG.BoardFeet = computeAndAssignBoardFeet(logs, _dbData.BdFtLD ?? 0, _dbData.BdFtDD ?? 0); 
			if (_adjust == AdjustmentType.CUBIC_FEET_ONLY || _adjust == AdjustmentType.BOTH)
				_SG.CubicFeet = computeAndAssignCubicFeet(logs, _dbData.CuFtLD ?? 0, _dbData.CuFtDD ?? 0);

            // The percent deduction is applied after the net passes and before computeTonsPa, so
            // it lowers the segment's net tons as well as its volumes.
            if (_adjust.Equals(AdjustmentType.PERCENT))
                applyPercentDeduction(logs);

            var tons = computeTonsPa(logs);
            var tpa = this._tree.Results.Metrics.StandTpa ?? 0;

			_SG.Volumes = new CCoreVolumes(tpa, this._tree._acres, _SG.BoardFeet, _SG.CubicFeet, _SG.GrosBdFt, _SG.GrosCuFt, tons);
			// Gross tons are the logs' tons of the unadjusted cubic pass, as gross cubic feet are.
			_SG.Volumes.GrosTonsPa = logs?.Sum(x => x._SG.Volumes.GrosTonsPa) ?? 0;
			_SG.Volumes.FinalizeMetrics(this._tree._acres);
			// Pricing runs before validation, because validatePolesAndPilings reads the
			// pole/piling ids and per-piece revenue that computeRevenues stores.
			computeRevenues();
			validateSpecies();
            if (!this.IsPoleOrPiling() || TreatPnpAsLogs)
			    validateSortAndGrade();
			else
				validatePolesAndPilings();

			return true;
		}

        /// <summary>
        /// The percentage is the length digit times ten plus the defect digit. Example: BdFtLD 1
        /// and BdFtDD 5 give 15%. 1234 board feet become 1048.9, which is divided by 10, rounded to
        /// 105 and multiplied back to 1050. Cubic feet are rounded to a whole number.
        /// </summary>
        private void applyPercentDeduction(ComputeLog[] logs)
        {
            int bftdd = _dbData.BdFtDD ?? 0;
            int cuftdd = _dbData.CuFtDD ?? 0;
            int bftld = _dbData.BdFtLD ?? 0;
            int cuftld = _dbData.CuFtLD ?? 0;
            int bfp = bftld * 10 + bftdd;
            int cfp = cuftld * 10 + cuftdd;
            if (bfp > 0)
                _SG.BoardFeet = (float)(ConvertExtensions.Round((_SG.BoardFeet - (_SG.BoardFeet * bfp / 100.0f)) / 10.0f) * 10);
            if (cfp > 0)
                _SG.CubicFeet = (float)ConvertExtensions.Round(_SG.CubicFeet - (_SG.CubicFeet * cfp / 100.0f));
            // The logs' net tons, which computeTonsPa sums, fall by the same percentage.
            foreach (var log in logs ?? new ComputeLog[0])
                log._SG.Volumes.NettTonsPa -= log._SG.Volumes.NettTonsPa * cfp / 100.0f;
        }

        /// <summary>
        /// Lengths are laid from the segment top downward, so lengths[0] becomes the topmost log.
        /// The array is still filled bottom-first, with LogNumber 1 at the butt. Example: lengths
        /// [16,14,14] with top 45 give logs 1-15, 15-29 and 29-45.
        /// </summary>
        private ComputeLog[] scaleTopDown(int[] lengths)
		{
			var htTop = _SG.TopHeight;  // node marking top of this log; value changes on each log
			var dlen = lengths.Length;
			var index = dlen - 1;
			var logs = new ComputeLog[dlen];
			for (var i = 0; i < dlen; ++i)
			{
				var l = new ComputeLog(this);
				var len = lengths[i];
				l._SG.Length = len;
				l._SG.TopHeight = htTop;
				l._SG.ButtHeight = htTop - len;
				l._SG.Trim = 0;
				htTop = htTop - len;
				l.LogNumber = index + 1;
				logs[index--] = l;
			}
			logs.Last()._SG.Trim = _SG.Trim;	// set trim on last log, which is the topmost
			return logs;
		}

		/// <summary>
		/// lengths[0] becomes the bottom log. Example: [16,14,14] from butt 1 give logs 1-17, 17-31
		/// and 31-45, putting the longer piece at the butt.
		/// </summary>
		private ComputeLog[] scaleBottomUp(int[] lengths)
		{
			var htButt = _SG.ButtHeight;  // node marking bottom of this log; value changes on each log
			var dlen = lengths.Length;
			var logs = new ComputeLog[dlen];
			for (var i = 0; i < dlen; ++i)
			{
				var l = new ComputeLog(this);
				l.LogNumber = i + 1;
				var len = lengths[i];
				l._SG.Length = len;
				l._SG.ButtHeight = htButt;
				l._SG.TopHeight = htButt + len;
				l._SG.Trim = 0;
				htButt = htButt + len;
				logs[i] = l;
			}
			logs.Last()._SG.Trim = _SG.Trim;	// set trim on last log, which is the topmost
			return logs;
		}

		/// <summary>
		/// The log count comes from the fractional length, but the pieces use the truncated whole
		/// length. Example: 44 ft with maxlen 16 gives 3 logs, a base of 14 and a remainder of 2,
		/// so [16,14,14]. Example: 32.5 ft gives 3 logs of [12,10,10]. The pieces always sum to the
		/// whole feet, and leftover feet go two at a time to the earliest entries.
		/// </summary>
		private int[] computeLogLengths(int maxlen)
		{
			float y = (float)_SG.Length;
			float x = (float)maxlen;
			var ux = (int)_SG.Length.Value;
			var nlogs = (int)Math.Ceiling(y / x);
			var baselen = ux / (nlogs * 2) * 2;
			var rem = ux - baselen * nlogs;
			var lengths = new int[nlogs];
			for (var i = 0; i < nlogs; ++i)
			{
				var extra = rem >= 2 ? 2 : rem;
				lengths[i] = baselen + extra;
				rem -= extra;
			}
			return lengths;
		}

		/// <summary>
		/// Unlike isJoinFlagSet, this overload does not accept a null segment.
		/// </summary>
		public static bool isJoinSegment(DataTreeSegment seg)
		{
			return seg.BdFtPD?[0] == '-' || seg.BdFtPD?[0] == '+';
		}
		public static bool isJoinSegment(Db_Growth.DataTreeSeg seg)
		{
			return seg.BdFtPD?[0] == '-' || seg.BdFtPD?[0] == '+';
		}

        /// <summary>
        /// A segment is cull when both its sort code and grade code are "0".
        /// </summary>
        public static bool isCullSegment(DataTreeSegment seg)
        {
            return (seg.SortCode == "0" && seg.GradeCode == "0");
        }
        public static bool isCullSegment(Db_Growth.DataTreeSeg seg)
        {
            return (seg.SortCode == "0" && seg.GradeCode == "0");
        }
        public static bool isHeightCapped(Db_Growth.DataTreeSeg seg)
        {
            return (seg.SortCode == "0" && seg.GradeCode == "0" && seg.IsLengthDashDash);
        }

        /// <summary>
        /// A null project yields two nulls, which readProperties reports as missing codes.
        /// </summary>
        public static (ClassesLogSort, ClassesLogGrade) LoadClasses(ComputeProject project, DataTreeSegment data, int staticSpid = 0)
        {
            var sort = project?.GetLogSort(staticSpid, data.SortCode);
            var grade = project?.GetLogGrade(staticSpid, data.GradeCode);
            return (sort,grade);
        }

		/// <summary>
		/// A first BdFtPD character of '1' selects PERCENT regardless of the other fields. Null
		/// deduction values compare as not positive. Example: only BdFtDD 5 gives BOARD_FEET_ONLY.
		/// </summary>
		private AdjustmentType parseAdjustments()
		{
			var bdLimDef = _dbData.BdFtPD?.FirstOrDefault();
			if (bdLimDef == '1')
				return AdjustmentType.PERCENT;
			var bdDef = _dbData.BdFtDD > 0;
			var bdLim = _dbData.BdFtLD > 0;
			var cuDef = _dbData.CuFtDD > 0;
			var cuLim = _dbData.CuFtLD > 0;
			if (!bdDef && !bdLim && !cuDef && !cuLim)
				return AdjustmentType.NEITHER;
			if ((bdDef || bdLim) && (cuDef || cuLim))
				return AdjustmentType.BOTH;
			if (!bdDef && !bdLim)
				return AdjustmentType.CUBIC_FEET_ONLY;
			return AdjustmentType.BOARD_FEET_ONLY;
		}

		private ComputeLog[] buildInitialLogs()
		{
			var maxLenNum = _tree.BdFtRule?.SplitLogLength;
			var maxLen = maxLenNum > 0 ? (int)maxLenNum : 0;
			if (maxLen <= 0 || _tree.BdFtRule?.SplitLogRule == null)
			{
				logError($"Invalid BoardFootRule: {_tree.BdFtRule?.Name}. Check maxlen or Top-Down specs", ErrorCategory.IncorrectTables, SegmentErrorId.INVALID_BOARD_RULE);
				return null;
			}
			// Cull, do-not-split, or whole-foot length not over maxLen. Example: 16.5 ft with a
			// maxLen of 16 stays a single log.
			if (_SG.CullSegment || _SG.DoNotSplit || (int)_SG.Length.Value <= maxLen)
			{
				// shortcut the work
				var l = new ComputeLog(this);
				l.LogNumber = 1;
				return new ComputeLog[] { l };
			}
			int[] logLengths = computeLogLengths(maxLen);

			// With rare exceptions, we scale (i.e. allocate footage) from top down, because we assume
			// that merchantable defects occur before we get to the odd length left, at the bottom. This
			// is proper for most species.
			//
			// Some species have a longer bottom log, and some have a two 16s and a 10 instead of a 12, 14, 14.
			if (_tree.BdFtLongBottomScaling)
				return scaleBottomUp(logLengths);
			else
				return scaleTopDown(logLengths);
		}

		/// <summary>
		/// Any empty or null log array is skipped here and in computeLogTapers.
		/// </summary>
		private void computeLogDibs(ComputeLog[] logs)
		{
			// The only logs without segs are 0 and cull segments
			if ((logs==null)||(logs.Count()==0))
				return;
			var p2s = new ParseTreeToSegment();
			var la = logs.ToArray();
			p2s.computeSegmentDibsAndBarkFactors(la, this._tree, true);
		}

		private void computeLogTapers(ComputeLog[] logs)
		{
			// The only logs without segs are 0 and cull segments
			if ((logs==null)||(logs.Count()==0))
				return;

			// The rounded DIBs also feed validateSortAndGrade and the cubic single-segment pass.
			int topdib = _tree.RoundDib(_SG.TopDib);
			int buttdib = _tree.RoundDib(_SG.ButtDib);
			_SG.TopDibRounded = topdib;
			_SG.ButtDibRounded = buttdib;

            _SG.TopDibForDisplay = _tree.RoundDib(_SG.TopDib, 10f);
            _SG.ButtDibForDisplay = _tree.RoundDib(_SG.ButtDib, 10f);

            int seglen = (int)_SG.Length.Value;
			int nlogs = logs.Count();
			if (nlogs == 1)
			{
				logs[0]._SG.ButtDibRounded = buttdib;
				logs[0]._SG.TopDibRounded = topdib;
				return;
			}
			// Non-butt segments always use STANDARD taper, whatever the rule says.
			var rule = _tree.BdFtRule.Taper.ToUpper();
			if (!_SG.ButtSegment)
				rule = "STANDARD";

			// A null result from an unknown taper rule leaves the logs' rounded DIBs unset.
			var tapered = computeTaperedDibs(seglen, topdib, buttdib, nlogs, logs, rule);
			if (tapered == null)
				return;

			// the buttdib of a given log is the topdib of the next lower log, except the bottommost log, which is the butt DIB
			int ldb = buttdib;
			for (int i = 0; i < nlogs; ++i)
			{
				logs[i]._SG.ButtDibRounded = ldb;
				logs[i]._SG.TopDibRounded = tapered[i];
				ldb = tapered[i];
			}
		}

		/// <summary>
		/// The length adjustment applies only to the first, bottom log, while the diameter
		/// adjustment applies to every log. Each log is handed the running total through itself,
		/// and its flag is true when no adjustment reached that log.
		/// </summary>
		private float computeAndAssignBoardFeet(ComputeLog[] logs, int adjlen, int adjdia)
		{
			float sum = 0.0f;
			int logCount = logs?.Length ?? 0;
			if (logCount > 0)
			{
				sum = logs[0].ComputeBoardFeet(adjlen, adjdia) ?? 0;
				logs[0].assignPerAcreBoards(sum, adjlen == 0 && adjdia == 0);
				for (int i = 1; i < logCount; ++i)
				{
					sum += logs[i].ComputeBoardFeet(0, adjdia) ?? 0;
					logs[i].assignPerAcreBoards(sum, adjdia == 0);
				}
			}
			return sum;
		}
		private float computeAndAssignCubicFeet(ComputeLog[] logs, int adjlen, int adjdia)
		{
			float sum = 0.0f;
			int logCount = logs?.Length ?? 0;
			if (logCount > 0)
			{
				// A temporary log spans the segment's full height with its rounded DIBs. Its whole
				// volume is assigned to the first log only.
				if (UseSingleSegmentForCubic)
				{
					var lg = new ComputeLog(this); 
					lg._SG.TopDibRounded = _tree.RoundDib(_SG.TopDib);
					lg._SG.ButtDibRounded = _tree.RoundDib(_SG.ButtDib);
					sum = lg.ComputeCubicFeet(adjlen, adjdia, _SG.TopHeight, _SG.ButtHeight) ?? 0;
					logs[0].assignPerAcreCubics(sum, adjlen == 0 && adjdia == 0);
					return (_tree.TruncateCubicFeet) ? ConvertExtensions.Floor(sum) : sum;
				}

				// contrary to logical, we also truncate cubic feet per the tree settings
				sum = logs[0].ComputeCubicFeet(adjlen, adjdia, null, null) ?? 0;
				logs[0].assignPerAcreCubics(sum, adjlen == 0 && adjdia == 0);
				for (int i = 1; i < logCount; ++i)
				{
					sum += logs[i].ComputeCubicFeet(0, adjdia, null, null) ?? 0;
					logs[i].assignPerAcreCubics(sum, adjdia == 0);
				}
			}
			// With TruncateCubicFeet set, 23.7 becomes 23.
			return (_tree.TruncateCubicFeet) ? ConvertExtensions.Floor(sum) : sum;
		}
		/// <summary>
		/// These are net tons, already reduced by applyPercentDeduction when that ran.
		/// </summary>
		private float computeTonsPa(ComputeLog[] logs)
		{
			return logs?.Sum(x => x._SG.Volumes.NettTonsPa) ?? 0;
		}

		private int[] computeTaperedDibs(int seglen, int topdib, int buttdib, int nlogs, ComputeLog[] logs, string taper)
		{
			switch (taper)
			{
				case "STANDARD":
					return taperBasic(topdib, buttdib, nlogs);
				case "1IN10":
					return taperOneInX(seglen, topdib, buttdib, nlogs, 10, logs);
				case "1IN8":
					// 1IN8 applies only to segments up to 40 ft. Longer ones fall through to the
					// basic taper after the switch.
					if (seglen <= 40)
						return taperOneInX(seglen, topdib, buttdib, nlogs, 8, logs);
					break;
				default:
					logError("Unrecognized or invalid taper rule.", ErrorCategory.InternalError, SegmentErrorId.INVALID_TAPER_RULE);
					LogError("ProcessSegments::computeTaperedDibs. Internal Error. Unrecognized or invalid taper rule");
					return null;
			}
			return taperBasic(topdib, buttdib, nlogs);
		}

		/// <summary>
		/// Working from the top log down, each log takes the current top DIB. The top DIB then
		/// rises by the remaining span over the remaining logs, rounded up. Example: top 2, butt
		/// 18, 3 logs gives top DIBs [13,8,2], so the logs run 18-13, 13-8 and 8-2.
		/// </summary>
		private int[] taperBasic(int topdib, int buttdib, int nlogs)
		{
			var _dibs = new int[nlogs];
			for (int i = nlogs - 1; i >= 0; --i)
			{
				_dibs[i] = topdib;                        // This, a departure from what you might expect, provides
				int span = buttdib - topdib;          // better determinism toward the bottom if the 'one inch' for this
				int rem = i + 1;                     // tree is not very good. Think 2, 18, spread between 3 logs.
				int dif = span / rem;                // Compute 9 ahead of 12, though of course the tree should be form cut(fc), has a high base dib, or other...  
				int mod = span - (dif * rem);
				dif += mod > 0 ? 1 : 0;
				topdib += dif;
			}
			return _dibs;
		}

		/// <summary>
		/// Going down, each log's own length divided by x (integer division) is added, and the
		/// result is capped at buttdib. Example: 1IN10 with top 8 and three 16 ft logs gives top
		/// DIBs [10,9,8]. The bottom log then runs from the butt DIB to 10.
		/// </summary>
		private int[] taperOneInX(int seglen, int topdib, int buttdib, int nlogs, int x, ComputeLog[] logs)
		{
			var _dibs = new int[nlogs];
			for (int i = nlogs - 1; i >= 0; --i)
			{
				_dibs[i] = topdib;
				var dif = (int)logs[i]._SG.Length.Value / x;  		// value used for 'dif'
				topdib += dif;
				topdib = (topdib > buttdib) ? buttdib : topdib;     // don't allow tree to become larger from top to butt; some old 1in10 formula apparently needed this logic
			}
			return _dibs;
		}
		#endregion

		#region validation
		/// <summary>
		/// Minimum diameter is checked only on the top segment and maximum diameter only on the
		/// butt segment. Length limits are skipped for poles and pilings. The method returns
		/// whether any new warning was recorded.
		/// </summary>
		private bool validateSpecies()
		{
			int ncount = _errs?.Count ?? 0;
			if (this._tree.Species.MinDia > 0 && _SG.TopSegment)
			{
				if ((double?)_SG.TopDib < this._tree.Species.MinDia)
					postLogError(0, this._tree.Species.MinDia);
			}
			if ((this._tree.Species.MaxDia > 0) && _SG.ButtSegment)
			{
				if ((double?)_SG.ButtDib > this._tree.Species.MaxDia)
					postLogError(1, this._tree.Species.MaxDia);
			}
			if (!IsPoleOrPiling())
			{
				if (this._tree.Species.MinLen > 0)
				{
					var len = (double?)_SG.Length;
					if (len < this._tree.Species.MinLen)
						postLogError(2, this._tree.Species.MinLen);
				}
				if (this._tree.Species.MaxLen > 0)
				{
					var len = (double?)_SG.Length;
					if (len > this._tree.Species.MaxLen)
						postLogError(3, this._tree.Species.MaxLen);
				}
			}
			return (_errs?.Count ?? 0) > ncount;
		}
		/// <summary>
		/// Diameter checks use the rounded DIBs from computeLogTapers. Minimum board feet is
		/// checked only when BoardFeet is positive, so zero-volume segments are not flagged.
		/// </summary>
		private bool validateSortAndGrade()
		{
			if (!this._tree.TreatPnpAsLogs && IsPoleOrPiling())
				return false;
			int ncount = _errs?.Count ?? 0;
			if (_sort.MinimumDiameter > 0 && _SG.TopDibRounded < _sort.MinimumDiameter)
				postLogError(4, _sort.MinimumDiameter);
			if (_sort.MaximumDiameter > 0 && _SG.TopDibRounded > _sort.MaximumDiameter)
				postLogError(5, _sort.MaximumDiameter);
			if (_sort.MaximumButtDiameter > 0 && _SG.ButtDibRounded > _sort.MaximumButtDiameter)
				postLogError(6, _sort.MaximumButtDiameter);

			var len = (float?)_SG.Length;
			if (_sort.MinimumLength > 0 && len < (float)(_sort.MinimumLength ?? 0))
				postLogError(7, _sort.MinimumLength);
			if (_sort.MinimumBDFTPerLog > 0 && _SG.BoardFeet > 0 && _SG.BoardFeet < (float)(_sort.MinimumBDFTPerLog ?? 0))
				postLogError(8, _sort.MinimumBDFTPerLog);

			if (_grade.MinimumDiameter > 0 && _SG.TopDibRounded < _grade.MinimumDiameter)
				postLogError(9, _grade.MinimumDiameter);
			if (_grade.MaximumDiameter > 0 && _SG.TopDibRounded > _grade.MaximumDiameter)
				postLogError(10, _grade.MaximumDiameter);
			if (_grade.MaximumButtDiameter > 0 && _SG.ButtDibRounded > _grade.MaximumButtDiameter)
				postLogError(11, _grade.MaximumButtDiameter);
			if (_grade.MinimumLength > 0 && len < (float)(_grade.MinimumLength ?? 0))
				postLogError(12, _grade.MinimumLength);
			if (_grade.MinimumBDFTPerLog > 0 && _SG.BoardFeet > 0 && _SG.BoardFeet < (float)(_grade.MinimumBDFTPerLog ?? 0))
				postLogError(13, _grade.MinimumBDFTPerLog);
			return (_errs?.Count ?? 0) > ncount;
		}
		/// <summary>
		/// ErrorId selects the message in _segErrors and is also the recorded warning id.
		/// </summary>
		private void postLogError(int ErrorId, double? dataPoint)
		{
			logWarning(String.Format(_segErrors[ErrorId], _dbData.SegmentNumber, dataPoint),
			 			ErrorCategory.PricingRejects, ErrorId);
		}
		private void postLogError(int ErrorId, int? dataPoint)
		{
			logWarning(String.Format(_segErrors[ErrorId], _dbData.SegmentNumber, dataPoint),
						ErrorCategory.PricingRejects, ErrorId);
		}

		/// <summary>
		/// Fills message 14 with the resource kind, grade name, length key and per-piece price.
		/// </summary>
		private void postPnpInfo(int ErrorId, string item, string name, int? nDataPoint, double? fDataPoint)
		{
			logInfo(String.Format(_segErrors[ErrorId], item, name, nDataPoint, fDataPoint),
			 			ErrorCategory.PolesAndPilingsInfo, ErrorId);
		}
		/// <summary>
		/// Fills messages 15-18 with the resource kind, segment number, violated limit and segment
		/// length.
		/// </summary>
		private void postPnpError(int ErrorId, string item, double? dp0, double? dp1)
		{
			logWarning(String.Format(_segErrors[ErrorId], item, _dbData.SegmentNumber, dp0, dp1),
			 			ErrorCategory.PolesAndPilingsValidation, ErrorId);
		}
		private bool validatePolesAndPilings()
		{
			var prj = _tree._stand._project;
			var isPole = IsPole(_sort);
			var reasources = (isPole)?"Pole":"Piling";
			if (!TreatPnpAsLogs)
			{
				// Rule and length ids of 0 are used when computeRevenues left them null.
				var poleGradeTuple = prj.PoleCache(_tree._stand.DbData().Id).RetrieveGradeDetails(_SG.PnpRuleId??0);
				var pilingGradeTuple = prj.PilingCache(_tree._stand.DbData().Id).RetrieveGradeDetails(_SG.PnpRuleId??0);
				var gradeName = (isPole)?poleGradeTuple?.Item1:pilingGradeTuple?.Item1;
				var defaultLenKey = (isPole)?prj.PoleCache(_tree._stand.DbData().Id).RetrieveLowerLength(_SG.PnpLengthId??0)
							:prj.PilingCache(_tree._stand.DbData().Id).RetrieveLowerLength(_SG.PnpLengthId??0);
				postPnpInfo(14, reasources, gradeName, defaultLenKey, _SG.Revenues?.PerPiece);
			}
			/*
			 * Base DIB < Species DOB Range
			 * Base DIB and Species DOB Range contradictory but suceptible to interpretation error
			 * Top DIB < Top DOB might say top DIB 8 but top DOB 8.2
			 */
			var (butt_dib, butt_dob) = BllComputeHelpers.HelperPnpCommon.ComputeBaseDiameters(isPole, _SG.ButtHeight??0, _tree);
			var top_dob = BllComputeHelpers.HelperPnpCommon.ComputeTopDob(_SG.TopDib??0, _tree);
			var rlim = (isPole)?prj.GetPoleBoundaries(_tree.Species?.StaticsSpeciesId??0,
				(short)(_SG.Length??0))
				:prj.GetPilingBoundaries(_tree.Species?.StaticsSpeciesId??0,
				(short)(_SG.Length??0));
			// When no boundaries exist, rlim is null and each lifted comparison is false, so
			// nothing is posted.
			if (butt_dib < rlim?.MinBaseDib)
				postPnpError(15, reasources, rlim?.MinBaseDib, _SG.Length);
			if (butt_dob < rlim?.MinBaseDob)
				postPnpError(16, reasources, rlim?.MinBaseDob, _SG.Length);
			if (_SG.TopDib < rlim?.MinTopDib)
				postPnpError(17, reasources, rlim?.MinTopDib, _SG.Length);
			if (top_dob < rlim?.MinTopDob)
				postPnpError(18, reasources, rlim?.MinTopDob, _SG.Length);
			return true;
		}
		#endregion

		#region revenue related
		/// <summary>
		/// Revenues are always replaced with a fresh object. Missing caches or tuples leave
		/// per-piece and total values at 0 and ids null.
		/// </summary>
		private void computeRevenues()
		{
			_SG.Revenues = new CoreFinances();
			if (!IsPoleOrPiling() || TreatPnpAsLogs)
			{
				var tuple = _tree._stand?._project?.LogCache(_tree._stand?._DbData?.Id)
                                                            .ComputeLogValue(this, _tree._stand?._project);
				_SG.LogPrice = tuple?.Item1;
				_SG.Revenues.PerPiece = (float)(tuple?.Item2 ?? 0f);
				_SG.Revenues.Total = (double)(tuple?.Item3 ?? 0f);
			}
			else
			{
				if (IsPole(_sort))
				{
					var tuple = _tree._stand?._project?.PoleCache(_tree._stand?._DbData?.Id)
                                                                 .ComputePoleValue(this);
					// The length and rule ids stored here are later read by
					// validatePolesAndPilings to look up the grade name and length key.
					_SG.PnpLengthId = tuple?.Item1;
					_SG.PnpRuleId = tuple?.Item2;
					_SG.Revenues.PerPiece = (float)(tuple?.Item3 ?? 0f);
					_SG.Revenues.Total = (double)(tuple?.Item4 ?? 0f);
				}
				else
				{
					var tuple = _tree._stand?._project?.PilingCache(_tree._stand?._DbData?.Id)
                                                                  .ComputePilingValue(this);
					_SG.PnpLengthId = tuple?.Item1;
					_SG.PnpRuleId = tuple?.Item2;
					_SG.Revenues.PerPiece = (float)(tuple?.Item3 ?? 0f);
					_SG.Revenues.Total = (double)(tuple?.Item4 ?? 0f);
				}
			}
		}
		#endregion
	}
}
