using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using BllComputeHelpers;
using BllSummarize;
using Common;
using DTOs;
using ObneBex;

using VolKey = System.Tuple<string, string>;//CuBf, SpcsStatus

namespace BllCompute
{
    public class ComputeStand: BaseCompute<Db_Two2.DataStandMain>, IComputeStand
    {
        

        private List<ComputesSpeciesSummary> _spcsSummariesTrue = null;
        private List<ComputesSpeciesSummary> _spcsSummariesFalse = null;
        public ComputeProject _project;
        protected int _nplots;
        protected CoreMetrics _S; //storage for StandMetrics
        protected List<CoreMetrics> _spcKeyboard; // storage for input species based computes
        protected Domination _dominant;
        private CoreMetrics _K;
        private HelperStandSpecies _speciesStorage;
        private List<StandSiteIndex> _sis;
        private HelperVplots _vplotTreeCounts;
        protected OptionsCompute _options;
        protected List<IComputeTree> _standTrees {get; set;} //result
        public ComputeStand()
        { }
        protected override void flushOptions()
        {
            // These differ from the property initialisers: after a flush, count trees honour DBH
            // until resetOptionsAndErrors applies the options again.
            DefaultAcreageOnEmpty = true;
            IgnoreDbhOnCountTrees = false; 
        }

        protected override void flushOutput()
        {
            //flush intermediates 
            _K = null;
            _spcsSummariesTrue = null;
            _spcsSummariesFalse = null;
            _nplots = 0;
            _S.ClearNonParentalValues();
            _errs.Clear();
            _standTrees.Clear();
            _speciesStorage = new HelperStandSpecies();
        }

        public override IEnumerable<object> GetDetails()
        {
            return new List<Tuple<string, string>>
            {
                new Tuple<string, string>("SpeciesCode   ", _S.SpeciesCode ),
                new Tuple<string, string>("ProofedAcres  ", _S.ProofedAcres.ToString())
                ,new Tuple<string, string>("Vol Counter       ", _S.VolumeCounter.ToString())
                ,new Tuple<string, string>("All Counter       ", _S.AllCounter.ToString())
                ,new Tuple<string, string>("nTrees        ", _S.nTrees.ToString())
                ,new Tuple<string, string>("nLogs         ", _S.nLogs.ToString())
                ,new Tuple<string, string>("Height        ", _S.Height.ToString())
                ,new Tuple<string, string>("Bapa          ", _S.Bapa.ToString())
                ,new Tuple<string, string>("Stand Tpa     ", _S.StandTpa.ToString())
                ,new Tuple<string, string>("Plot Tpa      ", _S.PlotTpa.ToString())
                ,new Tuple<string, string>("Lpa           ", _S.Lpa.ToString())
                ,new Tuple<string, string>("BdFtPa        ", _S.BdFtPa.ToString())
                ,new Tuple<string, string>("CuFtPa        ", _S.CuFtPa.ToString())
                ,new Tuple<string, string>("TonsPa        ", _S.TonsPa.ToString())
                ,new Tuple<string, string>("GrossBdFtPa   ", _S.GrossBdFtPa.ToString())
                ,new Tuple<string, string>("GrossCuFtPa   ", _S.GrossCuFtPa.ToString())
                ,new Tuple<string, string>("GrossTonsPa   ", _S.GrossTonsPa.ToString())
                ,new Tuple<string, string>("FF            ", _S.FF.ToString())

                ,new Tuple<string, string>("LbsPerCcf     ", _S.LbsPerCcf.ToString())
                ,new Tuple<string, string>("MbfPa         ", _S.MbfPa.ToString())
                ,new Tuple<string, string>("CcfPa         ", _S.CcfPa.ToString())
                ,new Tuple<string, string>("TonsPa        ", _S.TonsPa.ToString())
                ,new Tuple<string, string>("QMDbh         ", _S.QMDbh.ToString())

                ,new Tuple<string, string>("SiteIndex     ", _S.SiteIndex.ToString())
                ,new Tuple<string, string>("Age           ", _S.Age.ToString())
                ,new Tuple<string, string>("BdFtPlog      ", _S.BdFtPlog.ToString())
                ,new Tuple<string, string>("CuFtPlog      ", _S.CuFtPlog.ToString())
                ,new Tuple<string, string>("BdFt          ", _S.BdFt.ToString())
                ,new Tuple<string, string>("CuFt          ", _S.CuFt.ToString())
                ,new Tuple<string, string>("Dbh           ", _S.Dbh.ToString())
                ,new Tuple<string, string>("TotalBdFt     ", _S.TotalMbf.ToString())
                ,new Tuple<string, string>("TotalCuFt     ", _S.TotalCcf.ToString())
                ,new Tuple<string, string>("TotalTons     ", _S.TotalTons.ToString())
            };
        }

