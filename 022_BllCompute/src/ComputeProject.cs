/*
 * Computes the stands of one project's data set through a cruised engine and, when growth is
 * enabled, a second grown engine, and keeps the lookup caches those engines read from. SetProject
 * loads the project row, stores it with SetDbData and then runs loadProject in a fixed order: the
 * engines raw-load the data, shadow sets are copied from the row, rules reload, static tables
 * reload, and then the species, sort/grade, site index, pole, piling, log pricing and stand source
 * caches are rebuilt. Pricing lookups take a stand id and fall back to the project-wide entry
 * under key 0 when that stand has no override. The mixed compute methods send grown stands to the
 * grown engine and all other stands to the cruised engine, and results are read back either as
 * already computed or computed on demand.
 */
using System.Collections.Generic;
using System.Linq;
using DbAccess;
using System.Threading.Tasks;
using System;

using Db_Two2;

using Common;
using BllComputeHelpers;
using ObneBex;
using DTOs;

using Db_Growth;
using BllSummarize;

namespace BllCompute
{
    public class ComputeProject : BaseCompute<Db_Two2.DataProjectMain>, IComputeProject
    {
        /// <summary>
        /// Both engines receive this instance. The grown engine is created only when bGrowthEnabled
        /// is true, and the GrowthEnabled setter can later replace or drop it.
        /// </summary>
        public ComputeProject(bool bGrowthEnabled = false)
        {
            _cruisedEngine = new ProcessProject(this);
            _grownEngine = bGrowthEnabled ? new ProcessProjectGrown(this) : null;
            _isGrowthEnabled = bGrowthEnabled;
        }

        // MUST BE SET BEFORE USE
        public ShadowSetForData ProjectShadowSet { get; private set; } = null; // for processes
        /// <summary>
        /// Assigned only by RefreshShadowSets from the loaded data set. ReloadRules passes it to
        /// the rules cache.
        /// </summary>
        public ShadowSetForRule ProjectRuleSet { get; private set; } = null; // for rules
        public Dictionary<int, double> StatisticsTables { get; private set; }
        /// <summary>
        /// Stores the given dictionary reference as it is, so later changes the caller makes to
        /// that dictionary are seen here.
        /// </summary>
        public void SetStatisticsTables(Dictionary<int, double> list)
        {
            StatisticsTables = list;
        }


        /// <summary>
        /// Filled by reloadStaticTables from db.Speedy. Both stay null until a project has been
        /// loaded.
        /// </summary>
        public List<IdName> States = null;
        public List<County> Counties = null;

        public List<ClassesStandSource> CurrentSources { get; set; }
        public Dictionary<string, int> StaticSpeciesDictionary { get; set; }
        public List<StaticsSpecy> StaticSpeciesList { get; set; }
        public List<StaticsUnitType> StaticUnits { get; set; }

        /// <summary>
        /// Finds the first static unit with a matching Id and returns its EnumValue. Returns null
        /// when no unit matches. StaticUnits must already be loaded by reloadStaticTables.
        /// </summary>
        public Common.UnitType? GetCommonUnit(int st_unit_id)
        {
            var staticUnit = StaticUnits.FirstOrDefault(x => x.Id == st_unit_id);
            return staticUnit == null ? null : (Common.UnitType?)staticUnit.EnumValue.Value;
        }

        /// <summary>
        /// Shared rules cache: ReloadRules fills it and every species cache reload receives it, so
        /// the species lists reflect the current rule set.
        /// </summary>
        HelperRulesCache _rules = new HelperRulesCache();

        #region SpeciesCachers
        HelperSpeciesCache _SpeciesCache = new HelperSpeciesCache();
        /// <summary>
        /// Resolves against ProjectShadowSet, so RefreshShadowSets must have run first.
        /// </summary>
        public List<ClassesTreeSpecy> GetCurrentProjectSpecies(One8Handler db)
        {
            return _SpeciesCache.GetCurrentProjectSpecies(db, ProjectShadowSet, _rules);
        }
        /// <summary>
        /// Uses the given shadowId instead of the project's shadow set, but still applies the
        /// shared rules.
        /// </summary>
        public List<ClassesTreeSpecy> GetSpeciesTable(One8Handler db, int shadowId)
        {
            return _SpeciesCache.GetSpeciesTable(db, shadowId, _rules);
        }

