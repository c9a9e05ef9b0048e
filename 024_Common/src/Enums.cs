/*
 * Groups the program's fixed sets of named constants: import sources, report kinds, selection
 * counts, lookup objects, table forms, supplementary titles, tree input columns, units, database
 * targets and screens. Only UnitType sets an explicit value. Every other enum numbers its members
 * from zero in declaration order, so inserting or reordering a member shifts the integer of every
 * member after it, and any stored or cast integer would then name a different member.
 */
namespace Common {
  public enum ImportFrom {
    SA_2008,
    POCKETEASY,
    SA_2020,
  }

  public enum ReportTypes {
    PlotTreeListDetails,
    TreeSegmentVolume,
    PlotTreeListByVolume,
    PlotListVolume,
    LogStockMbf,
    LogStockCcf,
    LogStockTon,
    StandList,
    StandSummary,
    StandSummarySizeClass,
    CatalogSpeciesAgeVolume,
    PoleAndPiling,
    SingleStandTimberValueAnalysis,
    MultiStandTimberValueAnalysis,
    SpeciesVolumeRelations,
    SpeciesPercents,
    SpeciesBAQMD,
    Statistics,
    SpeciesSortGradeLenMbf,
    SpeciesSortGradeLenCcf,
    SpeciesSortGradeMbf,
    SpeciesSortGradeCcf,
    TractSummary,
    Ownership,
    Ntns,
    AdditionalTreeMeasurements,
    Reforestation,
    AgeClass,
    AgeClassWithSpecies,
    GrowthBySpecies,
    Growth50Year,
    AgeClassChart_Acres,
    AgeClassChart_DbhAndHeight,
    AgeClassChart_TpaAndBapa,
    AgeClassChart_NetVolumes,
    SpeciesChart_Mbf,
  }

  /// <summary>
  /// ONE is 0, so an unassigned SelectionQualifier reads as ONE rather than ALL or SOME.
  /// </summary>
  public enum SelectionQualifier {
    ONE,
    ALL,
    SOME,
  }

  public enum ShadowedObject {
    TreeSpecies,
    LogSort,
    LogGrade,
    LogLength,
    LogDia,
    LogPricing,
    PolePricing,
    PoleGrade,
    PoleLength,
    PilingPricing,
    PilingLength,
    PilingGrade,
    ReforestGrade,
    CoreCost,
    HaulingCost,
    Adjustment,
    YardingSystem,
    StandSource,
    ASubO,
    BarkFactor,
    BdFtRule,
    CuFtRule,
    FormFactor,
    DomPriority,
    Yield,
  }

  public enum SuppleTitles {
    ASPECT,
    CATEGORY,
    COMPONENT,
    CROWNPOSITION,
    CROWNRATIO,
    DAMAGE,
    ENVIRONMENT,
    HABITAT,
    LANDFORM,
    NONSTOCKED,
    NONTIMBERED,
    ROAD,
    SEEDZONE,
    SLASHDISTRIBUTION,
    SOIL,
    STATUS,
    STREAM,
    TAX,
    TREATMENT,
    TREESOURCE,
    USERDEFINED,
    VEGETATION,
    VIGOR,
    WOODTYPE,
  }

  public enum TableForms {
    Species,
    Sort,
    Grade,
    Price,
    ProjectCost,
    VariableCost,
    HaulingCost,
    LogLength,
    LogDiameter,
    PolePricing,
    PoleLength,
    PoleGrade,
    PilingPricing,
    PilingLength,
    PilingGrade,
    ReforestGrade,
    SuppleData,
    Dominance,
    PolePricingTable,
    YardingSystem,
    StandDiameter,
    StandSource,
    Adjustments,
    AtDistanceRD,
    AtDistanceRD1000,
    TreesFromDistance,
    Atm,
    Ownership,
    LengthsAndDiameters,
    GisForm,
    GroupSpeciesSortGrade,
    ASubO,
    BarkFactor,
    BoardFoot,
    CubicFoot,
    FormFactor,
    Normality,
    Yield,
  }

  /// <summary>
  /// Members run from Species at 0 to LogGrade at 5, in declaration order.
  /// </summary>
  public enum TreeInputStartColumn {
    Species,
    PlotFactor,
    TreeCount,
    Dbh,
    Tree,
    LogGrade,
  }

  /// <summary>
  /// Starting Mbf at 1 makes the rest count up from it, so Ccf is 2, Ton is 3 and LinealFeet is 7.
  /// The default value 0 matches no member, so an unset UnitType is not a named unit.
  /// </summary>
  public enum UnitType {
    Mbf = 1,
    Ccf,
    Ton,
    Year,
    Acre,
    Piece,
    LinealFeet,
  }

  /// <summary>
  /// Client is 0 and so is the default for an unassigned WhichDb.
  /// </summary>
  public enum WhichDb {
    Client,
    Default,
    Flip,
    SuperAce22,
    Import,
    PocketEasy,
    SuperAce2020,
    SuperAceGrowth,
    CsvLandadexIn,
    SaToLandadex,
    LandadexToSa,
    GisIn,
  }

  public enum WhichScreen {
    Main,
    StandMaster,
    StandSamplings,
    StandHaulings,
    PlotMaster,
    TreeInput,
    TreeEdit,
    TreeGrown,
    StandInput,
    MainPageProjectSummary,
  }
}