        public virtual void SetStand(One8Handler fenratro, Db_Two2.DataStandMain stand, List<CoreMetrics> kbdInput, ComputeProject project)
        {
            SetDbData(stand);
            _spcKeyboard = kbdInput;
            _project = project;
            _S = new CoreMetrics(true);
            _S.DbId = _dbData.Id;
            _S.SummaryKey = _dbData.StandName;
            _standTrees = new List<IComputeTree>();
            _vplotTreeCounts = new HelperVplots();
            _K = null;
            _errs.Clear();
            _speciesStorage = new HelperStandSpecies();
            _spcsSummariesTrue = null;
            _spcsSummariesFalse = null;
        }

        public void SetParentInfo(ComputeProject project)
        {
            _project = project;
        }

        #region properties
        public DTOs.CoreMetrics StandMetrics { get { return _S; } }

        public CoreMetrics KeyboardMetrics { get { return _K; } }
        public List<CoreMetrics> KbdSpcsMetrics { get { return _spcKeyboard; } }
        public bool KeyboardComputed { get; set; }

        public bool DefaultAcreageOnEmpty { get; set; } = true;
        public bool IgnoreDbhOnCountTrees { get; set; } = true;
        public Domination DominantPriority { get { return _dominant; } }

        public Db_Two2.ShadowSetForData StandShadowSet { get; private set; }
        public List<StandSiteIndex> SiteIndices { get { return _sis; } }
        public List<IComputeTree> ComputedTrees { get { return _standTrees; } }
        public bool WasCruised { get { return (_standTrees?.Count ?? 0) > 0; } }

        //WasKeyboardEntry is virtual because keyboard entry is handled completely differenlty in web or winforms
        public virtual bool WasKeyboardEntry { get { return (!(_standTrees?.Count > 0)) && (_spcKeyboard?.Count > 0); } }

        public IComputeTree GetComputedTree(int treeid)
        {
            return _standTrees.FirstOrDefault(x => x.DbData()?.Id == treeid);
        }
        public HelperStandSpecies StandSpeciesStorage { get { return _speciesStorage; } }
        public ICollection<VolKey> StandSpeciesStorageKeys { get { return _speciesStorage.Keys; } }
        public CoreMetrics GetMetricsForKey(VolKey key) { return _speciesStorage.Get(key)?._net; } 
        public List<IComputeTree> GetTreesForKey(VolKey key) { return _speciesStorage.Get(key)._trees; } 
        #endregion
        /// <summary>
        /// publically exposed methods for adding trees and changing stand distinications
        /// </summary>
        public IComputeTree AddTree(One8Handler fenratro, OptionsCompute options, Db_Two2.DataTreeMain dbtree)
        {
            //compute and append a new tree
            processVplotsAddTree(dbtree);
            var cptree = buildTree(fenratro, options, dbtree);
            _standTrees.AddIfNotNull(cptree);
            reCalc(fenratro);
            return cptree;
        }

        public void RedoTree(One8Handler fenratro, OptionsCompute options, Db_Two2.DataTreeMain dbtree)
        {
            throw new ApplicationException("Not implemented");
        }

        public void DeleteTree(One8Handler fenratro, ComputeTree cptree)
        {
            if (cptree == null)
                return;
            _standTrees.Remove(cptree);
            // The tree is removed from the vplot tally using the same plot factor and count it was
            // added with, then the stand is recomputed incrementally.
            processVplotsRemoveTree((cptree as ComputeTree)._DbData);
            reCalc(fenratro);
        }

