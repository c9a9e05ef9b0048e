/*
 * Record types for shadow sets, lookup tables, mapping rows and piling and pole price
 * specifications. Each is built from an Id, scalar values, id properties naming related rows, and
 * reference or collection properties for those rows. Types that own collections create them as
 * empty HashSet instances in their constructors, so a new object can be filled right away; types
 * without collections have no constructor. Every type except Version returns a fixed name from
 * TableName. The three shadow set types also offer ShallowCopy, which copies property values but
 * shares every referenced object and collection with its source.
 */
namespace Db_Two2
{
    using System;
    using System.Collections.Generic;
    using Common;

    #region "Class ShadowSetForData."
    /// <summary>
    /// Implements Ided, IFolder and ITableName. Each nullable ShadowId property names an optional
    /// Shadow row. CompanyFolderId is the only required link and is zero on a new instance until
    /// set.
    /// </summary>
    public class ShadowSetForData : Ided, IFolder, ITableName
    {
        /// <summary>
        /// MemberwiseClone copies each property value into a new object, so Id, InternalCopyId and
        /// every id come over unchanged. The two collections and all Shadow, folder, project and
        /// stand references are the same objects as in the source, so adding to the copy's
        /// DataStandMains also changes the source's set.
        /// </summary>
        public ShadowSetForData ShallowCopy()
        {
            return (ShadowSetForData)this.MemberwiseClone();
        }
        public string TableName()
        {
            return "ShadowSetForData";
        }
        /// <summary>
        /// Both collections start empty so a new set can be filled at once. ShallowCopy does not
        /// run this constructor, which is why a copy shares its source's sets instead of getting
        /// new ones.
        /// </summary>
        public ShadowSetForData()
        {
            this.DataProjectMains = new HashSet<DataProjectMain>();
            this.DataStandMains = new HashSet<DataStandMain>();
        }
        public int Id { get; set; }
        public Nullable<int> ClassesAdjustmentShadowId { get; set; }
        public Nullable<int> ClassesHarvestSystemShadowId { get; set; }
        public Nullable<int> ClassesLogDiaShadowId { get; set; }
        public Nullable<int> ClassesLogGradeShadowId { get; set; }
        public Nullable<int> ClassesLogLengthShadowId { get; set; }
        public Nullable<int> ClassesLogSortShadowId { get; set; }
        public Nullable<int> ClassesStandSourceShadowId { get; set; }
        public Nullable<int> ClassesTreeSourceShadowId { get; set; }
        public Nullable<int> ClassesTreeSpeciesShadowId { get; set; }
        public Nullable<int> ClassesTreeStatusShadowId { get; set; }
        public Nullable<int> PricesLogShadowId { get; set; }
        public int CompanyFolderId { get; set; }

        public Nullable<int> ClassesHaulingCostShadowId { get; set; }
        public Nullable<int> ClassesCostCoreShadowId { get; set; }
        public Nullable<int> ClassesCostVariableShadowId { get; set; }
        public Nullable<int> ClassesPilingGradeShadowId { get; set; }
        public Nullable<int> ClassesPilingLengthShadowId { get; set; }
        public Nullable<int> ClassesPoleGradeShadowId { get; set; }
        public Nullable<int> ClassesPoleLengthShadowId { get; set; }
        public Nullable<int> ClassesLogPricingShadowId { get; set; }
        public Nullable<int> ClassesPilingPricingShadowId { get; set; }
        public Nullable<int> ClassesPolePricingShadowId { get; set; }

        /// <summary>
        /// A set can name one DataProjectMain and one DataStandMain through these ids. Separately,
        /// it holds collections of each type; the single references and the collections are
        /// independent properties.
        /// </summary>
        public Nullable<int> DataProjectMainId { get; set; }
        public Nullable<int> DataStandMainId { get; set; }
        public Nullable<int> ClassesYardingSystemShadowId { get; set; }
        /// <summary>
        /// Nullable and assigned nowhere in this class; ShallowCopy carries it to the copy
        /// unchanged.
        /// </summary>
        public Nullable<int> InternalCopyId { get; set; }
        public Nullable<int> ClassesReforestGradeShadowId { get; set; }