        // should replace DbAccess.DbHandler variation
        public static Dictionary<string, int> buildLandadexSpeciesMap()
        {
            return HelperSpeciesCache.buildLandadexSpeciesMap();
        }


        /// <summary>
        /// Maps the metrics' species through ProjectShadowSet.
        /// </summary>
        public string LandadexSpeciesId(CoreMetrics mets)
        {
            return _SpeciesCache.LandadexSpeciesId(mets, ProjectShadowSet);
        }
        #endregion SpeciesCachers

        #region SiteIndexCachers
        HelperSiteIndexCache _SiteIndexCache = new HelperSiteIndexCache();
        public List<StandSiteIndex> GetSiteIndicesForStand(int StandId)
        {
            return _SiteIndexCache.GetSiteIndicesForStand(StandId);
        }
        #endregion SiteIndexCachers

        #region SortGradeCachers
        HelperSortGradeCache _SortsAndGradesCache = new HelperSortGradeCache();
        public ClassesLogSort GetLogSort(int spid, string inputcode)
        {
            return _SortsAndGradesCache.GetLogSort(spid, inputcode);
        }
        public ClassesLogGrade GetLogGrade(int spid, string inputcode)
        {
            return _SortsAndGradesCache.GetLogGrade(spid, inputcode);
        }
        public ClassesLogSort GetFallbackLogSort()
        {
            return _SortsAndGradesCache.GetFallbackLogSort();
        }
        public ClassesLogGrade GetFallbackLogGrade()
        {
            return _SortsAndGradesCache.GetFallbackLogGrade();
        }
        #endregion SortGradeCachers

        #region Lookup helper routines (retrieve cache based on name)
        /// <summary>
        /// Uses standId as the key, or 0 when standId is null, and falls back to key 0 when that
        /// key is absent. Example with {0:"A", 12:"B"}: 12 gives "B", 7 gives "A" and null gives
        /// "A". When neither the key nor 0 is present, the indexer throws KeyNotFoundException.
        /// </summary>
        private string getTablename(Dictionary<int, string> d_names, int? standId = null)
        {
            if (!d_names.ContainsKey(standId ?? 0)) return d_names[0];
            return d_names[standId ?? 0];
        }

        /// <summary>
        /// Two-step lookup: stand id to table name, then table name to cache. Stands that map to
        /// the same table name therefore get the same cache object.
        /// </summary>
        private T fromCache<T>(Dictionary<int, string> d_names, Dictionary<string, T> d_cache, int? standId = null)
        {
            var tablename = getTablename(d_names, standId);
            return d_cache[tablename];
        }

        /// <summary>
        /// Valid only after reloadPolePricing has filled both dictionaries.
        /// </summary>
        public HelperPolePricing PoleCache(int? standId = null)
        {
            return fromCache(_poleTablenameCaches, _poleCaches, standId);
        }

        public HelperPilingPricing PilingCache(int? standId = null)
        {
            return fromCache(_pilingTablenameCaches, _pilingCaches, standId);
        }

        /// <summary>
        /// Delegates to the pole cache chosen for the stand, so a stand with its own pricing table
        /// gets its own boundaries.
        /// </summary>
        public PnpMinBaseSpec GetPoleBoundaries(int StaticSpeciesId, Int16 seglen, int? standId = null)
        {
            return PoleCache(standId).GetPoleBoundaries(StaticSpeciesId, seglen);
        }
        public PnpMinBaseSpec GetPilingBoundaries(int StaticSpeciesId, Int16 seglen, int? standId = null)
        {
            return PilingCache(standId).GetPilingBoundaries(StaticSpeciesId, seglen);
        }

        /// <summary>
        /// Keyed by pricing table name, not by stand id. The *TablenameCaches dictionaries supply
        /// the name for each id.
        /// </summary>
        public Dictionary<string, HelperPolePricing> _poleCaches = null;
        public Dictionary<string, HelperPilingPricing> _pilingCaches = null;
        /// <summary>
        /// Project-wide log pricing. The same object is stored under key 0 of _logCaches.
        /// </summary>
        public HelperLogPricing _logCacheProject = null;
        public Dictionary<int, HelperLogPricing> _logCaches = null;
        /// <summary>
        /// Returns the stand's override when one exists, else the project entry at key 0.
        /// _logCaches is null when reloadLogPricing found either shadow id missing.
        /// </summary>
        public HelperLogPricing LogCache(int? standId = null)
        {
            if (!_logCaches.ContainsKey(standId ?? 0))
                return _logCaches[0];
            return _logCaches[standId ?? 0];
        }
        #endregion Lookup helper routines

