/*
 * Gives the rest of the program one entry point to a SuperAceDb context. The constructor hands the
 * context to HandlerBase and then builds one repository object per table or table group, each
 * bound to this handler and exposed as a read-only property. Beside the repositories sit read
 * helpers that return untracked Entity Framework queries filtered by folder or shadow, plus two
 * methods that pull current database values back into entities. The queries all go through the
 * inherited _context, and Speedy holds a separately created SpeedReader that this class never
 * creates itself.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.Data.Entity;
using System.Data.SqlClient;
using System.Linq;
using System.Linq.Expressions;
using Db_Two2;

namespace ObneBex
{
    public class One8Handler : HandlerBase
    {
        /// <summary>
        /// Typed view of the inherited _context; because of the as-cast it yields null instead of
        /// throwing if _context holds some other context type.
        /// </summary>
        public SuperAceDb Context => _context as SuperAceDb;
        /// <summary>
        /// Never assigned in this class, so it stays null until a caller sets it.
        /// </summary>
        public SpeedReader Speedy { get; set; }

        #region Repositories
        #region Project
        /// <summary>
        /// Each repository property gets its value once, in the constructor, and the private
        /// setters keep outside code from replacing it. Most tables use the generic
        /// Repository&lt;T&gt;, while some use dedicated repository types such as SegmentsRepo.
        /// </summary>
        public IRepository<CompanyMain> Companies { get; private set; }
        public IRepository<CompanyFolder> Folders { get; private set; }
        public IRepository<Db_Two2.Version> Versions { get; private set; }
        public ShadowRepo Shadows { get; private set; }
        public IRepository<SupplementaryTitle> SuppleTitles { get; private set; }
        public SsgGroupRepo SortGradeSpeciesGroups { get; private set; }
        public IRepository<GroupSpeciesASubO> ASubOSpeciesGroups { get; private set; }
        public IRepository<GroupSpeciesBarkFactor> BarkFactorSpeciesGroups { get; private set; }
        public IRepository<GroupSpeciesFormFactor> FormFactorSpeciesGroups { get; private set; }
        public IRepository<GroupSpeciesYield> YieldSpeciesGroups { get; private set; }
        public IRepository<StaticsCostType> CostTypes { get; private set; }
        public IRepository<StaticsUnitType> UnitTypes { get; private set; }
        public IRepository<StaticsLineItem> LineItems { get; private set; }
        public IRepository<StaticsSpecy> StaticSpecies { get; private set; }
        public IRepository<StaticsCostCombine> CostCombines { get; private set; }
        public DataShadowSetRepo DataShadows { get; private set; }
        public IRepository<ShadowSetForRule> RuleShadows { get; private set; }
        public IRepository<ShadowSetForSupple> SuppleShadows { get; private set; }
        public SuppleRepo SuppleData { get; private set; }
        public SpeciesComboRepo SpeciesCombos { get; private set; }
        public PoleUnitPriceRepo PoleUnitPrices { get; private set; }
        public PilingDimRepo PilingDims { get; private set; }
        public IRepository<ClassesAdjustment> Adjustments { get; private set; }
        public IRepository<ClassesYardingSystem> YardingSystems { get; private set; }
        public IRepository<ClassesHaulingCost> HaulingCosts { get; private set; }
        public IRepository<ClassesLogDia> LogDiams { get; private set; }
        public IRepository<ClassesLogLength> LogLengths { get; private set; }
        public IRepository<ClassesLogGrade> LogGrades { get; private set; }
        public IRepository<ClassesLogSort> LogSorts { get; private set; }
        public IRepository<ClassesPilingGrade> PilingGrades { get; private set; }
        public IRepository<ClassesPilingLength> PilingLengths { get; private set; }
        public IRepository<ClassesPoleGrade> PoleGrades { get; private set; }
        public IRepository<ClassesPoleLength> PoleLengths { get; private set; }
        public IRepository<ClassesReforestGrade> ReforestGrades { get; private set; }
        public IRepository<ClassesStandDia> StandDiams { get; private set; }
        public IRepository<ClassesStandSource> StandSource { get; private set; }
        public IRepository<ClassesTreeSource> TreeSource { get; private set; }
        public IRepository<ClassesTreeStatu> TreeStatus { get; private set; }
        public CruiserGroupsRepo CruiserGroups { get; private set; }
        public IRepository<RulesBoardFoot> BoardFootRules { get; private set; }
        public IRepository<RulesCubicFoot> CubicFootRules { get; private set; }
        public IRepository<RulesPrioritySelector> PriorityRules { get; private set; }
        public IRepository<MapSpeciesCombo> SpeciesComboMaps { get; private set; }
        public UsersRepo Users { get; private set; }
        public IRepository<RulesASubO> ASubO { get; private set; }
        public IRepository<RulesBarkFactor> BarkFactor { get; private set; }
        public IRepository<RulesFormFactor> FormFactor { get; private set; }
        public YieldRepo Yield { get; private set; }
        public PoleDiaRepo PoleDiams { get; private set; }
        public PoleTopRepo PoleTops { get; private set; }
        public PolePriceRepo PolePrices { get; private set; }
        public PilingPriceRepo PilingPrices { get; private set; }
        public ProjectsRepo DataProjects { get; private set; }
        public SectionRepo Sections { get; private set; }
        public SpeciesRepo Species { get; private set; }
        public IRepository<MapCruiserGroup> CruiserGroupMaps { get; private set; }
        public IRepository<MapSpeciesSortGradeGroup> SortGradeGroupMaps { get; private set; }
        public IRepository<RulesNormality> NormalityRules { get; private set; }
        #endregion Project

        #region Output
        // None
        #endregion Output

        #region Scratch
        // None
        #endregion Scratch

        #region canbe
        public StandsRepo Stands { get; private set; }
        public PlotFactorsRepo PlotFactors { get; private set; }
        public AgesRepo Ages { get; private set; }
        public PlotsRepo Plots { get; private set; }
        public IRepository<DataStandSiteIndex> SiteIndexes { get; private set; }
        public IRepository<DataStandMetric> StandMetrics { get; private set; }
        public TreesRepo Trees { get; private set; }
        public SegmentsRepo Segments { get; private set; }
        public AtmRepo ATMs { get; private set; }
        public LogPriceRulesRepo LogPriceSpecs { get; private set; }
        public PilingPriceRulesRepo PilingPriceSpecs { get; private set; }
        public PolePriceRulesRepo PolePriceSpecs { get; private set; }
        public IRepository<ClassesCost> Costs { get; private set; }
        public IRepository<MapStandSpeciesSiteIndex> SiteIndexMap { get; private set; }
        public IRepository<DataTreeDbhMetric> TreeDbhMetrics { get; private set; }
        public IRepository<PricesLog> LogPrices { get; private set; }
        public IRepository<DataStandHaulingCost> StandHaulings { get; private set; }
        #endregion
        #endregion
        /// <summary>
        /// The base constructor runs first with the database selector and the context, then the
        /// repositories are created top to bottom. While one repository's constructor runs,
        /// properties assigned further down are still null, so a repository must not reach a
        /// sibling through the handler during construction. The declaration regions and these
        /// construction regions do not line up; Stands, for instance, is declared under canbe but
        /// created in the second Project block. A new repository needs both a property and an
        /// assignment here, or the property stays null.
        /// </summary>
        public One8Handler(SuperAceDb context)
            : base(Common.WhichDb.SuperAce22, context)
        {
            #region Construct Repositories
            #region Project
            Companies = new Repository<CompanyMain>(this);
            Folders = new Repository<CompanyFolder>(this);
            Versions = new Repository<Db_Two2.Version>(this);
            Shadows = new ShadowRepo(this);
            SuppleTitles = new Repository<SupplementaryTitle>(this);
            SortGradeSpeciesGroups = new SsgGroupRepo(this);
            ASubOSpeciesGroups = new Repository<GroupSpeciesASubO>(this);
            BarkFactorSpeciesGroups = new Repository<GroupSpeciesBarkFactor>(this);
            FormFactorSpeciesGroups = new Repository<GroupSpeciesFormFactor>(this);
            YieldSpeciesGroups = new Repository<GroupSpeciesYield>(this);
            #endregion Project

            #region Static
            CostTypes = new Repository<StaticsCostType>(this);
            UnitTypes = new Repository<StaticsUnitType>(this);
            CostCombines = new Repository<StaticsCostCombine>(this);
            LineItems = new Repository<StaticsLineItem>(this);
            StaticSpecies = new Repository<StaticsSpecy>(this);
            #endregion
            #region Project level
            PoleUnitPrices = new PoleUnitPriceRepo(this);
            SuppleData = new SuppleRepo(this);
            SpeciesCombos = new SpeciesComboRepo(this);
            #endregion

            #region Classes
            Adjustments = new Repository<ClassesAdjustment>(this);
            YardingSystems = new Repository<ClassesYardingSystem>(this);
            HaulingCosts = new Repository<ClassesHaulingCost>(this);
            LogDiams = new Repository<ClassesLogDia>(this);
            LogLengths = new Repository<ClassesLogLength>(this);
            PilingGrades = new Repository<ClassesPilingGrade>(this);
            PilingLengths = new Repository<ClassesPilingLength>(this);
            PoleGrades = new Repository<ClassesPoleGrade>(this);
            PoleLengths = new Repository<ClassesPoleLength>(this);
            ReforestGrades = new Repository<ClassesReforestGrade>(this);
            StandDiams = new Repository<ClassesStandDia>(this);
            StandSource = new Repository<ClassesStandSource>(this);
            TreeSource = new Repository<ClassesTreeSource>(this);
            TreeStatus = new Repository<ClassesTreeStatu>(this);
            #endregion

            #region Rules level
            CruiserGroups = new CruiserGroupsRepo(this);
            BoardFootRules = new Repository<RulesBoardFoot>(this);
            CubicFootRules = new Repository<RulesCubicFoot>(this);
            PriorityRules = new Repository<RulesPrioritySelector>(this);
            PilingDims = new PilingDimRepo(this);
            DataShadows = new DataShadowSetRepo(this);
            RuleShadows = new Repository<ShadowSetForRule>(this);
            SuppleShadows = new Repository<ShadowSetForSupple>(this);
            #endregion

            #region Users
            Users = new UsersRepo(this);
            #endregion

            #region RuleSet tables
            ASubO = new Repository<RulesASubO>(this);
            BarkFactor = new Repository<RulesBarkFactor>(this);
            FormFactor = new Repository<RulesFormFactor>(this);
            LogGrades = new Repository<ClassesLogGrade>(this);
            LogSorts = new Repository<ClassesLogSort>(this);
            Yield = new YieldRepo(this);
            #endregion

            #region Project
            SpeciesComboMaps = new Repository<MapSpeciesCombo>(this);
            Sections = new SectionRepo(this);
            DataProjects = new ProjectsRepo(this);
            Species = new SpeciesRepo(this);
            CruiserGroupMaps = new Repository<MapCruiserGroup>(this);
            SortGradeGroupMaps = new Repository<MapSpeciesSortGradeGroup>(this);
            Stands = new StandsRepo(this);
            PoleDiams = new PoleDiaRepo(this);
            PoleTops = new PoleTopRepo(this);
            PolePrices = new PolePriceRepo(this);
            Plots = new PlotsRepo(this);
            Ages = new AgesRepo(this);
            PlotFactors = new PlotFactorsRepo(this);
            SiteIndexes = new Repository<DataStandSiteIndex>(this);
            StandMetrics = new Repository<DataStandMetric>(this);
            NormalityRules = new Repository<RulesNormality>(this);
            Trees = new TreesRepo(this);
            Segments = new SegmentsRepo(this);
            ATMs = new AtmRepo(this);
            LogPriceSpecs = new LogPriceRulesRepo(this);
            Costs = new Repository<ClassesCost>(this);
            PilingPriceSpecs = new PilingPriceRulesRepo(this);
            PolePriceSpecs = new PolePriceRulesRepo(this);
            LogPrices = new Repository<PricesLog>(this);
            PilingPrices = new PilingPriceRepo(this);
            SiteIndexMap = new Repository<MapStandSpeciesSiteIndex>(this);
            TreeDbhMetrics = new Repository<DataTreeDbhMetric>(this);
            StandHaulings = new Repository<DataStandHaulingCost>(this);
            #endregion

            #endregion
        }

        /// <summary>
        /// Re-reads the entity's values from the database, overwriting unsaved changes held in
        /// memory. Objects the context is not tracking are skipped rather than reloaded.
        /// </summary>
        public void RefreshEntity(object entity)
        {
            if (_context.Entry(entity).State != EntityState.Detached)
            {
                _context.Entry(entity).Reload();
            }
        }

        /// <summary>
        /// The name must match a single-valued reference navigation on the entity's type. Unlike
        /// the one-argument overload, this one checks no tracking state first.
        /// </summary>
        public void RefreshEntity(object entity, string navProperty)
        {
            _context.Entry(entity).Reference(navProperty).Load();
        }

        /// <summary>
        /// Each call replaces any earlier RepoList with the list built from this handler.
        /// </summary>
        public void BuildRepoCache()
        {
            RepoList = buildListOfAllRepos<One8Handler>(this);
        }

        /// <summary>
        /// Untracked query over the whole set of T that runs only when enumerated. The context does
        /// not watch the entities it returns, so edits to them are not saved unless they are
        /// attached again.
        /// </summary>
        public IQueryable<T> ReadAll<T>()
            where T : class
            => _context.Set<T>().AsNoTracking();

        /// <summary>
        /// A null folderId gives null, not an empty query, so callers must check before composing
        /// further. Otherwise only rows whose CompanyFolderId equals the id remain; for example, 5
        /// keeps the rows of folder 5.
        /// </summary>
        public IQueryable<TFoldered> ReadFoldered<TFoldered>(int? folderId)
            where TFoldered : class, IFolder
        {
            if (folderId == null)
                return null;
            return _context.Set<TFoldered>().AsNoTracking().Where(x
                => x.CompanyFolderId == folderId);
        }

        // Distinct shadow names of the rows whose shadow belongs to the given folder.
        public IQueryable<string> ReadShadowTableNamesForClass<TShadowed>(int? folderId)
            where TShadowed : class, IShadow
        {
            // As in the other readers, null in gives null out.
            if (folderId == null)
                return null;

            // The filter follows the Shadow navigation inside the expression, so it is translated
            // into a join in SQL and needs no Include.
            var x = _context.Set<TShadowed>().AsNoTracking().Where(z
                => z.Shadow.CompanyFolderId == folderId);
            // Distinct runs in the database, so two shadows in the folder with the same Name give
            // that name once.
            return x.Select(y => y.Shadow.Name).Distinct();
        }

        /// <summary>
        /// Untracked rows attached to one shadow, or null when no shadow id is given.
        /// </summary>
        public IQueryable<TShadowed> ReadShadowed<TShadowed>(int? shadowId)
            where TShadowed : class, IShadow
        {
            if (shadowId == null)
                return null;
            return _context.Set<TShadowed>().AsNoTracking().Where(x
                => x.ShadowId == shadowId);
        }

        public IQueryable<TShadowed> ReadShadowed<TShadowed>(List<int> shadowIds)
            where TShadowed : class, IShadow
        {
            // An empty list gives null rather than an empty query. A null list is not checked and
            // throws at Count.
            if (shadowIds.Count <= 0)
                return null;
            // Contains on the captured list is translated into an SQL IN test; for example, ids 3
            // and 7 keep the rows whose ShadowId is 3 or 7.
            return _context.Set<TShadowed>().AsNoTracking().Where(x
                => shadowIds.Contains(x.ShadowId));
        }
    }
}