        public (CoreMetrics, double?, double?)? ComputeFromYieldTables
            (One8Handler fenratro, CoreMetrics mets, string SpcsCode, bool bAssign=true, List<string> errors=null)
        {
            if (mets == null)
                return null;
            // With a species code given, a yield lookup needs a positive site index; with no code
            // the check is skipped and the species-table lookup below decides.
            if (!(mets.SiteIndex > 0) && !string.IsNullOrEmpty(SpcsCode))
                return null;
            var spcsTable = _project.GetCurrentProjectSpecies(fenratro);
            var spcs = spcsTable?.FirstOrDefault(x => x.SpcsAbrv == SpcsCode); 
            if (spcs==null)
            {
                if (errors != null)
                    errors.Add("Missing " + SpcsCode + " in species table");
                return null;
            }
            var proccesIt = new ProcessYieldUpdates();
            return proccesIt.ProcessRow(fenratro, spcs.Id, mets, bAssign);
            
        }
        /// <summary>
        ///     return the list of computed data by species/status grouping - such as is shown in the compute open summary panel & reg/growth project forms
        ///     this will be called my both cruised stands and keyboard stands because both need to compute volume for those species/statuses that are missing Vol values
        /// </summary>
        public virtual List<ComputesSpeciesSummary> GetComputedStandInput(One8Handler db=null, bool fillInMissingVolumes=false)
        {
            // Results are cached separately for fill-in on and off; flushOutput, SetStand and
            // reCalc clear both caches.
            var lst = getSpcsSummaries(fillInMissingVolumes);
            if (lst != null)
                return lst;
            if (!( WasCruised || WasKeyboardEntry))
                return null;
            lst = WasCruised 
                ? getCruisedSpeciesSummaries(db) 
                : getKeyboardSpeciesSummaries(db, fillInMissingVolumes);

            // Rows are grouped with their neighbours first and then ordered by MiscObject, the
            // keyboard row key that buildKeyboardRows also parses into DbId.
            var neighbourGrouped = HelperSpeciesCommon.neighbourGroupAndApplyOrder<ComputesSpeciesSummary>(lst);
            var val = neighbourGrouped?.OrderBy(x=>x.Metrics.MiscObject).ToList(); 
            setSpcsSummaries(fillInMissingVolumes, val);
            return val;
        }
        List<ComputesSpeciesSummary> getSpcsSummaries(bool fillInMissingVolumes)
        {
            if (!fillInMissingVolumes)
                return _spcsSummariesFalse;
            return _spcsSummariesTrue;
        }
        void setSpcsSummaries
            (bool fillInMissingVolumes, List<ComputesSpeciesSummary> value)
        {
            if (fillInMissingVolumes)
                _spcsSummariesTrue = value;
            else
                _spcsSummariesFalse = value;
        }

        protected virtual List<ComputesSpeciesSummary> 
            getCruisedSpeciesSummaries(One8Handler db)
        {
            var csas = new ComputeSpeciesAgeSummary<ComputesSpeciesSummary>();
            csas.Compute(db, this, _dbData);
            var spcs = csas.Results.ToList();

            //return required data - db ids cleared in order to avoid dbms update (pkey collision)
            foreach (var spc in spcs)
                if (spc.Metrics!=null)
                    spc.Metrics.DbId = null;
            return spcs;
        }

        protected virtual List<ComputesSpeciesSummary> 
            getKeyboardSpeciesSummaries(One8Handler fenratro, bool fillInMissingVolumes=false)
        {
            if (!(_spcKeyboard?.Count > 0))
                return null;
            //compute volumes if necessary
            var mets = fillInVolumes(fenratro, fillInMissingVolumes);

            return buildKeyboardRows(this, _dbData.DateOfStandData, mets);
        }