        #region Reloaders

        /// <summary>
        /// Species reload needs _rules, so ReloadRules should run first, as loadProject does. Site
        /// index and pricing reloads read _dbData.Id. Always returns true.
        /// </summary>
        public bool ResetCaches(One8Handler db, OptionsReport rptOptions = null)
        {
            _SpeciesCache.Reload(db, ProjectShadowSet, _rules);
            _SortsAndGradesCache.Load(db, ProjectShadowSet);
            _SiteIndexCache.Reload(db, _dbData.Id);
            reloadPolePricing(db, rptOptions);
            reloadPilingPricing(db, rptOptions);
            reloadLogPricing(db);
            reloadOccasionalClasses(db);
            return true;
        }

        /// <summary>
        /// Both sets become null when no data set is stored. Always returns true.
        /// </summary>
        public bool RefreshShadowSets(One8Handler db)
        {
            ProjectShadowSet = _dbData?.ShadowSetForData;
            ProjectRuleSet = _dbData?.ShadowSetForRule;
            return true;
        }
        /// <summary>
        /// When the rules reload fails, returns false and leaves the species cache as it was.
        /// Otherwise reloads species against the new rules.
        /// </summary>
        public bool ReloadRules(One8Handler db)
        {
            if (!_rules.Reload(db, ProjectRuleSet))
                return false;
            _SpeciesCache.Reload(db, ProjectShadowSet, _rules);
            return true;
        }

        /// <summary>
        /// Map a stand id (0 for the project) to its pole or piling pricing table name. Rebuilt on
        /// each pricing reload.
        /// </summary>
        public Dictionary<int, string> _poleTablenameCaches = null;
        public Dictionary<int, string> _pilingTablenameCaches = null;
        private void reloadStaticTables(One8Handler db)
        {
            // Groups static species by abbreviation and keeps the smallest Id of each group, so
            // duplicate abbreviations collapse into one entry. Example: rows "DF" with ids 5 and 9
            // give "DF" → 5.
            StaticSpeciesDictionary = db.StaticSpecies.ReadAll()
                .GroupBy(x => x.SpcsAbrv)
                .Select(y => new KeyLowestId<string, int>(y.Key, y.Min(i => i.Id)))
                .ToDictionary(tkey => tkey.Key, tval => tval.Id);

            _SpeciesCache.ReloadLandadexSpeciesMap();

            StaticUnits = db.UnitTypes.ReadAll().ToList();
            States = loadStates(db);
            Counties = loadCounties(db);
        }

        // may be moved to help avoid issues of updating after data entry
        private List<IdName> loadStates(One8Handler db)
        {
            return db.Speedy.States.Read() ;
        }

        // may be moved to help avoid issues of updating after data entry
        private List<County> loadCounties(One8Handler db)
        {
            return db.Speedy.Counties.Read();
        }

        /// <summary>
        /// Clears CurrentSources first, so it stays null when the shadow set has no stand source
        /// shadow. ProjectShadowSet is read without a null check and must be set.
        /// </summary>
        private void reloadOccasionalClasses(One8Handler db)
        {
            CurrentSources = null;
            var id = ProjectShadowSet.ClassesStandSourceShadowId;
            if(id.HasValue)
                CurrentSources = db.StandSource.ShadowRead(id.Value).ToList();
        }

