/*
 * Holds the tree's parent links, option switches, setup entry points and the cleanup that lets one
 * instance be computed again. The constructor creates _TR with its Revenues and Metrics once.
 * flushOutput then clears per-compute state without replacing _TR. A record is loaded with SetTree
 * before SetParentInfo and the compute steps run.
 */
using BllComputeHelpers;
using Common;
using Db_Growth;
using Db_Two2;
using DTOs;
using ObneBex;
using System;
using System.Collections.Generic;
using static Common.ParseCore;

namespace BllCompute
{
    public partial class ComputeTree : BaseCompute<Db_Two2.DataTreeMain>, IComputeTree
    {
        /// <summary>
        /// Parent stand, plot count and acreage, set by SetParentInfo. _nplots must be set before
        /// per-acre values are derived, and _acres divides record counts for stand-wide plot types.
        /// </summary>
        public ComputeStand _stand;
        public int? _nplots;
        public float? _acres;
        /// <summary>
        /// Length of the hyperbola above the form point. Null means not yet computed, and
        /// ComputeDibAtHeight and ComputeHeightForDib check for that before rebuilding it.
        /// </summary>
        float? _lSubO;

        public ComputeTree()
        {
            _TR = new ComputeTreeResults();
            _TR.Revenues = new CoreFinances();
            _TR.Metrics = new CoreMetrics(true);
        }

        #region Options

        /// <summary>
        /// Starting option values. resetOptionsAndErrors overwrites every one of these except
        /// AssumeCountDbhInAt4.
        /// </summary>
        public bool AssumeCountDbhInAt4 { get; set; } = true;
        public bool CapAtBoleHeight { get; set; } = true;
        public bool SkipGrowthLogScaling { get; set; } = true;
        public bool TreatPnpAsLogs { get; set; } = true;
        public UnitType PolesUnits  { get; set; } = UnitType.Piece;
        public UnitType PilingsUnits { get; set; } = UnitType.Piece;

        /// <summary>
        /// Resets only the bark formula, count DBH in-at and ASubO age options; the others keep
        /// their values.
        /// </summary>
        protected override void flushOptions()
        {
            UseBarkFormula = false;
            AssumeCountDbhInAt4 = true;
            MinASubOAge = null;
        }

        /// <summary>
        /// Clears cached results and species-derived values so a recompute starts again from the
        /// record. The rule caches, rounding flags and slope factors reload on first use. _LogSegs
        /// and _PnpSegs are left for computeResults to replace.
        /// </summary>
        protected override void flushOutput()
        {
            _errs.Clear();
            _lSubO = null;
            _slopeA = _slopeB = _slopeC = null;
            _vm = _vn = _vo = _vp = _vq = null;
            _tdftype = null;
            _tdfvalue = null;
            _barktype = null;
            _barkvalue = 0;
            _barkrule = null;
            _bdftrule = null;
            _cuftrule = null;
            _bdftDiamRounding = null;
            _bdftLongBottom = null;
            _species = null;
            _segs = null;
            _TR.ClearNonParental();
            _SGs = null;
            _IsDashDashTree = false;
        }