        protected List<CoreMetrics> fillInVolumes(One8Handler fenratro, bool fillInMissingVolumes)
        {
            // Without fill-in the rows are still cloned, so callers can change the summaries
            // without touching _spcKeyboard.
            if (!fillInMissingVolumes)
                return _spcKeyboard?.Select(x => new CoreMetrics(x)).ToList();
            if (fenratro == null)
            {
                ErrorHandler.LogError("request to fill in volumes without db handle");
                return _spcKeyboard;
            }

            //do a completely new fill-in - bypassing the staged computations because we don't need the new DTO minimal
            //clone the data first in order to avoid corruption of input data
            var newmets = new List<CoreMetrics>();
            var currSpcsTable = _project.GetCurrentProjectSpecies(fenratro);
            foreach (var mets in _spcKeyboard)
            {
                // A row that already carries any cubic or board foot figure, total or per acre, is
                // kept as a copy; only rows with none of the four get yield-table values.
                if ((mets.CuFt.GetValueOrDefault() > 0)
                    || (mets.CuFtPa.GetValueOrDefault() > 0)
                    || (mets.BdFt.GetValueOrDefault() > 0)
                    || (mets.BdFtPa.GetValueOrDefault() > 0))
                {
                    newmets.Add(new CoreMetrics(mets));
                    continue;
                }
                var curr = currSpcsTable?.FirstOrDefault(x => x.SpcsAbrv == mets.SpeciesCode);
                if (curr == null)
                {
                    ErrorHandler.LogError("Couldn't find Species for abrv: " + mets.SpeciesCode);
                    // One unknown species code abandons the whole fill-in and returns the original
                    // keyboard list, not a partial mix of filled and unfilled rows.
                    return _spcKeyboard;
                }
                var calcres = HelperYieldRetrieveWithDominance.chooseReferenceValue(mets);
                var info = HelperYieldRetrieveWithDominance.ExtapolateYields(fenratro, calcres, mets, curr.Id, mets.Age, mets.SiteIndex);

                if (info?.Item1 == null)
                    ErrorHandler.LogError("Got null extrapolated results for: " + mets.SpeciesCode);
                if (info?.Item1 != null)
                {
                    // The extrapolated metrics carry only yields, so the identity, age, form
                    // factor and site index fields are copied from the input row before dependent
                    // metrics are finalized against stand acreage.
                    var cc= info?.Item1;
                    cc.DbId = mets.DbId;
                    cc.MiscObject = mets.MiscObject;
                    cc.SpeciesCode = mets.SpeciesCode;
                    cc.StatusCode = mets.StatusCode;
                    cc.Age = mets.Age;
                    cc.FF   = mets.FF;
                    cc.Misc2 = mets.Misc2; // raw age
                    cc.SiteIndex = mets.SiteIndex;
                    
                    cc.ProofedAcres = StandMetrics.ProofedAcres;
                    cc.FinalizeDependentMetrics(StandMetrics.ProofedAcres, true);
                }
                // When extrapolation fails the original row object is added uncloned, so later
                // edits to the result can reach the keyboard input.
                newmets.Add(info?.Item1 ?? mets);
            }
            //get associated species volume by spcsstatus
            return newmets;
        }

        public virtual void logError(string message, ErrorCategory category)
        {
            _errs.Add(message, category);
        }

        public void logWarning(string message, ErrorCategory category)
        {
            _errs.AddWarning(message, category);
        }

        public int GetVplotTreeCount(int plotId, string vPF)
        {
            return _vplotTreeCounts?.get(plotId, vPF)??0;
        }
    #region override
        
        protected override void resetOptionsAndErrors(OptionsCompute options)
        {
            _errs.Clear();
            _options = options; 
            DefaultAcreageOnEmpty = options.UseDefaultAcreage;
            IgnoreDbhOnCountTrees = options.IgnoreDbhCount; 
            
        }

        protected override bool readProperties(One8Handler fenratro)
        {
            if (IsEmpty())
                return true;
            //required to do this before anything else
            _S.ProofedAcres = GetStandAcreage(_dbData);
            // With DefaultAcreageOnEmpty a stand without acreage is computed as 1 acre, so its
            // totals equal its per-acre values.
            if (!_S.ProofedAcres.HasValue)
            {
                if (DefaultAcreageOnEmpty)
                {
                    logWarning("Stand is missing acreage. Applying default acreage of 1.", ErrorCategory.IncorrectInput);
                    _S.ProofedAcres = 1;
                }
                else
                    logWarning("Stand is missing acreage. Will not compute PerAcre metrics", ErrorCategory.General);
            }

            _nplots = _dbData.Plots ?? 0;
            _S.Plots = _nplots;
            StandShadowSet = _dbData.ShadowSetForData;
            _sis = _project.GetSiteIndicesForStand(_dbData.Id);
            return true;
        }


        public bool IsEmpty()
        {
            // A stand counts as empty only when it has no keyboard rows, no plot count, and no
            // loaded plot records.
            return (!((_spcKeyboard?.Count ?? 0) > 0) && _nplots <= 0 && ((_spcKeyboard?.Count ?? 0) <= 0)
                && (_dbData?.Plots ?? 0) <= 0
                && ((_dbData?.DataPlotMains?.Count ?? 0) <= 0)
                );
        }