        private void reloadLogPricing(One8Handler db)
        {
            // Log pricing needs both the pricing shadow and the log length shadow. If either is
            // missing, _logCaches is left null.
            _logCaches = null;
            _logCacheProject = null;
            var pricingShadowId = ProjectShadowSet?.ClassesLogPricingShadowId;
            if (pricingShadowId == null) return;
            var logShadowId = ProjectShadowSet?.ClassesLogLengthShadowId;
            if (logShadowId == null) return;

            // Key 0 holds the project pricing; each stand override gets its own entry keyed by
            // stand id and built from its pricing shadow number.
            _logCaches = new Dictionary<int, HelperLogPricing>();
            _logCacheProject = new HelperLogPricing((int)pricingShadowId);
            _logCaches[0] = _logCacheProject;

            var overrides = db.LogPriceSpecs.GetPricingStandOverrides(_dbData.Id);
            foreach (var oride in overrides)
            {
                _logCaches[oride.Id] = new HelperLogPricing(oride.Number);
            }
            // The project pair (0, pricingShadowId) is appended after the override entries exist,
            // so the next loop prepares species for the project and for every override in one
            // pass.
            overrides.Add(new IdNumber(0, (int)pricingShadowId));
            foreach (var oride in overrides)
            {
                // Loads the static species ids priced under that shadow number and prepares each
                // one with the log length shadow. A null or empty species list leaves that entry
                // unprepared.
                var curSpecies = db.LogPriceSpecs.LoadStaticSpids(oride.Number);
                if (curSpecies != null && curSpecies.Count > 0)
                    foreach (var spid in curSpecies)
                    {
                        _logCaches[oride.Id].Prepare(db, spid, logShadowId);
                    }
            }
        }


        /// <summary>
        /// Units default to Mbf when no report options are given. Each override maps its id to a
        /// table name, and the first id seen for a name builds that name's cache; later ids with
        /// the same name reuse it. Example: (0,"T1"), (12,"T1"), (15,"T2") build two caches, and
        /// stand 12 shares T1, which was built with the project shadow set.
        /// </summary>
        private void reloadPolePricing(One8Handler db, OptionsReport rptOptions = null)
        {
            _poleTablenameCaches = new Dictionary<int, string>();
            _poleCaches = new Dictionary<string, HelperPolePricing>();
            var units = rptOptions?.Pole_Units ?? UnitType.Mbf;
            var overrides = db.PolePrices.GetPricingTablenames(_dbData.Id);
            var dataShadows = db.DataShadows.GetShadowSetForData(_dbData.Id); // get all shadow sets for the dataset, including for any plot overrides
            foreach (var oride in overrides)
            {
                _poleTablenameCaches[oride.Id] = oride.Name; // create mapping from plot id to table name
                if (_poleCaches.ContainsKey(oride.Name)) continue; // table (with possibly different plot overrides) already cached
                var cache = new HelperPolePricing(units); // cache per unique table name, with stand/plot id being added dynamically
                _poleCaches[oride.Name] = cache; // cache it with the name
                // Id 0 uses the project shadow set. Any other id uses the data shadow whose
                // DataStandMainId matches, or null when none matches.
                var shadows = oride.Id == 0 ? ProjectShadowSet : dataShadows.FirstOrDefault(x => x.DataStandMainId == oride.Id);
                cache.init(db, ProjectShadowSet, shadows); // fill the cache 
            }
        }

        /// <summary>
        /// Same pattern as reloadPolePricing, using Piling_Units and the piling table names.
        /// </summary>
        private void reloadPilingPricing(One8Handler db, OptionsReport rptOptions = null)
        {
            _pilingTablenameCaches = new Dictionary<int, string>();
            _pilingCaches = new Dictionary<string, HelperPilingPricing>();
            var units = rptOptions?.Piling_Units ?? UnitType.Mbf;
            var overrides = db.PilingPrices.GetPricingTablenames(_dbData.Id);
            var dataShadows = db.DataShadows.GetShadowSetForData(_dbData.Id);
            foreach (var oride in overrides)
            {
                _pilingTablenameCaches[oride.Id] = oride.Name;
                if (_pilingCaches.ContainsKey(oride.Name)) continue;
                var cache = new HelperPilingPricing(units);
                _pilingCaches[oride.Name] = cache;
                var shadows = oride.Id == 0 ? ProjectShadowSet : dataShadows.FirstOrDefault(x => x.DataStandMainId == oride.Id);
                cache.init(db, ProjectShadowSet, shadows);
            }
        }
        #endregion Reloaders

        #region Data Prep

        // reload a update-able 'clientside' copy with latest from database
        private DataProjectMain reloadDataProjectMain(One8Handler db, Int32 id)
        {
            // Throws ApplicationException when no row exists, so SetProject by id never goes on
            // with a null project.
            var ent = db.DataProjects.ComputeLoad(id);
            if (ent == null) throw new ApplicationException("Could not find Underlying data set with given Id: " + id);
            return ent;
        }