        /// <summary>
        /// Set to an empty HashSet by the constructor, unlike the single Shadow references below,
        /// which stay null until assigned.
        /// </summary>
        public virtual ICollection<DataProjectMain> DataProjectMains { get; set; }
        public virtual Shadow ShadowHarvest { get; set; }
        public virtual Shadow ShadowLogDia { get; set; }
        public virtual Shadow ShadowLogGrade { get; set; }
        public virtual Shadow ShadowLogLen { get; set; }
        public virtual Shadow ShadowLogSort { get; set; }
        public virtual Shadow ShadowStandSrc { get; set; }
        public virtual Shadow ShadowTreeSrc { get; set; }
        public virtual Shadow ShadowTreeSpc { get; set; }
        public virtual Shadow ShadowTreeStat { get; set; }
        public virtual Shadow ShadowPricesLog { get; set; }
        public virtual Shadow ShadowAdjust { get; set; }
        public virtual ICollection<DataStandMain> DataStandMains { get; set; }
        public virtual CompanyFolder CompanyFolder { get; set; }

        public virtual Shadow ShadowHaulingCost { get; set; }
        public virtual Shadow ShadowCostCore { get; set; }
        public virtual Shadow ShadowPilingGrade { get; set; }
        public virtual Shadow ShadowPilingLength { get; set; }
        public virtual Shadow ShadowPoleGrade { get; set; }
        public virtual Shadow ShadowPoleLength { get; set; }
        public virtual Shadow ShadowLogPricing { get; set; }
        public virtual Shadow ShadowPilingPricing { get; set; }
        public virtual Shadow ShadowPolePricing { get; set; }

        public virtual DataProjectMain DataProjectMain { get; set; }
        public virtual DataStandMain DataStandMain { get; set; }
        public virtual Shadow ShadowYardingSystem { get; set; }
        public virtual Shadow ShadowReforestGrade { get; set; }
    }
    #endregion

    #region "Class ShadowSetForRule."
    /// <summary>
    /// Follows the same pattern as ShadowSetForData for the rules shadows but does not implement
    /// IFolder. Its seven Rules ShadowId values are optional, while CompanyFolderId is a required
    /// int.
    /// </summary>
    public class ShadowSetForRule : Ided, ITableName
    {
        /// <summary>
        /// As with the data set, the copy keeps the same Id and shares DataProjectMains,
        /// CompanyFolder, DataProjectMain and every Shadow reference with its source.
        /// </summary>
        public ShadowSetForRule ShallowCopy()
        {
            return (ShadowSetForRule)this.MemberwiseClone();
        }
        /// <summary>
        /// The returned name is plural while the class name is singular, so the table name cannot
        /// be formed from the type name alone.
        /// </summary>
        public string TableName()
        {
            return "ShadowSetForRules";
        }
        /// <summary>
        /// Only DataProjectMains is a collection here, so it is the only property given a starting
        /// value.
        /// </summary>
        public ShadowSetForRule()
        {
            this.DataProjectMains = new HashSet<DataProjectMain>();
        }
        public int Id { get; set; }
        public Nullable<int> RulesBoardFootShadowId { get; set; }
        public Nullable<int> RulesCubicFootShadowId { get; set; }
        public Nullable<int> RulesASubOShadowId { get; set; }
        public Nullable<int> RulesBarkFactorShadowId { get; set; }
        public Nullable<int> RulesFormFactorShadowId { get; set; }
        public Nullable<int> RulesPrioritySelectorShadowId { get; set; }
        public Nullable<int> RulesYieldShadowId { get; set; }
        public int CompanyFolderId { get; set; }

        /// <summary>
        /// Nullable, so a rules set can exist without naming a project. CompanyFolderId above is
        /// required.
        /// </summary>
        public Nullable<int> DataProjectMainId { get; set; }
        public Nullable<int> InternalCopyId { get; set; }