        /// <summary>
        /// Acreage precedence is gross geographic, then net geographic, then legal acres; when none
        /// is positive it returns legal acres, which is null when no acreage is recorded, so the
        /// default-acreage branch in readProperties can apply.
        /// </summary>
        public static float? GetStandAcreage(Db_Two2.DataStandMain stand)
        { 
            if (stand.GrossGeographicAcres > 0)
                return (float)stand.GrossGeographicAcres;
            if (stand.NetGeographicAcres > 0)
                return (float)stand.NetGeographicAcres;
            return (float?)stand.LegalAcres ;
        }

        protected override bool parseProperties(One8Handler fenratro)
        {
            return true; //no special handling at this level
        }

        protected override bool computeResults(One8Handler fenratro)
        {
            if (IsEmpty())
                return true; //why bother done deal!
            _standTrees = new List<IComputeTree>();
            _S.ClearNonParentalValues();
            _K = null;
            _vplotTreeCounts = new HelperVplots();
            var raw = loadTrees(fenratro);
            if (raw?.Count > 0)
            {
                // Variable-plot tree counts must be tallied across all trees before any tree
                // computes, because each tree's plot factor expansion reads GetVplotTreeCount.
                processVplots(raw); //need to do these before parsing plot factors
                _standTrees = processCruisedTrees(fenratro, raw);
                // Count trees are expanded per species after all measured trees are cataloged, and
                // stand metrics are summed only afterwards, so this order must hold.
                processCountTrees();
                processAfterCountTrees();
            }
            else
                _K = processKeyboardMetrics(fenratro);
            _dominant = processDominantMetrics();
            return true; 
        }

        public override bool ReCompute(One8Handler fenratro, OptionsCompute options, Db_Two2.DataStandMain dbData = null)
        {
            if (dbData != null)
                _dbData = dbData; 
            var dbId = _dbData?.Id??0;
            ///reload trees and species rows from db
            if (dbId != 0)
            {
                // A stored stand is reloaded from the database, replacing both the stand row and
                // the keyboard rows, before the base recompute; a stand with id 0 keeps the trees
                // attached in memory.
                var res = _project.RefreshStandData(fenratro, dbId);
                this._dbData = res.Item1;
                this._spcKeyboard = res.Item2?.Select(x => x.mets)?.ToList();
            } //else testing context that attaches trees directly
            
            return base.ReCompute(fenratro, options);
        }

        //utility method to call revised proc components mostly after a change to trees
        // revised 2-11-16 from exploring incremental recompute
        bool reCalc(One8Handler fenratro)
        {
            if (IsEmpty())
                return true; //why bother done deal!
            _S.ClearNonParentalValues();
            _K = null;
            _spcsSummariesTrue = null;
            _spcsSummariesFalse = null;
            if (_standTrees?.Count > 0)
            {
                //revise the speciesStorage hash - this is really incremental versus a complete recompute which does the trees
                _speciesStorage = new HelperStandSpecies();
                recatalogStand(fenratro);
                processCountTrees();
                processAfterCountTrees();
            }
            else
                _K = processKeyboardMetrics(fenratro);
            _dominant = processDominantMetrics();

            return true;

        }

        protected virtual CoreMetrics processKeyboardMetrics(One8Handler fenratro)
        {
            if (!(_spcKeyboard?.Count > 0))
                return null; //no keyboard data
 
            // The species table shadow id prefers the stand's own shadow set, then the project's,
            // then 0, so a stand without a shadow set still resolves species through the project.
            int shadowId = (_dbData.ShadowSetForData?.ClassesTreeSpeciesShadowId) 
                ?? (_project.ProjectShadowSet.ClassesTreeSpeciesShadowId)??0;
            var spcsTable = _project.GetSpeciesTable(fenratro, shadowId);
            foreach (var row in _spcKeyboard)
            {
                // Keyboard rows with no age fall back to Misc2, which holds the raw age; a null
                // Misc2 yields 0. This runs before the summary so that the summed metrics and
                // later dominance see an age.
                row.Age = (row.Age != 0) ? row.Age : (int?) (row.Misc2)??0;
                var curr = spcsTable?.FirstOrDefault(x => x.SpcsAbrv == row.SpeciesCode);
                row.CcfPa = ComputeCore.Cvt2Ccf(row.CuFtPa);
                row.MbfPa = ComputeCore.Cvt2Mbf(row.BdFtPa);
                row.TonsPa = ComputeCore.ComputeTons(row.CcfPa, (float?)curr?.LbsPerCcf);

                // Totals are per-acre values scaled by ProofedAcres, so readProperties must have
                // set acreage first; when acreage is missing and defaulting is off, the totals
                // follow whatever the ComputeCore helpers return for a null area.
                row.SetTotalCcf(ComputeCore.ComputeCcf(row.CuFtPa, _S.ProofedAcres));
                row.SetTotalMbf(ComputeCore.ComputeMbf(row.BdFtPa, _S.ProofedAcres));
                row.SetTotalTons(ComputeCore.ComputeTonsFromTonsPa(row.TonsPa, _S.ProofedAcres));
            }
            var summer = new SummarizeStand();
            var mets = summer.SummarizeWithoutGrouping(_spcKeyboard, null);
            //preserve the initial state
            mets.ProofedAcres = _S.ProofedAcres;
            mets.SpeciesCode = _S.SpeciesCode;
            mets.SiteIndex = _S.SiteIndex;
            mets.Age = _S.Age;
            return mets; 
        }