        /// <summary>
        /// Both engines raw-load the whole data set by its Id. The grown engine is skipped while
        /// growth is disabled.
        /// </summary>
        private void reloadEngines(One8Handler db)
        {
            _cruisedEngine.RawLoadAll(db, _dbData.Id);
            _grownEngine?.RawLoadAll(db, _dbData.Id);
        }
        private void resetComputes()
        {
            _cruisedEngine.Reset();
            _grownEngine?.Reset();
        }

        private void resetComputes(int id)
        {
            _cruisedEngine.ResetComputes(id);
            _grownEngine?.ResetComputes(id);
        }

        /// <summary>
        /// A single StandId takes precedence and StandIds is then ignored. Otherwise the list goes
        /// to both engines as an array, or as null when StandIds is null.
        /// </summary>
        private void reloadData(One8Handler db, List<Int32> StandIds, int? StandId = null)
        {
            if (StandId != null)
            {
                _cruisedEngine.ReloadStandData(db, (int)StandId);
                _grownEngine?.ReloadStandData(db, (int)StandId);
                return;
            }

            _cruisedEngine.ReloadStandData(db, StandIds?.ToArray());
            _grownEngine?.ReloadStandData(db, StandIds?.ToArray());
        }

        /// <summary>
        /// Re-reads which stands are grown. Does nothing while there is no grown engine.
        /// </summary>
        public void ResetGrowth(One8Handler db)
        {
            _grownEngine?.RawLoadCheckIsGrownForProject(db, _dbData.Id);
        }


        /// <summary>
        /// Refreshes through the cruised engine only.
        /// </summary>
        public (DataStandMain stand_edited, List<StandKeyboardInput> kbinput_edited) RefreshStandData(One8Handler db, int StandId)
        {
            return _cruisedEngine.RefreshStandData(db, StandId);
        }
        #endregion Data Prep

        #region Project Setting

        // reload all data for a new project to be computed
        public void SetProject(One8Handler one8, int id, OptionsReport rptOptions)
        {
            // struct dataset
            var ent = reloadDataProjectMain(one8, id);
            SetProject(one8, ent, rptOptions);
        }
        /// <summary>
        /// SetDbData must run before loadProject, because every reload reads _dbData.
        /// </summary>
        public void SetProject(One8Handler one8, DataProjectMain project, OptionsReport rptOptions)
        {
            SetDbData(project);
            loadProject(one8, rptOptions);
        }

        /// <summary>
        /// Clears the computed results of both engines. Loaded data and caches are kept.
        /// </summary>
        public void ReleaseProject()
        {
            resetComputes();
        }
        #endregion Project Setting

        #region Compute

        /// <summary>
        /// bReload defaults to true, so this stand's data is reloaded before the cruised engine
        /// computes it.
        /// </summary>
        public ComputeStand TestComputeCruisedStand(DbHandler dbh, OptionsCompute options, int id)
        {
            return computeStand(_cruisedEngine, dbh, options, id);
        }

        /// <summary>
        /// Reloads the listed stands, then computes them on the cruised engine and reports progress
        /// through messenger.
        /// </summary>
        public async Task<bool> TestComputeCruisedStandsAsync(DbHandler dbh, OptionsCompute options, IProgress<Int32> messenger, List<Int32> standIds)
        {
            reloadData(dbh._One8Handler, standIds);
            return await _cruisedEngine.ComputeStandsAsync(dbh, options, messenger, standIds);
        }

        public async Task<bool> ReComputeCruisedStandsAsync(DbHandler dbh, OptionsCompute options, List<Int32> standIds)
        {
            reloadData(dbh._One8Handler, standIds); // load just the stands in the attached folder; 
            return await _cruisedEngine.ComputeStandsAsync(dbh, options, null, standIds);
        }


        /// <summary>
        /// Stands in DbGrownStandIds go to the grown engine and the rest to the cruised engine. The
        /// grown result is returned only when every stand was grown; otherwise the cruised result
        /// is returned. Example: ids [1,2,3] with grown {2,9} computes [2] grown and [1,3] cruised.
        /// With growth enabled, an empty list returns false.
        /// </summary>
        public async Task<bool> ComputeMixedStandsAsync(DbHandler dbh, OptionsCompute options, IProgress<Int32> messenger, List<Int32> standIds, bool bReloadData = false)
        {
            if (bReloadData)
                reloadData(dbh._One8Handler, standIds);
            if (!GrowthEnabled)
                return await _cruisedEngine.ComputeStandsAsync(dbh, options, messenger, standIds);
            var etxra = standIds.Intersect(_grownEngine?.DbGrownStandIds);
            var g_count = etxra.Count();
            var isGrownOk = g_count > 0 ? await _grownEngine?.ComputeStandsAsync(dbh, options, messenger, etxra.ToList()) : false;
            if (g_count == standIds.Count) return isGrownOk;
            var rest = standIds.Where(x => !(_grownEngine?.DbGrownStandIds.Contains(x) ?? false)).ToList();
            return await _cruisedEngine.ComputeStandsAsync(dbh, options, messenger, rest);
        }

