/*
 * Defines the Entity Framework 6 context that opens the database and exposes one DbSet for each
 * mapped table, from company and user rows through classes, rules and prices to the stand, plot
 * and tree data. A caller either passes a connection string or relies on the one named SuperAceDb
 * in the application configuration. The model is expected to come from mapping metadata carried
 * with that connection, not from conventions over these classes, which is why OnModelCreating
 * refuses to run. Queries, inserts and saves go through the DbSet properties and the inherited
 * SaveChanges.
 */
namespace Db_Two2
{
    using System;
    using System.Data.Entity;
    using System.Data.Entity.Infrastructure;
    
    public class SuperAceDb : DbContext
    {
        /// <summary>
        /// Hands the string straight to DbContext, which accepts either a full connection string or
        /// the name=Key form that looks up a named entry in configuration.
        /// </summary>
        public SuperAceDb(string connectionString)
            : base(connectionString)
        {
        }
        /// <summary>
        /// Uses the name= form, so the SuperAceDb entry must exist in the application
        /// configuration; Entity Framework throws when a name= lookup finds no entry.
        /// </summary>
        public SuperAceDb()
            : base("name=SuperAceDb")
        {
        }
    
        /// <summary>
        /// Entity Framework calls this only when it builds the model by Code First conventions, as
        /// with a plain connection string that carries no model metadata. Throwing here stops that
        /// path, so the context never runs against a model inferred from these classes instead of
        /// the mapped one.
        /// </summary>
        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            throw new UnintentionalCodeFirstException();
        }
    