        public virtual ICollection<DataProjectMain> DataProjectMains { get; set; }
        public virtual Shadow ShadowASub { get; set; }
        public virtual Shadow ShadowBark { get; set; }
        public virtual Shadow ShadowBdFt { get; set; }
        public virtual Shadow ShadowCuFt { get; set; }
        public virtual Shadow ShadowForm { get; set; }
        public virtual Shadow ShadowDominant { get; set; }
        public virtual Shadow ShadowYield { get; set; }
        public virtual CompanyFolder CompanyFolder { get; set; }
        public virtual DataProjectMain DataProjectMain { get; set; }
    }
    #endregion

    #region "Class ShadowSetForSupple."
    /// <summary>
    /// Holds no collections and so has no constructor. On a new instance every reference and
    /// nullable id is null, and Id and CompanyFolderId are zero.
    /// </summary>
    public class ShadowSetForSupple : Ided, ITableName
    {
        /// <summary>
        /// The copy shares CompanyFolder, DataProjectMain, DataStandMain and all Shadow references
        /// with its source, and keeps its Id.
        /// </summary>
        public ShadowSetForSupple ShallowCopy()
        {
            return (ShadowSetForSupple)this.MemberwiseClone();
        }
        /// <summary>
        /// Like the rules set, the returned name is plural and differs from the class name.
        /// </summary>
        public string TableName()
        {
            return "ShadowSetForSupples";
        }
        public int Id { get; set; }
        public int CompanyFolderId { get; set; }
        /// <summary>
        /// The project and stand ids are both nullable, so one supplementary set may name either,
        /// both or neither.
        /// </summary>
        public Nullable<int> DataProjectMainId { get; set; }
        public Nullable<int> DataStandMainId { get; set; }
        public Nullable<int> SuppleAspectShadowId { get; set; }
        public Nullable<int> SuppleComponentShadowId { get; set; }
        public Nullable<int> SuppleCrownPositionShadowId { get; set; }
        public Nullable<int> SuppleCategoryShadowId { get; set; }
        public Nullable<int> SuppleDamageShadowId { get; set; }
        public Nullable<int> SuppleEnvironmentShadowId { get; set; }
        public Nullable<int> SuppleLandformShadowId { get; set; }
        public Nullable<int> SuppleNonStockedShadowId { get; set; }
        public Nullable<int> SuppleNonTimberedShadowId { get; set; }
        public Nullable<int> SuppleRoadShadowId { get; set; }
        public Nullable<int> SuppleSeedZoneShadowId { get; set; }
        public Nullable<int> SuppleSlashDistributionShadowId { get; set; }
        public Nullable<int> SuppleSoilShadowId { get; set; }
        public Nullable<int> SuppleStatusShadowId { get; set; }
        public Nullable<int> SuppleStreamShadowId { get; set; }
        public Nullable<int> SuppleTaxShadowId { get; set; }
        public Nullable<int> SuppleTreatmentShadowId { get; set; }
        public Nullable<int> SuppleTreeSourceShadowId { get; set; }
        public Nullable<int> SuppleVegetationShadowId { get; set; }
        public Nullable<int> SuppleVigorShadowId { get; set; }
        public Nullable<int> SuppleWoodtypeShadowId { get; set; }
        public Nullable<int> SuppleCrownRatioShadowId { get; set; }
        public Nullable<int> InternalCopyId { get; set; }
        public Nullable<int> SuppleUserDefinedShadowId { get; set; }