        /// <summary>
        /// Synchronous form of ComputeMixedStandsAsync that computes without reloading stand data.
        /// An empty grown subset still passes through computeStands, which returns true for an
        /// empty list.
        /// </summary>
        public bool ComputeMixedStands(DbHandler dbh, OptionsCompute options, List<Int32> standIds)
        {
            if (!GrowthEnabled)
                return computeStands(_cruisedEngine, dbh, options, standIds);
            var etxra = standIds.Intersect(_grownEngine?.DbGrownStandIds).ToList();
            var isGrownOk = computeStands(_grownEngine, dbh, options, etxra);
            if (etxra.Count == standIds.Count) return isGrownOk;
            var rest = standIds.Except(etxra).ToList();
            return computeStands(_cruisedEngine, dbh, options, rest);
        }

        /// <summary>
        /// Stops at the first stand whose compute returns null and leaves the remaining stands
        /// uncomputed. Returns false for a null engine.
        /// </summary>
        private bool computeStands(ProcessProject engine, DbHandler dbh, OptionsCompute options, List<Int32> standIds)
        {
            if (engine == null) return false;
            foreach(var id in standIds)
            {
                if (computeStand(engine, dbh, options, id, false) == null)
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Returns null for a null engine. When bReload is set, reloads only this stand before
        /// computing it.
        /// </summary>
        private ComputeStand computeStand(ProcessProject engine, DbHandler dbh, OptionsCompute options, int id, bool bReload = true)
        {
            if (engine == null) return null;
            if (bReload)
                reloadData(dbh._One8Handler, null, id);
            return engine.ComputeStand(dbh, options, id);
        }

        /// <summary>
        /// Clears every computed result before the full raw reload, so no result is kept from the
        /// old data.
        /// </summary>
        public bool ReloadRawData(One8Handler db)
        {
            resetComputes();
            reloadEngines(db);
            return true;
        }
        public bool ReloadRawData(One8Handler db, int StandId)
        {
            var targetId = StandId;
            resetComputes(targetId);
            reloadData(db, null, targetId);
            return true;
        }
        /// <summary>
        /// Resets each stand's results one by one, then reloads all the listed stands in a single
        /// call.
        /// </summary>
        public bool ReloadRawData(One8Handler db, List<int> ids)
        {
            foreach (var id in ids)
                resetComputes(id);
            reloadData(db, ids);
            return true;
        }

        /// <summary>
        /// Returns at once when cruise results are done and growth results are done or not needed.
        /// Otherwise computes the grown engine first, then the cruised one, and returns false as
        /// soon as an engine's own wait fails. The final value comes from AllComputed.
        /// </summary>
        public async Task<bool> WaitTillComputed(DbHandler dbh, OptionsCompute options)
        {
            if (AllCruiseComputed && (AllGrowthComputed || !GrowthEnabled)) return true;
            if (GrowthEnabled && !AllGrowthComputed)
            {
                if (!_grownEngine.WaitTillComputed()) return false;
                await _grownEngine.ComputeAll(dbh, options);
            }
            if (!AllCruiseComputed)
            {
                if (!_cruisedEngine.WaitTillComputed())
                  return false;
                await _cruisedEngine.ComputeAll(dbh, options);
            }
            return AllComputed;
        }


        #endregion Compute

        #region Get ClassesWith results

        ProcessProject _cruisedEngine = null;
        ProcessProjectGrown _grownEngine = null;

        bool _isGrowthEnabled = false;
      /// <summary>
      /// Setting true always creates a fresh grown engine, which drops earlier grown results;
      /// setting false discards the engine.
      /// </summary>
      public bool GrowthEnabled 
        {
            get { return _isGrowthEnabled; }
            set { _isGrowthEnabled = value; _grownEngine = value ? new ProcessProjectGrown(this) : null; }
        }
        /// <summary>
        /// False when there is no grown engine, because the lifted comparison with null yields
        /// false.
        /// </summary>
        public bool AnyGrowth => (_grownEngine?.DbGrownStandIds.Count > 0);
        public List<Int32> GetGrownStandIds() { return _grownEngine?.DbGrownStandIds; }
        public bool IsGrown(Int32 StandId) { return _grownEngine?.DbGrownStandIds.Contains(StandId)??false; }

        /// <summary>
        /// Reads AllSharedComputed, which is a different engine flag from the AllComputed used by
        /// AllCruiseComputed.
        /// </summary>
        public bool AllComputed => _cruisedEngine.AllSharedComputed;
        public bool AllCruiseComputed => _cruisedEngine.AllComputed;
        /// <summary>
        /// False when growth is disabled.
        /// </summary>
        public bool AllGrowthComputed => _grownEngine?.AllComputed ?? false;

        public List<ComputeStand> TestGetCruiseComputedStands()
        {
            return _cruisedEngine.Results.Values.ToList();
        }

        /// <summary>
        /// Returns only an existing result and never starts a compute.
        /// </summary>
        public ComputeStand GetWhenComputed(Int32 id)
        {
            return _cruisedEngine.GetIfComputed(id);
        }
        public ComputeStand GetWhenGrown(Int32 id)
        {
            return _grownEngine?.GetIfComputed(id);
        }

        /// <summary>
        /// Computes on demand, after reloading this stand, when no result exists yet.
        /// </summary>
        public ComputeStand GetComputed(DbHandler dbh, OptionsCompute options, Int32 id)
        {
          return _cruisedEngine.GetIfComputed(id) ??
               computeStand(_cruisedEngine, dbh, options, id);
        }



        /// <summary>
        /// Returns null when growth is disabled or the stand is not grown. Otherwise computes on
        /// the grown engine if needed and casts the result to ComputeStandGrown.
        /// </summary>
        public ComputeStandGrown GetGrown(DbHandler dbh, OptionsCompute options, Int32 id)
        {
            if (!GrowthEnabled) return null;
            if (!IsGrown(id)) return null;
            return (ComputeStandGrown)(_grownEngine?.GetIfComputed(id) ??
                computeStand(_grownEngine, dbh, options, id));
        }

        public void ResetGrown(List<Int32> StandIds)
        {
            // Does nothing while growth is disabled. Otherwise clears the grown results of each
            // listed stand.
            if (!GrowthEnabled) return;
            foreach (var id in StandIds)
                _grownEngine.ResetComputes(id);
        }


        #endregion Get ClassesWith results


        #region method not rearranged


        // load the project
        private void loadProject(One8Handler db, OptionsReport rptOptions)
        {
            // Order matters: shadow sets must be copied before rules load, rules before the
            // species cache, and static tables before the caches. ReloadRules reloads species
            // once, and ResetCaches reloads them again.
            reloadEngines(db);
            RefreshShadowSets(db);
            ReloadRules(db);
            reloadStaticTables(db);
            ResetCaches(db, rptOptions);
        }

        #endregion method not rearranged



        public List<string> GetEmptyPlotsForProject(One8Handler db)
        {
            return db.DataProjects.GetEmptyPlots(_dbData.Id);
        }

        #region BaseProcess abstracts
        // do not NEED the queriers...
        protected override bool readProperties(One8Handler one8)
        {
            // Returns true without doing any work. Project-level loading and computing happen in
            // the engines and caches.
            return true;
        }

        protected override bool parseProperties(One8Handler one8)
        {
            return true;
        }

        protected override bool computeResults(One8Handler one8)
        {
            return true;
        }

        public override IEnumerable<object> GetDetails()
        {
            // A single ("Id", id) pair whose value is null when no data set is stored.
            return new List<Tuple<string, string>> { new Tuple<string, string>("Id", _dbData?.Id.ToString()) };
        }
        #endregion BaseProcess abstracts
    }

    // key and lowest id of a group
    internal class KeyLowestId<K, V>
    {
        /// <summary>
        /// Carries a group key and its smallest id while reloadStaticTables builds
        /// StaticSpeciesDictionary.
        /// </summary>
        public K Key; public V Id;
        public KeyLowestId(K Key, V Id) { this.Key = Key; this.Id = Id; }
    }
}