        protected virtual List<ComputesSpeciesSummary> buildKeyboardRows(ComputeStand stand, DateTime? DateOfData, List<CoreMetrics> data)
        {

            var lst = new List<ComputesSpeciesSummary>();
            if (!(data?.Count > 0))
                return lst; //forcefeed empty set back to caller web code - because presumably keyboardCnt>0
            var dominant = stand.DominantPriority; 

            foreach (var row in data)
            {
                var vRow = new ComputesSpeciesSummary
                {
                    Id = row.DbId,
                    Metrics = row,
                    SpeciesCode = row.SpeciesCode, //will initially store the original strings here that will be overwritten in webpage
                    StatusCode = row.StatusCode,
                    Age = (int?) row.Misc2 ?? 0,
                    DominantPriority = row.Stocking.ToString(),
                    SortKey = string.Format("{0:000}", ((int?) row.Misc2 ?? 0)),
                    StandId = stand._dbData.Id,
                    StandName = stand._dbData.StandName,
                    TractName = stand._dbData.TractName,
                    Township = stand._dbData.Township,
                    Range = stand._dbData.Range,
                    Section = stand._dbData.Section,
                    Acres = StandMetrics.ProofedAcres ?? 0, //i believe this is the right value even with can have edited at a keyboard level
                };
                //hack - this should never be null unless it's got a compute problem but with web underpinbits going on the data might flow in un-completely computed - is null proof
                vRow.Metrics.DbId = row.MiscObject.parse_i();
                vRow.Metrics.ProofedAcres = StandMetrics.ProofedAcres;
                populateBirthYear(vRow, null, DateOfData, vRow.Age.Value);
                vRow.InnerSortKey = HelperDominance.PickDominantItem(dominant, row);
                lst.Add(vRow);
                
            }
            return lst;
        }

        private void populateBirthYear(ComputesSpeciesSummary row, DateTime? BirthYear, DateTime? GivenDate, int GivenAge)
        {
            // Birth year is the data date minus the age, e.g. a 2010 date and age 45 give 1965;
            // with no date or a non-positive age it stays null.
            row.BirthYear = BirthYear.HasValue ? BirthYear : GivenDate.HasValue && GivenAge > 0 ? GivenDate.Value.AddYears(-GivenAge) : (DateTime?) null;
        }


        protected virtual List<Db_Two2.DataTreeMain> loadTrees(One8Handler fenratro)
        {
            //implemented via a sql based interface to avoid complex reference loading issues
            //later we'll see if it can be done more effienctly with pure loader interface
            var trees = fenratro.Stands.RawSqlLoadTreesForStandAlternate(fenratro, _dbData.Id);
            if (!(trees?.Count > 0)) return null;

            var segs = fenratro.Stands.RawSqlLoadSegmentsForStandAlternate(fenratro, _dbData.Id);
            fenratro.Stands.MergeRawSegments(trees, segs);
            return trees;
        }

        protected virtual List<IComputeTree> processCruisedTrees(One8Handler fenratro, List<Db_Two2.DataTreeMain> raw_trees)
        {
            var tlist = new List<IComputeTree>();
            foreach (var tr in raw_trees)
            {
                var cptree = buildTree(fenratro, _options, tr);
                tlist.AddIfNotNull(cptree);
            }
            return tlist;
        }