        public virtual CompanyFolder CompanyFolder { get; set; }
        public virtual DataProjectMain DataProjectMain { get; set; }
        public virtual DataStandMain DataStandMain { get; set; }
        public virtual Shadow ShadowAspect { get; set; }
        public virtual Shadow ShadowCategory { get; set; }
        public virtual Shadow ShadowComponent { get; set; }
        public virtual Shadow ShadowCrownPosition { get; set; }
        public virtual Shadow ShadowDamage { get; set; }
        public virtual Shadow ShadowEnvironment { get; set; }
        public virtual Shadow ShadowLandform { get; set; }
        public virtual Shadow ShadowNonStocked { get; set; }
        public virtual Shadow ShadowNonTimbered { get; set; }
        public virtual Shadow ShadowRoad { get; set; }
        public virtual Shadow ShadowSeedZone { get; set; }
        public virtual Shadow ShadowSlashDistribution { get; set; }
        public virtual Shadow ShadowSoil { get; set; }
        public virtual Shadow ShadowStatus { get; set; }
        public virtual Shadow ShadowStream { get; set; }
        public virtual Shadow ShadowTax { get; set; }
        public virtual Shadow ShadowTreatment { get; set; }
        public virtual Shadow ShadowTreeSource { get; set; }
        public virtual Shadow ShadowVegetation { get; set; }
        public virtual Shadow ShadowVigor { get; set; }
        public virtual Shadow ShadowWoodtype { get; set; }
        public virtual Shadow ShadowCrownRatio { get; set; }
        public virtual Shadow ShadowUserDefined { get; set; }
    }
    #endregion

    #region "Class Version."
    /// <summary>
    /// The only type here without TableName or ITableName. Within namespace Db_Two2, an unqualified
    /// Version refers to this class rather than System.Version, even with using System in scope,
    /// because types in the enclosing namespace are found before imported ones.
    /// </summary>
    public class Version : Ided
    {
        public int Id { get; set; }
        public string Version1 { get; set; }
    }
    #endregion

    #region "Class SupplementaryTitle."
    /// <summary>
    /// Pairs a Name with the SupplementaryData rows under it.
    /// </summary>
    public class SupplementaryTitle : Ided, ITableName
    {
        public string TableName()
        {
            return "SupplementaryTitle";
        }
        /// <summary>
        /// Creates the SupplementaryDatas set empty so rows can be added to a new title.
        /// </summary>
        public SupplementaryTitle()
        {
            this.SupplementaryDatas = new HashSet<SupplementaryData>();
        }
        public int Id { get; set; }
        public string Name { get; set; }
        public virtual ICollection<SupplementaryData> SupplementaryDatas { get; set; }
    }
    #endregion

    #region "Class StaticsCostCombine."
    /// <summary>
    /// Links an InputCode to an optional StaticsLineItem. StaticsLineItem lists its combines in
    /// StaticsCostCombines, and setting one side in memory leaves the other unchanged because both
    /// are plain auto-properties.
    /// </summary>
    public class StaticsCostCombine : Ided, ITableName
    {
        public string TableName()
        {
            return "StaticsCostCombine";
        }
        /// <summary>
        /// Starts ClassesCosts as an empty set. The single StaticsLineItem reference stays null
        /// until assigned.
        /// </summary>
        public StaticsCostCombine()
        {
            this.ClassesCosts = new HashSet<ClassesCost>();
        }
        public int Id { get; set; }
        public Nullable<int> InputCode { get; set; }
        public Nullable<int> StaticsLineItemId { get; set; }
        public virtual ICollection<ClassesCost> ClassesCosts { get; set; }
        public virtual StaticsLineItem StaticsLineItem { get; set; }
    }
    #endregion

    #region "Class StaticsCostType."
    /// <summary>
    /// A named cost type with an abbreviation, print position and numeric EnumValue, plus the
    /// ClassesCost rows that use it.
    /// </summary>
    public class StaticsCostType : Ided, ITableName
    {
        public string TableName()
        {
            return "StaticsCostType";
        }
        public StaticsCostType()
        {
            this.ClassesCosts = new HashSet<ClassesCost>();
        }
        public int Id { get; set; }
        public string Name { get; set; }
        public string Abrv { get; set; }
        /// <summary>
        /// A nullable byte, so the position holds only 0 to 255, or null when unset.
        /// </summary>
        public Nullable<byte> PrintOrder { get; set; }
        public Nullable<int> EnumValue { get; set; }
        public virtual ICollection<ClassesCost> ClassesCosts { get; set; }
    }
    #endregion