        /// <summary>
        /// SHOULD BE CALLED AFTER PROCESS() IS EXECUTED
        /// </summary>
        /// <returns>Details about the Tree Record</returns>
        public override IEnumerable<object> GetDetails()
        {
            // Builds label and value string pairs from _TR, so they reflect the last compute, and
            // fields read through ?. give null strings.
            var rec = new List<Tuple<string, string>>();
            rec.Add(new Tuple<string, string>("Processed Plot Factor", _TR.PlotFactor?.ToString()));
            rec.Add(new Tuple<string, string>("Processed Age", _TR.Metrics.Age.ToString()));
            rec.Add(new Tuple<string, string>("Processed Form Point", _TR.FormPoint?.ToString()));
            rec.Add(new Tuple<string, string>("Processed Form Factor", _TR.FormFactor?.ToString()));
            rec.Add(new Tuple<string, string>("Processed Bole Height", _TR.BoleHeight?.ToString()));
            rec.Add(new Tuple<string, string>("Processed Total Height", _TR.Metrics.CruiserTotalHeight != null ? _TR.Metrics.CruiserTotalHeight.ToString() : _TR.Metrics.Height?.ToString()));
            rec.Add(new Tuple<string, string>("Processed ASubO", _TR.Metrics.ASubO?.ToString()));
            // Reports Formulaic only when the option is on and a rule is loaded, the same test the
            // bark methods use.
            rec.Add(new Tuple<string, string>("Processed Bark Factor", UseBarkFormula && _barkrule != null ? "Formulaic" : String.Format("Constant({0})", _barkvalue)));
            rec.Add(new Tuple<string, string>("Processed @ Bh -- Dib", _TR.DibBh?.ToString()));
            rec.Add(new Tuple<string, string>("Processed @ Fp -- Dob", _TR.DobFp?.ToString()));
            rec.Add(new Tuple<string, string>("Processed @ Fp -- Dib", _TR.DibFp?.ToString()));
            rec.Add(new Tuple<string, string>("Processed In At", _TR.InAt.ToString()));
            rec.Add(new Tuple<string, string>("Processed @ Top -- Dob", _TR.DobTop?.ToString()));
            rec.Add(new Tuple<string, string>("Processed @ Top -- Dib", _TR.DibTop?.ToString()));
            var SM = _TR.Metrics;
            rec.Add(new Tuple<string, string>("Computed Basal Area Per Acre", SM.Bapa?.ToString()));
            rec.Add(new Tuple<string, string>("Computed Trees Per Acre", SM.StandTpa?.ToString()));
            rec.Add(new Tuple<string, string>("Computed Logs Per Acre", SM.Lpa.ToString()));
            rec.Add(new Tuple<string, string>("Processed Lbs Per Ccf", SM.LbsPerCcf.ToString()));
            rec.Add(new Tuple<string, string>("Computed Volume: BdFt", SM.BdFt.ToString()));
            rec.Add(new Tuple<string, string>("Computed Volume: BdFtPa", SM.BdFtPa.ToString()));
            rec.Add(new Tuple<string, string>("Computed Volume: GrBdFtPa", SM.GrossBdFtPa.ToString()));
            rec.Add(new Tuple<string, string>("Computed Volume: Total BdFt", SM.TotalMbf.ToString()));
            rec.Add(new Tuple<string, string>("Computed Volume: CuFt", SM.CuFt.ToString()));
            rec.Add(new Tuple<string, string>("Computed Volume: CuFtPa", SM.CuFtPa.ToString()));
            rec.Add(new Tuple<string, string>("Computed Volume: GrCuFtPa", SM.GrossCuFtPa.ToString()));
            rec.Add(new Tuple<string, string>("Computed Volume: Total CuFt", SM.TotalCcf.ToString()));
            rec.Add(new Tuple<string, string>("Computed Volume: Tons Pa", SM.TonsPa.ToString()));
            return rec;
        }
        #endregion Options

        #region Setup

        public void SetTree(DataTreeMain tree)
        {
            // Takes a record already in memory, and initTree then pulls its segment rows.
            SetDbData(tree);
            initTree();
        }

        public void SetSegments(List<DataTreeSegment> segs)
        {
            DbSegments = segs;
        }

        public void SetTree(One8Handler one8, int Id)
        {
            // Loads the record by Id through one8, and throws ApplicationException when none is
            // found.
            _dbData = one8.Trees.ComputeLoad(one8, Id);
            if (_dbData == null)
            {
                throw new ApplicationException("Could not find Underlying data set with given Id: " + Id);
            }
            initTree();
        }
        #endregion Setup

        #region IComputeTree

        /// <summary>
        /// Tree classification flags. Non-volume trees add no volume totals, count trees skip
        /// segmenting, and flushOutput resets the dash-dash flag.
        /// </summary>
        public bool _IsDashDashTree { get; set; }
        public bool _IsNonVolumeTree { get; set; }
        public bool _IsCountTree { get; set; }

        public bool UseBarkFormula { get; set; }

        public int? MinASubOAge { get; set; }

        public bool TruncateCubicFeet { get; set; }
        public bool UseMaxLogsforDashDash { get; set; }
        public bool DefaultInAtBH { get; set; }

        public ComputeTreeResults Results { get { return _TR; } }

        public ComputeSegmentResults[] SegmentResults { get { return _SGs; } }

        /// <summary>
        /// Returns _segs, which is whichever set, log or Pnp, computeResults chose. The two
        /// properties below give each set directly.
        /// </summary>
        public IComputeSegment[] GetComputeSegments()
        {
            return _segs;
        }

        public IComputeSegment[] ComputeSegments_Log { get { return _LogSegs; } }
        public IComputeSegment[] ComputeSegments_Pnp { get { return _PnpSegs; } }

        #endregion IComputeTree


        #region Violating Overriden Methods

        /// <summary>
        /// Segment rows. initTree fills them from the record, SetSegments replaces them, and
        /// readProperties uses their count to set strict mode.
        /// </summary>
        public List<DataTreeSegment> DbSegments { get; set; }

        #endregion Violating Overriden Methods
    }
}