        /// <summary>
        //     the response to a request to add single arbitrary tree (not a reload or recompute)
        /// </summary>
        /// <param name="fenratro"></param>
        /// <param name="dbtree"></param>
        protected IComputeTree buildTree(One8Handler fenratro, OptionsCompute options, Db_Two2.DataTreeMain dbtree)
        {
            if (dbtree == null)
                return null;

            //need to manage the 2 db ref links of tree root, main

            var cptree = processTree(fenratro, options, dbtree);
            catalogTreeBySpeciesAndCountage(fenratro, cptree);
            return cptree;
        }

        private void recatalogStand(One8Handler fenratro)
        {
            foreach (var cptree in _standTrees)
            {
                catalogTreeBySpeciesAndCountage(fenratro, cptree);
            }

        }

        private void processCountTrees()
        {
            foreach (var spcstore in _speciesStorage.Values())
            {
                //the dispatch here to countrees does the following
                //callback changes within the VolInfo objects within the SpeciesStorage list of keys
                //it also forces recomputation of the count/vpm/fixed plot values for those nodes and the net totals
                //which are ultimately what show in the compute data web display
                //but what's missing is handling for the various combinations
                //well Over2, Over3, Over4, subtotals considering count only, considering both tree and include inventory etc
                spcstore.ProcessCountTrees(_S.ProofedAcres ?? 0f, IgnoreDbhOnCountTrees, _errs);
            } 
        }

        private void processAfterCountTrees()
        {
            //the equivalent of calling xx.compute(PlotCount, ProofedAcres); on each tree
            // this seems to have to be a 2-pass process - 
            //it's either this or assort trees (which is the next step) and check them after vplot counts have been computed
            //1) computed stand metrics before computed individual plot expansions (plot metrics)
            foreach (var tree in _standTrees)
            {
                if (tree.WasComputed)
                    tree.ContributeToMetrics(_S);
            } //stand metrics are now complete
            // Stand metrics are finalized once, after every computed tree has contributed; trees
            // that failed to compute add nothing.
            _S.FinalizeMetrics(-1f, 1f, 1f);
        }

        protected Domination processDominantMetrics()
        {
            var bCruised = _standTrees?.Count() > 0;
            Domination dominant = 0;
            var dom_base = bCruised 
                ? processCruisedDominance(dominant)
                : processKeyboardDominance(dominant);
            var dom_winners = dom_base.FinalizeSummary();
            var domSpcs = dom_winners[0];

            // A missing dominant age becomes 0, which determineKeyboardSiteIndex then matches
            // against row ages.
            var domAge = dom_winners[1]??0;
            // The static dictionary is searched by value to map the winning species id back to its
            // code; when no id matches, the code is the default key, null for a string key.
            var domSpcsString = _project.StaticSpeciesDictionary.FirstOrDefault(x => x.Value == domSpcs).Key;

            // Sorted(0) gives the species ids in dominance order, so the cruised site index
            // prefers the strongest species that has a site index row.
            var keys = dom_base.Sorted(0);
            var domSiteIndex = bCruised 
                ? determineCruisedSiteIndex(keys)
                : determineKeyboardSiteIndex(domSpcs, domAge);

            _S.spid = domSpcs; //winning spc
            _S.Age = domAge; //age
            _S.SiteIndex = domSiteIndex;
            _S.SpeciesCode = domSpcsString;
            //mirror in Keyboard if set
            if (_K != null)
            {
                _K.spid = domSpcs; //winning spc
                _K.Age = domAge; //age
                _K.SiteIndex = domSiteIndex;
                _K.SpeciesCode = _project.StaticSpeciesDictionary.FirstOrDefault(x => x.Value == domSpcs).Key;
            }
            // The returned value is the local initialised to 0 and passed to the workers, not a
            // result of the dominance summary.
            return dominant; //this becomes the parameter on subsequent calls into SummaryWithoutGrouping
        }


        private WorkerDominant<int?> processCruisedDominance(Domination dominant)
        {
            var dom_base = new WorkerDominant<int?>(dominant, 2);
            foreach (var t in _standTrees)
            {
                if (!t.WasComputed) continue;
                var mets = t.Results.Metrics;
                dom_base.ContributeToSummary(mets, t.Species.StaticsSpeciesId, mets.Age);
            }
            return dom_base;
        }