    #region "Class StaticsLineItem."
    /// <summary>
    /// A numbered line item with a description, referenced both by ClassesCost rows and by
    /// StaticsCostCombine rows.
    /// </summary>
    public class StaticsLineItem : Ided, ITableName
    {
        public string TableName()
        {
            return "StaticsLineItem";
        }
        /// <summary>
        /// Creates both collections empty, so costs and combines can be attached to a new item
        /// independently.
        /// </summary>
        public StaticsLineItem()
        {
            this.ClassesCosts = new HashSet<ClassesCost>();
            this.StaticsCostCombines = new HashSet<StaticsCostCombine>();
        }
        public int Id { get; set; }
        public Nullable<int> LineItemNumber { get; set; }
        public string Description { get; set; }
        public virtual ICollection<ClassesCost> ClassesCosts { get; set; }
        public virtual ICollection<StaticsCostCombine> StaticsCostCombines { get; set; }
    }
    #endregion

    #region "Class StaticsSpecy."
    /// <summary>
    /// A species record with SpcsAbrv and Description. Seven collection properties link it to
    /// trees, costs, tree species classes, yields, site index maps, species combo maps and stand
    /// metrics.
    /// </summary>
    public class StaticsSpecy : Ided, ITableName
    {
        /// <summary>
        /// Returns the plural "StaticsSpecies", not the class name.
        /// </summary>
        public string TableName()
        {
            return "StaticsSpecies";
        }
        /// <summary>
        /// Creates all seven collections empty, so any of them can be added to on a new species
        /// without a null check.
        /// </summary>
        public StaticsSpecy()
        {
            this.DataTreeMains = new HashSet<DataTreeMain>();
            this.ClassesCosts = new HashSet<ClassesCost>();
            this.ClassesTreeSpecies = new HashSet<ClassesTreeSpecy>();
            this.RulesYields = new HashSet<RulesYield>();
            this.MapStandSpeciesSiteIndexes = new HashSet<MapStandSpeciesSiteIndex>();
            this.MapSpeciesComboes = new HashSet<MapSpeciesCombo>();
            this.DataStandMetrics = new HashSet<DataStandMetric>();
        }
        public int Id { get; set; }
        public string SpcsAbrv { get; set; }
        public string Description { get; set; }
        public virtual ICollection<DataTreeMain> DataTreeMains { get; set; }
        public virtual ICollection<ClassesCost> ClassesCosts { get; set; }
        public virtual ICollection<ClassesTreeSpecy> ClassesTreeSpecies { get; set; }
        public virtual ICollection<RulesYield> RulesYields { get; set; }
        public virtual ICollection<MapStandSpeciesSiteIndex> MapStandSpeciesSiteIndexes { get; set; }
        public virtual ICollection<MapSpeciesCombo> MapSpeciesComboes { get; set; }
        public virtual ICollection<DataStandMetric> DataStandMetrics { get; set; }
    }
    #endregion

    #region "Class StaticsUnitType."
    /// <summary>
    /// A named unit type with an EnumValue. SpecPilingPrice and SpecPoleUnitPrice require it
    /// through a non-nullable StaticsUnitTypeId, and each of those types appears among its
    /// collections.
    /// </summary>
    public class StaticsUnitType : Ided, ITableName
    {
        public string TableName()
        {
            return "StaticsUnitType";
        }
        /// <summary>
        /// Creates all six collections empty.
        /// </summary>
        public StaticsUnitType()
        {
            this.ClassesHaulingCosts = new HashSet<ClassesHaulingCost>();
            this.ClassesCosts = new HashSet<ClassesCost>();
            this.ClassesLogPricings = new HashSet<ClassesLogPricing>();
            this.ClassesYardingSystems = new HashSet<ClassesYardingSystem>();
            this.SpecPoleUnitPrices = new HashSet<SpecPoleUnitPrice>();
            this.SpecPilingPrices = new HashSet<SpecPilingPrice>();
        }
        public int Id { get; set; }
        public string Name { get; set; }
        public Nullable<int> EnumValue { get; set; }
        public virtual ICollection<ClassesHaulingCost> ClassesHaulingCosts { get; set; }
        public virtual ICollection<ClassesCost> ClassesCosts { get; set; }
        public virtual ICollection<ClassesLogPricing> ClassesLogPricings { get; set; }
        public virtual ICollection<ClassesYardingSystem> ClassesYardingSystems { get; set; }
        public virtual ICollection<SpecPoleUnitPrice> SpecPoleUnitPrices { get; set; }
        public virtual ICollection<SpecPilingPrice> SpecPilingPrices { get; set; }
    }
    #endregion