        /// <summary>
        /// DbContext fills in each public DbSet property that has a setter when the context is
        /// constructed, so these are not null on a new context. They are virtual, so a derived type
        /// can override them.
        /// </summary>
        public virtual DbSet<CompanyFolder> CompanyFolders { get; set; }
        public virtual DbSet<CompanyMain> CompanyMains { get; set; }
        public virtual DbSet<CompanyUser> CompanyUsers { get; set; }
        public virtual DbSet<DataProjectMain> DataProjectMains { get; set; }
        public virtual DbSet<GroupCruiser> GroupCruisers { get; set; }
        public virtual DbSet<GroupSpeciesSortGrade> GroupSpeciesSortGrades { get; set; }
        public virtual DbSet<GroupSpeciesASubO> GroupSpeciesASubOes { get; set; }
        public virtual DbSet<GroupSpeciesFormFactor> GroupSpeciesFormFactors { get; set; }
        public virtual DbSet<Shadow> Shadows { get; set; }
        public virtual DbSet<ShadowSetForData> ShadowSetForDatas { get; set; }
        public virtual DbSet<ShadowSetForRule> ShadowSetForRules { get; set; }
        public virtual DbSet<SupplementaryData> SupplementaryDatas { get; set; }
        public virtual DbSet<SupplementaryTitle> SupplementaryTitles { get; set; }
        public virtual DbSet<GroupSpeciesBarkFactor> GroupSpeciesBarkFactors { get; set; }
        public virtual DbSet<GroupSpeciesYield> GroupSpeciesYields { get; set; }
        public virtual DbSet<ClassesAdjustment> ClassesAdjustments { get; set; }
        public virtual DbSet<ClassesLogDia> ClassesLogDias { get; set; }
        public virtual DbSet<ClassesLogGrade> ClassesLogGrades { get; set; }
        public virtual DbSet<ClassesLogLength> ClassesLogLengths { get; set; }
        public virtual DbSet<ClassesLogSort> ClassesLogSorts { get; set; }
        public virtual DbSet<ClassesPilingGrade> ClassesPilingGrades { get; set; }
        public virtual DbSet<ClassesPilingLength> ClassesPilingLengths { get; set; }
        public virtual DbSet<ClassesPoleGrade> ClassesPoleGrades { get; set; }
        public virtual DbSet<ClassesPoleLength> ClassesPoleLengths { get; set; }
        public virtual DbSet<ClassesStandDia> ClassesStandDias { get; set; }
        public virtual DbSet<ClassesStandSource> ClassesStandSources { get; set; }
        public virtual DbSet<ClassesTreeSource> ClassesTreeSources { get; set; }
        public virtual DbSet<ClassesTreeSpecy> ClassesTreeSpecies { get; set; }
        public virtual DbSet<ClassesTreeStatu> ClassesTreeStatus { get; set; }
        /// <summary>
        /// Along with DataProjectMains and the later Data sets, these expose the project, stand,
        /// plot and tree rows whose links are declared on the entity classes.
        /// </summary>
        public virtual DbSet<DataPlotMain> DataPlotMains { get; set; }
        public virtual DbSet<DataStandMain> DataStandMains { get; set; }
        public virtual DbSet<DataStandTreeAge> DataStandTreeAges { get; set; }
        public virtual DbSet<DataTreeMain> DataTreeMains { get; set; }
        public virtual DbSet<DataTreeSegment> DataTreeSegments { get; set; }
        public virtual DbSet<MapCruiserGroup> MapCruiserGroups { get; set; }
        public virtual DbSet<RulesASubO> RulesASubOes { get; set; }
        public virtual DbSet<RulesBarkFactor> RulesBarkFactors { get; set; }
        public virtual DbSet<RulesBoardFoot> RulesBoardFeet { get; set; }
        public virtual DbSet<RulesCubicFoot> RulesCubicFeet { get; set; }
        public virtual DbSet<RulesFormFactor> RulesFormFactors { get; set; }
        public virtual DbSet<RulesNormality> RulesNormalities { get; set; }
        public virtual DbSet<RulesPrioritySelector> RulesPrioritySelectors { get; set; }
        public virtual DbSet<RulesYield> RulesYields { get; set; }
        public virtual DbSet<DataStandSiteIndex> DataStandSiteIndexes { get; set; }
        public virtual DbSet<MapStandSpeciesSiteIndex> MapStandSpeciesSiteIndexes { get; set; }
        public virtual DbSet<PricesLog> PricesLogs { get; set; }
        public virtual DbSet<DataTreeAdditional> DataTreeAdditionals { get; set; }
        public virtual DbSet<ClassesHaulingCost> ClassesHaulingCosts { get; set; }
        public virtual DbSet<StaticsCostCombine> StaticsCostCombines { get; set; }
        public virtual DbSet<StaticsCostType> StaticsCostTypes { get; set; }
        public virtual DbSet<StaticsUnitType> StaticsUnitTypes { get; set; }
        public virtual DbSet<ClassesCost> ClassesCosts { get; set; }
        public virtual DbSet<StaticsLineItem> StaticsLineItems { get; set; }
        public virtual DbSet<ClassesLogPricing> ClassesLogPricings { get; set; }
        public virtual DbSet<ClassesPilingPricing> ClassesPilingPricings { get; set; }
        public virtual DbSet<ClassesPolePricing> ClassesPolePricings { get; set; }
        public virtual DbSet<StaticsSpecy> StaticsSpecies { get; set; }
        public virtual DbSet<DataStandPlotFactor> DataStandPlotFactors { get; set; }
        public virtual DbSet<ShadowSetForSupple> ShadowSetForSupples { get; set; }
        public virtual DbSet<SdCl> SdCls { get; set; }
        public virtual DbSet<ClassesYardingSystem> ClassesYardingSystems { get; set; }
        public virtual DbSet<MapSpeciesSortGradeGroup> MapSpeciesSortGradeGroups { get; set; }
        public virtual DbSet<MapSpeciesCombo> MapSpeciesComboes { get; set; }
        public virtual DbSet<SpecPoleDia> SpecPoleDias { get; set; }
        public virtual DbSet<SpecPolePrice> SpecPolePrices { get; set; }
        public virtual DbSet<SpecPoleTop> SpecPoleTops { get; set; }
        public virtual DbSet<SpecSpeciesCombo> SpecSpeciesComboes { get; set; }
        public virtual DbSet<SpecPoleUnitPrice> SpecPoleUnitPrices { get; set; }
        public virtual DbSet<SpecPilingPrice> SpecPilingPrices { get; set; }
        public virtual DbSet<SpecPilingDim> SpecPilingDims { get; set; }
        public virtual DbSet<DataStandHaulingCost> DataStandHaulingCosts { get; set; }
        public virtual DbSet<DataStandPermPlot> DataStandPermPlots { get; set; }
        public virtual DbSet<DataSectionMain> DataSectionMains { get; set; }
        public virtual DbSet<DataStandMetric> DataStandMetrics { get; set; }
        public virtual DbSet<DataTreeDbhMetric> DataTreeDbhMetrics { get; set; }
        public virtual DbSet<ClassesReforestGrade> ClassesReforestGrades { get; set; }
        /// <summary>
        /// The unqualified Version resolves to a type declared in Db_Two2 ahead of System.Version
        /// when such a type exists, because namespace members are searched before the using
        /// directives inside it.
        /// </summary>
        public virtual DbSet<Version> Versions { get; set; }
    }
}