        private WorkerDominant<int?> processKeyboardDominance(Domination dominant)
        {
            var dom_base = new WorkerDominant<int?>(dominant, 2);
            // Keyboard dominance reads the cached species summaries without a db handle and
            // without fill-in, so it relies on the keyboard rows alone; GetComputedStandInput
            // returns null when the stand has neither trees nor keyboard rows.
            var dat = GetComputedStandInput(); 
            foreach (var item in dat ?? new List<ComputesSpeciesSummary>())
            {
                var mets = item.Metrics;
                dom_base.ContributeToSummary(mets, mets.spid??0, mets.Age);
            }
            return dom_base;
        }


        #region site_indexBllDev
        private int? determineCruisedSiteIndex(int?[] dom_spcs)
        {
            if (!((_sis?.Count ?? 0) > 0) || dom_spcs == null || dom_spcs.Length == 0)
                return null;

            for (int i = 0; i < dom_spcs.Length; i++)
            {
                var spid = dom_spcs[i];
                var selSi = _sis.FirstOrDefault(x => x.StaticSpeciesId == spid);
                if (selSi != null)
                    return selSi.SiteIndex;
            }
            // When no dominant species has a site index, the first stand site index is used as a
            // fallback; the guard above ensures the list is not empty.
            return _sis[0].SiteIndex;
        }

        private int? determineKeyboardSiteIndex(int? spid, int age)
        {
            var keyKeys = GetComputedStandInput();
            return keyKeys?.FirstOrDefault(x => x.Metrics.spid == spid && x.Age == age)?.Metrics.SiteIndex;
        }
        #endregion
        #endregion
        #region vplots
        //the dictionary structure to hold this might end up being where speciesstatus table is 
        private void processVplots(List<Db_Two2.DataTreeMain> raw_trees)
        {
            if (!(raw_trees?.Count > 0))
                return;
            foreach (var tree in raw_trees)
            {
                var pf = tree.PlotFactorInput;
                var type = Common.ParseCore.parsePfType(pf, null, null);
                //catalog any vplots to the dict prep for tree computes
                if (type == Common.ParseCore.PfType.VariableRadius)
                    _vplotTreeCounts.add(tree.DataPlotMainId, pf, tree.TreeCount);

            }
        }

        private void processVplotsAddTree(Db_Two2.DataTreeMain tree)
        {
            if (tree == null)
                return;
            var pf = tree.PlotFactorInput;
            var type = Common.ParseCore.parsePfType(pf, null, null);
            //catalog any vplots to the dict prep for tree computes
            if (type == Common.ParseCore.PfType.VariableRadius)
                _vplotTreeCounts.add(tree.DataPlotMainId, pf, tree.TreeCount);
        }

        private void processVplotsRemoveTree(Db_Two2.DataTreeMain tree)
        {
            if (tree == null)
                return;
            var pf = tree.PlotFactorInput;
            var type = Common.ParseCore.parsePfType(pf, null, null);
            //remove any vplots from the dict
            if (type == Common.ParseCore.PfType.VariableRadius)
                _vplotTreeCounts.remove(tree.DataPlotMainId, pf, tree.TreeCount);
        }
        #endregion vplots
        #region blocks

        //    the giant loop with blocking
        //    [tree]=> support>reduce>expand>limit,.Compute (adjust for vPlots)
        //    [segment]
        //    [defect]
        //    [logs]=>compute
        //    update the CM (core metrics) structures from the build-up data in the tree
        //

        /// <summary>
        /// the giant orchestrator method for compute
        /// </summary>
        /// <param name="fenratro"></param>
        /// <param name="tree"></param>
        /// <returns></returns>
        protected virtual IComputeTree processTree(One8Handler fenratro, OptionsCompute options, Db_Two2.DataTreeMain tree)
        {
            var cptree = new ComputeTree();
            cptree.SetTree(tree);
            // Each tree is given the stand's plot count and acreage, with missing acreage passed
            // as 0, so readProperties must run before trees are processed.
            cptree.SetParentInfo(this, _nplots, _S.ProofedAcres ?? 0f);
            cptree.Compute(fenratro, options);

            return cptree;
        }

        protected void catalogTreeBySpeciesAndCountage(One8Handler fenratro, IComputeTree cpTree)
        {
            //associates a basic CoreMetrics with the tree
            var hh = _speciesStorage.GetOrAddEntry(cpTree);
            // A tree with no species storage entry is not cataloged and so adds nothing to species
            // or count-tree totals.
            hh?.AddTree(cpTree);
        }

        #endregion
    }
    
}