    #region "Class MapSpeciesSortGradeGroup."
    /// <summary>
    /// Each row pairs one GroupSpeciesSortGrade with one StaticsSpecy through two required int ids,
    /// which are zero on a new row until set.
    /// </summary>
    public class MapSpeciesSortGradeGroup : Ided, ITableName
    {
        public string TableName()
        {
            return "MapSpeciesSortGradeGroup";
        }
        public int Id { get; set; }
        public int GroupSpeciesSortGradeId { get; set; }
        public int StaticsSpeciesId { get; set; }
        public Nullable<int> InternalCopyId { get; set; }
        public virtual GroupSpeciesSortGrade GroupSpeciesSortGrade { get; set; }
        public virtual StaticsSpecy StaticsSpecy { get; set; }
    }
    #endregion

    #region "Class MapCruiserGroup."
    /// <summary>
    /// Pairs a CompanyUser with a GroupCruiser. The id is named GroupCruisersId, plural, while the
    /// reference is GroupCruiser.
    /// </summary>
    public class MapCruiserGroup : Ided, ITableName
    {
        public string TableName()
        {
            return "MapCruiserGroup";
        }
        public int Id { get; set; }
        public int CompanyUserId { get; set; }
        public int GroupCruisersId { get; set; }
        public Nullable<int> InternalCopyId { get; set; }
        public virtual CompanyUser CompanyUser { get; set; }
        public virtual GroupCruiser GroupCruiser { get; set; }
    }
    #endregion

    #region "Class MapStandSpeciesSiteIndex."
    /// <summary>
    /// Ties a required DataStandMain to an optional DataStandSiteIndex and an optional
    /// StaticsSpecy. Sequence is a required int and starts at zero.
    /// </summary>
    public class MapStandSpeciesSiteIndex : Ided, ITableName
    {
        public string TableName()
        {
            return "MapStandSpeciesSiteIndex";
        }
        public int Id { get; set; }
        public int DataStandMainId { get; set; }
        public Nullable<int> DataStandSiteIndexId { get; set; }
        public int Sequence { get; set; }
        public Nullable<int> StaticsSpeciesId { get; set; }
        public Nullable<int> InternalCopyId { get; set; }
        public virtual DataStandMain DataStandMain { get; set; }
        public virtual DataStandSiteIndex DataStandSiteIndex { get; set; }
        public virtual StaticsSpecy StaticsSpecy { get; set; }
    }
    #endregion

    #region "Class PricesLog."
    /// <summary>
    /// A price for one ClassesLogLength within one ClassesLogPricing, both required ids. IsActive
    /// is false on a new row.
    /// </summary>
    public class PricesLog : Ided, ITableName
    {
        public string TableName()
        {
            return "PricesLog";
        }
        public int Id { get; set; }
        public int ClassesLogLengthId { get; set; }
        public bool IsActive { get; set; }
        /// <summary>
        /// Both dates are nullable DateTime values; nothing in this class compares them with each
        /// other or with the current time.
        /// </summary>
        public Nullable<System.DateTime> FutureDate { get; set; }
        public Nullable<System.DateTime> ExpiredDate { get; set; }
        /// <summary>
        /// Nullable, so a row can exist for a length before a price is entered.
        /// </summary>
        public Nullable<double> Price { get; set; }
        public int ClassesLogPricingId { get; set; }
        public Nullable<int> InternalCopyId { get; set; }
        public virtual ClassesLogLength ClassesLogLength { get; set; }
        public virtual ClassesLogPricing ClassesLogPricing { get; set; }
    }
    #endregion

    #region "Class SpecSpeciesCombo."
    /// <summary>
    /// A species group held as the single string SpcsAbrvGroup. MapSpeciesCombo rows join it to
    /// individual StaticsSpecy records, and three pricing collections refer to it.
    /// </summary>
    public class SpecSpeciesCombo : Ided, ILinkOld, ITableName
    {
        public string TableName()
        {
            return "SpecSpeciesCombo";
        }
        /// <summary>
        /// Creates all four collections empty.
        /// </summary>
        public SpecSpeciesCombo()
        {
            this.ClassesPolePricings = new HashSet<ClassesPolePricing>();
            this.MapSpeciesComboes = new HashSet<MapSpeciesCombo>();
            this.ClassesLogPricings = new HashSet<ClassesLogPricing>();
            this.ClassesPilingPricings = new HashSet<ClassesPilingPricing>();
        }
        public int Id { get; set; }
        public string SpcsAbrvGroup { get; set; }
        public Nullable<int> InternalCopyId { get; set; }
        public virtual ICollection<ClassesPolePricing> ClassesPolePricings { get; set; }
        public virtual ICollection<MapSpeciesCombo> MapSpeciesComboes { get; set; }
        public virtual ICollection<ClassesLogPricing> ClassesLogPricings { get; set; }
        public virtual ICollection<ClassesPilingPricing> ClassesPilingPricings { get; set; }
    }
    #endregion

    #region "Class SpecPilingDim."
    /// <summary>
    /// Minimum dimension values for piling under a required ClassesPilingPricing. Length and grade
    /// are optional ids, so a row may apply with either or both left null.
    /// </summary>
    public class SpecPilingDim : Ided, ILinkOld, ITableName
    {
        public string TableName()
        {
            return "SpecPilingDim";
        }
        /// <summary>
        /// Creates SpecPilingPrices empty. Each price row names this dimension row through its
        /// required SpecPilingDimId.
        /// </summary>
        public SpecPilingDim()
        {
            this.SpecPilingPrices = new HashSet<SpecPilingPrice>();
        }
        public int Id { get; set; }
        public int ClassesPilingPricingId { get; set; }
        public Nullable<int> ClassesPilingLengthId { get; set; }
        public Nullable<int> ClassesPilingGradeId { get; set; }
        /// <summary>
        /// The four minimums are separate nullable doubles, and any of them may be left null.
        /// </summary>
        public Nullable<double> MinH3Dib { get; set; }
        public Nullable<double> MinH3Dob { get; set; }
        public Nullable<double> MinTopDib { get; set; }
        public Nullable<double> MinTopDob { get; set; }
        public Nullable<int> InternalCopyId { get; set; }
        public virtual ClassesPilingGrade ClassesPilingGrade { get; set; }
        public virtual ClassesPilingLength ClassesPilingLength { get; set; }
        public virtual ClassesPilingPricing ClassesPilingPricing { get; set; }
        public virtual ICollection<SpecPilingPrice> SpecPilingPrices { get; set; }
    }
    #endregion

    #region "Class SpecPilingPrice."
    /// <summary>
    /// One price for a piling dimension row in one StaticsUnitType. Both ids are required ints,
    /// while Price itself is nullable.
    /// </summary>
    public class SpecPilingPrice : Ided, ILinkOld, ITableName
    {
        public string TableName()
        {
            return "SpecPilingPrice";
        }
        public int Id { get; set; }
        public int StaticsUnitTypeId { get; set; }
        public Nullable<double> Price { get; set; }
        public Nullable<int> InternalCopyId { get; set; }
        public int SpecPilingDimId { get; set; }
        public virtual StaticsUnitType StaticsUnitType { get; set; }
        public virtual SpecPilingDim SpecPilingDim { get; set; }
    }
    #endregion

    #region "Class SpecPoleUnitPrice."
    /// <summary>
    /// Groups SpecPolePrice rows under one ClassesPolePricing and one StaticsUnitType, both
    /// required.
    /// </summary>
    public class SpecPoleUnitPrice : Ided, ILinkOld, ITableName
    {
        public string TableName()
        {
            return "SpecPoleUnitPrice";
        }
        /// <summary>
        /// Creates SpecPolePrices empty. A SpecPolePrice names its parent through a nullable
        /// SpecPoleUnitPriceId, so price rows can also exist without this parent.
        /// </summary>
        public SpecPoleUnitPrice()
        {
            this.SpecPolePrices = new HashSet<SpecPolePrice>();
        }
        public int Id { get; set; }
        public int ClassesPolePricingId { get; set; }
        public int StaticsUnitTypeId { get; set; }
        public Nullable<int> InternalCopyId { get; set; }
        public virtual ClassesPolePricing ClassesPolePricing { get; set; }
        public virtual ICollection<SpecPolePrice> SpecPolePrices { get; set; }
        public virtual StaticsUnitType StaticsUnitType { get; set; }
    }
    #endregion

    #region "Class SpecPoleDia."
    /// <summary>
    /// Minimum diameter values for one pole grade and one pole length within one pole pricing. All
    /// three ids are required ints.
    /// </summary>
    public class SpecPoleDia : Ided, ITableName
    {
        public string TableName()
        {
            return "SpecPoleDia";
        }
        public int Id { get; set; }
        public int ClassesPoleGradeId { get; set; }
        public int ClassesPoleLengthId { get; set; }
        public Nullable<double> MinDib { get; set; }
        public Nullable<double> MinDob { get; set; }
        public Nullable<int> InternalCopyId { get; set; }
        public int ClassesPolePricingId { get; set; }
        public virtual ClassesPoleGrade ClassesPoleGrade { get; set; }
        public virtual ClassesPoleLength ClassesPoleLength { get; set; }
        public virtual ClassesPolePricing ClassesPolePricing { get; set; }
    }
    #endregion

    #region "Class SpecPoleTop."
    /// <summary>
    /// Like SpecPoleDia, but keyed by grade and pricing only, with no length id, and holding
    /// minimum top values.
    /// </summary>
    public class SpecPoleTop : Ided, ITableName
    {
        public string TableName()
        {
            return "SpecPoleTop";
        }
        public int Id { get; set; }
        public int ClassesPoleGradeId { get; set; }
        public Nullable<double> MinTopDib { get; set; }
        public Nullable<double> MinTopDob { get; set; }
        public Nullable<int> InternalCopyId { get; set; }
        public int ClassesPolePricingId { get; set; }
        public virtual ClassesPoleGrade ClassesPoleGrade { get; set; }
        public virtual ClassesPolePricing ClassesPolePricing { get; set; }
    }
    #endregion

    #region "Class SpecPolePrice."
    /// <summary>
    /// A nullable price for one pole grade and length pair, optionally placed under a
    /// SpecPoleUnitPrice.
    /// </summary>
    public class SpecPolePrice : Ided, ITableName
    {
        public string TableName()
        {
            return "SpecPolePrice";
        }
        public int Id { get; set; }
        public Nullable<double> Price { get; set; }
        public Nullable<int> InternalCopyId { get; set; }
        public int ClassesPoleGradeId { get; set; }
        public int ClassesPoleLengthId { get; set; }
        public Nullable<int> SpecPoleUnitPriceId { get; set; }
        public virtual ClassesPoleGrade ClassesPoleGrade { get; set; }
        public virtual ClassesPoleLength ClassesPoleLength { get; set; }
        public virtual SpecPoleUnitPrice SpecPoleUnitPrice { get; set; }
    }
    #endregion

    #region "Class MapSpeciesCombo."
    /// <summary>
    /// Each row links one SpecSpeciesCombo to one StaticsSpecy. Both sides keep a MapSpeciesComboes
    /// collection, so a row added on one side in memory is not added to the other.
    /// </summary>
    public class MapSpeciesCombo : Ided, ITableName
    {
        public string TableName()
        {
            return "MapSpeciesCombo";
        }
        public int Id { get; set; }
        public int SpecSpeciesComboId { get; set; }
        public int StaticsSpeciesId { get; set; }
        public Nullable<int> InternalCopyId { get; set; }
        public virtual SpecSpeciesCombo SpecSpeciesCombo { get; set; }
        public virtual StaticsSpecy StaticsSpecy { get; set; }
    }
    #endregion

}
