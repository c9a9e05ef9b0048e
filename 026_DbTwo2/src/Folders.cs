/*
 * Defines the per-company folder records: a Shadow that owns the company's own sets of classes,
 * rules and supplementary data, plus a cruiser group and several species group records that
 * cluster tree species with one kind of rule or with sort and grade entries. Every type here has
 * an Id, a non-nullable CompanyFolderId and a CompanyFolder reference, so each record stores
 * exactly one owning folder id. Every constructor sets every collection property to an empty
 * HashSet, so children can be added to a fresh instance straight away. TableName returns a fixed
 * string per type. The classes only hold data; no method here reads, checks or changes another
 * record.
 */
using Common;
using System.Collections.Generic;

namespace Db_Two2
{

    /// <summary>
    /// The company's shadow or copy of the template folder. It is completely managed by the company once it has been seeded.
    /// </summary>
    public class Shadow : IFolder, Ided, ITableName
    {
        #region Goilerplate
        /// <summary>
        /// nameof(Shadow) becomes the literal "Shadow" at compile time, so renaming the class also
        /// changes the table name returned here, and anything that expects the old table name would
        /// then stop matching.
        /// </summary>
        public string TableName() => nameof(Shadow);

        /// <summary>
        /// Starts every collection as an empty HashSet so adding the first child never meets a null
        /// collection; the setters can still swap in any other ICollection, which then need not be
        /// a HashSet or avoid duplicates.
        /// </summary>
        public Shadow()
        {
            // Many properties share the element type ShadowSetForData and differ only by a numeric
            // suffix; each is its own set, so an entry added to one is in none of the others, and
            // the suffix alone does not say which link the set holds.
            ShadowSetForDatas = new HashSet<ShadowSetForData>();
            ShadowSetForDatas1 = new HashSet<ShadowSetForData>();
            ShadowSetForDatas2 = new HashSet<ShadowSetForData>();
            ShadowSetForDatas3 = new HashSet<ShadowSetForData>();
            ShadowSetForDatas4 = new HashSet<ShadowSetForData>();
            ShadowSetForDatas5 = new HashSet<ShadowSetForData>();
            ShadowSetForDatas6 = new HashSet<ShadowSetForData>();
            ShadowSetForDatas7 = new HashSet<ShadowSetForData>();
            ShadowSetForDatas8 = new HashSet<ShadowSetForData>();
            ShadowSetForDatas10 = new HashSet<ShadowSetForData>();
            // The ShadowSetForRules sets are likewise separate from one another; an entry placed
            // in ShadowSetForRules2 is not visible through ShadowSetForRules or any other suffix.
            ShadowSetForRules = new HashSet<ShadowSetForRule>();
            ShadowSetForRules1 = new HashSet<ShadowSetForRule>();
            ShadowSetForRules2 = new HashSet<ShadowSetForRule>();
            ShadowSetForRules3 = new HashSet<ShadowSetForRule>();
            ShadowSetForRules4 = new HashSet<ShadowSetForRule>();
            ShadowSetForRules8 = new HashSet<ShadowSetForRule>();
            ShadowSetForRules9 = new HashSet<ShadowSetForRule>();
            // Holds SupplementaryData records, each of which also stores its own ShadowId and
            // Shadow; adding one to this set does not assign that id, since nothing in these
            // classes keeps the two sides in step.
            SupplementaryDatas = new HashSet<SupplementaryData>();
            ShadowSetForDatas13 = new HashSet<ShadowSetForData>();
            // The Classes sets each hold a single class type, so a species entry goes in
            // ClassesTreeSpecies or ClassesTreeSpecies1, never into a set of another type, and
            // those two species sets are distinct.
            ClassesAdjustments = new HashSet<ClassesAdjustment>();
            ClassesLogDias = new HashSet<ClassesLogDia>();
            ClassesLogGrades = new HashSet<ClassesLogGrade>();
            ClassesLogLengths = new HashSet<ClassesLogLength>();
            ClassesLogSorts = new HashSet<ClassesLogSort>();
            ClassesPilingGrades = new HashSet<ClassesPilingGrade>();
            ClassesPilingLengths = new HashSet<ClassesPilingLength>();
            ClassesPoleGrades = new HashSet<ClassesPoleGrade>();
            ClassesPoleLengths = new HashSet<ClassesPoleLength>();
            ClassesStandDias = new HashSet<ClassesStandDia>();
            ClassesStandSources = new HashSet<ClassesStandSource>();
            ClassesTreeSources = new HashSet<ClassesTreeSource>();
            ClassesTreeSpecies = new HashSet<ClassesTreeSpecy>();
            ClassesTreeStatus = new HashSet<ClassesTreeStatu>();
            // The Rules sets hold rule records whose own ShadowId names their owner, as
            // RulesASubO, RulesBarkFactor, RulesBoardFoot and RulesCubicFoot do; membership here
            // and that id are set separately.
            RulesASubOes = new HashSet<RulesASubO>();
            RulesBarkFactors = new HashSet<RulesBarkFactor>();
            RulesBoardFeet = new HashSet<RulesBoardFoot>();
            RulesCubicFeet = new HashSet<RulesCubicFoot>();
            RulesFormFactors = new HashSet<RulesFormFactor>();
            RulesNormalities = new HashSet<RulesNormality>();
            RulesPrioritySelectors = new HashSet<RulesPrioritySelector>();
            RulesYields = new HashSet<RulesYield>();
            ClassesHaulingCosts = new HashSet<ClassesHaulingCost>();
            ShadowSetForDatas14 = new HashSet<ShadowSetForData>();
            ClassesCosts = new HashSet<ClassesCost>();
            ShadowSetForDatas9 = new HashSet<ShadowSetForData>();
            ShadowSetForDatas15 = new HashSet<ShadowSetForData>();
            ShadowSetForDatas21 = new HashSet<ShadowSetForData>();
            ShadowSetForDatas91 = new HashSet<ShadowSetForData>();
            ShadowSetForDatas101 = new HashSet<ShadowSetForData>();
            ShadowSetForDatas111 = new HashSet<ShadowSetForData>();
            ShadowSetForDatas121 = new HashSet<ShadowSetForData>();
            ClassesLogPricings = new HashSet<ClassesLogPricing>();
            ClassesPilingPricings = new HashSet<ClassesPilingPricing>();
            ClassesPolePricings = new HashSet<ClassesPolePricing>();
            ShadowSetForDatas81 = new HashSet<ShadowSetForData>();
            ShadowSetForDatas122 = new HashSet<ShadowSetForData>();
            ShadowSetForDatas125 = new HashSet<ShadowSetForData>();
            // The ShadowSetForSupples sets, from the unsuffixed one through
            // ShadowSetForSupples191, are separate HashSets of the same element type and are not
            // merged or ordered by their suffix.
            ShadowSetForSupples = new HashSet<ShadowSetForSupple>();
            ShadowSetForSupples1 = new HashSet<ShadowSetForSupple>();
            ShadowSetForSupples2 = new HashSet<ShadowSetForSupple>();
            ShadowSetForSupples3 = new HashSet<ShadowSetForSupple>();
            ShadowSetForSupples4 = new HashSet<ShadowSetForSupple>();
            ShadowSetForSupples5 = new HashSet<ShadowSetForSupple>();
            ShadowSetForSupples6 = new HashSet<ShadowSetForSupple>();
            ShadowSetForSupples7 = new HashSet<ShadowSetForSupple>();
            ShadowSetForSupples8 = new HashSet<ShadowSetForSupple>();
            ShadowSetForSupples9 = new HashSet<ShadowSetForSupple>();
            ShadowSetForSupples10 = new HashSet<ShadowSetForSupple>();
            ShadowSetForSupples11 = new HashSet<ShadowSetForSupple>();
            ShadowSetForSupples12 = new HashSet<ShadowSetForSupple>();
            ShadowSetForSupples13 = new HashSet<ShadowSetForSupple>();
            ShadowSetForSupples14 = new HashSet<ShadowSetForSupple>();
            ShadowSetForSupples15 = new HashSet<ShadowSetForSupple>();
            ShadowSetForSupples16 = new HashSet<ShadowSetForSupple>();
            ShadowSetForSupples17 = new HashSet<ShadowSetForSupple>();
            ShadowSetForSupples18 = new HashSet<ShadowSetForSupple>();
            ShadowSetForSupples19 = new HashSet<ShadowSetForSupple>();
            ShadowSetForSupples20 = new HashSet<ShadowSetForSupple>();
            ShadowSetForSupples41 = new HashSet<ShadowSetForSupple>();
            ClassesYardingSystems = new HashSet<ClassesYardingSystem>();
            ShadowSetForDatas20 = new HashSet<ShadowSetForData>();
            // A second set of ClassesTreeSpecy next to ClassesTreeSpecies; the two are filled
            // independently, so a species may sit in either, both or neither.
            ClassesTreeSpecies1 = new HashSet<ClassesTreeSpecy>();
            ClassesReforestGrades = new HashSet<ClassesReforestGrade>();
            ShadowSetForDatas141 = new HashSet<ShadowSetForData>();
            ShadowSetForSupples191 = new HashSet<ShadowSetForSupple>();
        }
        #endregion
        /// <summary>
        /// Id and CompanyFolderId are non-nullable ints, so a new Shadow starts with both at 0
        /// until something assigns them.
        /// </summary>
        public int Id { get; set; }
        public int CompanyFolderId { get; set; }
        /// <summary>
        /// Name is a plain string with no length or null check here; it is null on a new instance.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// CompanyFolder and CompanyFolderId both name the owner; nothing in this class keeps them
        /// in agreement, so setting one leaves the other unchanged.
        /// </summary>
        public virtual CompanyFolder CompanyFolder { get; set; }
        /// <summary>
        /// The collection properties are virtual so a derived type can override them, and typed as
        /// ICollection so any collection can replace the HashSet the constructor puts in.
        /// </summary>
        public virtual ICollection<ShadowSetForData> ShadowSetForDatas { get; set; }
        public virtual ICollection<ShadowSetForData> ShadowSetForDatas1 { get; set; }
        public virtual ICollection<ShadowSetForData> ShadowSetForDatas2 { get; set; }
        public virtual ICollection<ShadowSetForData> ShadowSetForDatas3 { get; set; }
        public virtual ICollection<ShadowSetForData> ShadowSetForDatas4 { get; set; }
        public virtual ICollection<ShadowSetForData> ShadowSetForDatas5 { get; set; }
        public virtual ICollection<ShadowSetForData> ShadowSetForDatas6 { get; set; }
        public virtual ICollection<ShadowSetForData> ShadowSetForDatas7 { get; set; }
        public virtual ICollection<ShadowSetForData> ShadowSetForDatas8 { get; set; }
        public virtual ICollection<ShadowSetForData> ShadowSetForDatas10 { get; set; }
        public virtual ICollection<ShadowSetForRule> ShadowSetForRules { get; set; }
        public virtual ICollection<ShadowSetForRule> ShadowSetForRules1 { get; set; }
        public virtual ICollection<ShadowSetForRule> ShadowSetForRules2 { get; set; }
        public virtual ICollection<ShadowSetForRule> ShadowSetForRules3 { get; set; }
        public virtual ICollection<ShadowSetForRule> ShadowSetForRules4 { get; set; }
        public virtual ICollection<ShadowSetForRule> ShadowSetForRules8 { get; set; }
        public virtual ICollection<ShadowSetForRule> ShadowSetForRules9 { get; set; }
        public virtual ICollection<SupplementaryData> SupplementaryDatas { get; set; }
        public virtual ICollection<ShadowSetForData> ShadowSetForDatas13 { get; set; }
        public virtual ICollection<ClassesAdjustment> ClassesAdjustments { get; set; }
        public virtual ICollection<ClassesLogDia> ClassesLogDias { get; set; }
        public virtual ICollection<ClassesLogGrade> ClassesLogGrades { get; set; }
        public virtual ICollection<ClassesLogLength> ClassesLogLengths { get; set; }
        public virtual ICollection<ClassesLogSort> ClassesLogSorts { get; set; }
        public virtual ICollection<ClassesPilingGrade> ClassesPilingGrades { get; set; }
        public virtual ICollection<ClassesPilingLength> ClassesPilingLengths { get; set; }
        public virtual ICollection<ClassesPoleGrade> ClassesPoleGrades { get; set; }
        public virtual ICollection<ClassesPoleLength> ClassesPoleLengths { get; set; }
        public virtual ICollection<ClassesStandDia> ClassesStandDias { get; set; }
        public virtual ICollection<ClassesStandSource> ClassesStandSources { get; set; }
        public virtual ICollection<ClassesTreeSource> ClassesTreeSources { get; set; }
        public virtual ICollection<ClassesTreeSpecy> ClassesTreeSpecies { get; set; }
        public virtual ICollection<ClassesTreeStatu> ClassesTreeStatus { get; set; }
        public virtual ICollection<RulesASubO> RulesASubOes { get; set; }
        public virtual ICollection<RulesBarkFactor> RulesBarkFactors { get; set; }
        public virtual ICollection<RulesBoardFoot> RulesBoardFeet { get; set; }
        public virtual ICollection<RulesCubicFoot> RulesCubicFeet { get; set; }
        public virtual ICollection<RulesFormFactor> RulesFormFactors { get; set; }
        public virtual ICollection<RulesNormality> RulesNormalities { get; set; }
        public virtual ICollection<RulesPrioritySelector> RulesPrioritySelectors { get; set; }
        public virtual ICollection<RulesYield> RulesYields { get; set; }
        public virtual ICollection<ClassesHaulingCost> ClassesHaulingCosts { get; set; }
        public virtual ICollection<ShadowSetForData> ShadowSetForDatas14 { get; set; }
        public virtual ICollection<ClassesCost> ClassesCosts { get; set; }
        public virtual ICollection<ShadowSetForData> ShadowSetForDatas9 { get; set; }
        public virtual ICollection<ShadowSetForData> ShadowSetForDatas15 { get; set; }
        public virtual ICollection<ShadowSetForData> ShadowSetForDatas21 { get; set; }
        public virtual ICollection<ShadowSetForData> ShadowSetForDatas91 { get; set; }
        public virtual ICollection<ShadowSetForData> ShadowSetForDatas101 { get; set; }
        public virtual ICollection<ShadowSetForData> ShadowSetForDatas111 { get; set; }
        public virtual ICollection<ShadowSetForData> ShadowSetForDatas121 { get; set; }
        public virtual ICollection<ClassesLogPricing> ClassesLogPricings { get; set; }
        public virtual ICollection<ClassesPilingPricing> ClassesPilingPricings { get; set; }
        public virtual ICollection<ClassesPolePricing> ClassesPolePricings { get; set; }
        public virtual ICollection<ShadowSetForData> ShadowSetForDatas81 { get; set; }
        public virtual ICollection<ShadowSetForData> ShadowSetForDatas122 { get; set; }
        public virtual ICollection<ShadowSetForData> ShadowSetForDatas125 { get; set; }
        public virtual ICollection<ShadowSetForSupple> ShadowSetForSupples { get; set; }
        public virtual ICollection<ShadowSetForSupple> ShadowSetForSupples1 { get; set; }
        public virtual ICollection<ShadowSetForSupple> ShadowSetForSupples2 { get; set; }
        public virtual ICollection<ShadowSetForSupple> ShadowSetForSupples3 { get; set; }
        public virtual ICollection<ShadowSetForSupple> ShadowSetForSupples4 { get; set; }
        public virtual ICollection<ShadowSetForSupple> ShadowSetForSupples5 { get; set; }
        public virtual ICollection<ShadowSetForSupple> ShadowSetForSupples6 { get; set; }
        public virtual ICollection<ShadowSetForSupple> ShadowSetForSupples7 { get; set; }
        public virtual ICollection<ShadowSetForSupple> ShadowSetForSupples8 { get; set; }
        public virtual ICollection<ShadowSetForSupple> ShadowSetForSupples9 { get; set; }
        public virtual ICollection<ShadowSetForSupple> ShadowSetForSupples10 { get; set; }
        public virtual ICollection<ShadowSetForSupple> ShadowSetForSupples11 { get; set; }
        public virtual ICollection<ShadowSetForSupple> ShadowSetForSupples12 { get; set; }
        public virtual ICollection<ShadowSetForSupple> ShadowSetForSupples13 { get; set; }
        public virtual ICollection<ShadowSetForSupple> ShadowSetForSupples14 { get; set; }
        public virtual ICollection<ShadowSetForSupple> ShadowSetForSupples15 { get; set; }
        public virtual ICollection<ShadowSetForSupple> ShadowSetForSupples16 { get; set; }
        public virtual ICollection<ShadowSetForSupple> ShadowSetForSupples17 { get; set; }
        public virtual ICollection<ShadowSetForSupple> ShadowSetForSupples18 { get; set; }
        public virtual ICollection<ShadowSetForSupple> ShadowSetForSupples19 { get; set; }
        public virtual ICollection<ShadowSetForSupple> ShadowSetForSupples20 { get; set; }
        public virtual ICollection<ShadowSetForSupple> ShadowSetForSupples41 { get; set; }
        public virtual ICollection<ClassesYardingSystem> ClassesYardingSystems { get; set; }
        public virtual ICollection<ShadowSetForData> ShadowSetForDatas20 { get; set; }
        public virtual ICollection<ClassesTreeSpecy> ClassesTreeSpecies1 { get; set; }
        public virtual ICollection<ClassesReforestGrade> ClassesReforestGrades { get; set; }
        public virtual ICollection<ShadowSetForData> ShadowSetForDatas141 { get; set; }
        public virtual ICollection<ShadowSetForSupple> ShadowSetForSupples191 { get; set; }
    }

    /// <summary>
    /// Cruiser group, used by stand data and mapped to cruiser values.
    /// </summary>
    public class GroupCruiser : IFolder, Ided, ITableName
    {
        #region Goilerplate
        /// <summary>
        /// Unlike every other type here, whose table name equals its class name, this returns the
        /// plural "GroupCruisers", and as a literal it will not follow a rename of the class.
        /// </summary>
        public string TableName() => "GroupCruisers";

        /// <summary>
        /// Both sets start empty, so a new cruiser group is linked to no stand data and no cruiser
        /// mapping until entries are added.
        /// </summary>
        public GroupCruiser()
        {
            DataStandMains = new HashSet<DataStandMain>();
            MapCruiserGroups = new HashSet<MapCruiserGroup>();
        }
        #endregion
        /// <summary>
        /// Id and CompanyFolderId default to 0 on a new instance; CompanyFolderId cannot be null,
        /// so a cruiser group always stores some folder id.
        /// </summary>
        public int Id { get; set; }
        public int CompanyFolderId { get; set; }
        /// <summary>
        /// GroupCruiser has a Name but no Abbrev and does not implement IGroup, unlike the species
        /// group types below.
        /// </summary>
        public string Name { get; set; }

        public virtual CompanyFolder CompanyFolder { get; set; }
        /// <summary>
        /// DataStandMains and MapCruiserGroups are filled independently; a group may appear in
        /// stand data without any cruiser mapping, or the other way round.
        /// </summary>
        public virtual ICollection<DataStandMain> DataStandMains { get; set; }
        public virtual ICollection<MapCruiserGroup> MapCruiserGroups { get; set; }
    }

    /// <summary>
    /// Tree sort and grade combo, sometimes simply called a group.
    /// </summary>
    public class GroupSpeciesSortGrade : IFolder, Ided, IGroup, ITableName
    {
        #region Goilerplate
        /// <summary>
        /// A literal equal to the class name; unlike nameof, it stays unchanged if the class is
        /// renamed.
        /// </summary>
        public string TableName() => "GroupSpeciesSortGrade";
        /// <summary>
        /// Starts both sets empty, so a new sort and grade group holds no log sort or log grade
        /// entries.
        /// </summary>
        public GroupSpeciesSortGrade()
        {
            ClassesLogSort = new HashSet<ClassesLogSort>();
            ClassesLogGrade = new HashSet<ClassesLogGrade>();
        }
        #endregion
        public int Id { get; set; }
        public int CompanyFolderId { get; set; }
        /// <summary>
        /// Abbrev and Name are plain strings with no length, uniqueness or null check here; both
        /// are null on a new instance.
        /// </summary>
        public string Abbrev { get; set; }
        public string Name { get; set; }

        public virtual CompanyFolder CompanyFolder { get; set; }
        /// <summary>
        /// Despite the singular names, ClassesLogSort and ClassesLogGrade each hold many entries;
        /// Shadow keeps its own ClassesLogSorts and ClassesLogGrades, which are separate sets from
        /// these.
        /// </summary>
        public virtual ICollection<ClassesLogSort> ClassesLogSort { get; set; }
        public virtual ICollection<ClassesLogGrade> ClassesLogGrade { get; set; }
    }

    /// <summary>
    /// Tree species group, also known as SpeciesGroup
    /// </summary>
    public class GroupSpeciesASubO : IFolder, Ided, IGroup, ITableName
    {
        #region Boilerplate
        /// <summary>
        /// Literal equal to the class name; the species group types below follow the same pattern
        /// with their own names.
        /// </summary>
        public string TableName() => "GroupSpeciesASubO";
        /// <summary>
        /// Starts the species set and the rule set empty; nothing requires a group to hold any
        /// species or rule.
        /// </summary>
        public GroupSpeciesASubO()
        {
            ClassesTreeSpecies = new HashSet<ClassesTreeSpecy>();
            RulesASubOes = new HashSet<RulesASubO>();
        }
        #endregion
        public int Id { get; set; }
        public int CompanyFolderId { get; set; }
        /// <summary>
        /// Abbrev and Name are unchecked strings, null until assigned.
        /// </summary>
        public string Abbrev { get; set; }
        public string Name { get; set; }


        public virtual CompanyFolder CompanyFolder { get; set; }
        /// <summary>
        /// A RulesASubO points back through its nullable GroupSpeciesASubOId, so a rule may belong
        /// to this group or to none, and this set is not filled automatically from that id.
        /// </summary>
        public virtual ICollection<ClassesTreeSpecy> ClassesTreeSpecies { get; set; }
        public virtual ICollection<RulesASubO> RulesASubOes { get; set; }
    }

    /// <summary>
    /// Tree species group, also known as SpeciesGroup, optional Rule element.
    /// </summary>
    public class GroupSpeciesBarkFactor : IFolder, Ided, IGroup, ITableName
    {
        #region Boilerplate
        /// <summary>
        /// Literal table name equal to the class name.
        /// </summary>
        public string TableName() => "GroupSpeciesBarkFactor";
        public GroupSpeciesBarkFactor()
        {
            // Same shape as GroupSpeciesASubO; only the rule type in the second set and the table
            // name differ.
            ClassesTreeSpecies = new HashSet<ClassesTreeSpecy>();
            RulesBarkFactors = new HashSet<RulesBarkFactor>();
        }
        #endregion
        public int Id { get; set; }
        public int CompanyFolderId { get; set; }
        public string Abbrev { get; set; }
        public string Name { get; set; }

        public virtual CompanyFolder CompanyFolder { get; set; }
        public virtual ICollection<ClassesTreeSpecy> ClassesTreeSpecies { get; set; }
        /// <summary>
        /// RulesBarkFactor stores a nullable GroupSpeciesBarkFactorId, so a bark factor rule can
        /// exist with no group; this set and that id are kept separately.
        /// </summary>
        public virtual ICollection<RulesBarkFactor> RulesBarkFactors { get; set; }
    }

    /// <summary>
    /// Tree species group, also known as SpeciesGroup, optional Rule element.
    /// </summary>
    public class GroupSpeciesFormFactor : IFolder, Ided, IGroup, ITableName
    {
        #region Boilerplate
        /// <summary>
        /// Literal table name equal to the class name.
        /// </summary>
        public string TableName() => "GroupSpeciesFormFactor";
        public GroupSpeciesFormFactor()
        {
            ClassesTreeSpecies = new HashSet<ClassesTreeSpecy>();
            // Starts the species set and the form factor rule set empty.
            RulesFormFactors = new HashSet<RulesFormFactor>();
        }
        #endregion
        public int Id { get; set; }
        public int CompanyFolderId { get; set; }
        public string Abbrev { get; set; }
        public string Name { get; set; }

        public virtual CompanyFolder CompanyFolder { get; set; }
        public virtual ICollection<ClassesTreeSpecy> ClassesTreeSpecies { get; set; }
        /// <summary>
        /// Form factor rules grouped here are held in their own set, apart from Shadow's
        /// RulesFormFactors.
        /// </summary>
        public virtual ICollection<RulesFormFactor> RulesFormFactors { get; set; }
    }

    /// <summary>
    /// Tree species group for the yield rules.
    /// </summary>
    public class GroupSpeciesYield : IFolder, Ided, IGroup, ITableName
    {
        #region Boilerplate
        /// <summary>
        /// Literal table name equal to the class name.
        /// </summary>
        public string TableName() => "GroupSpeciesYield";
        public GroupSpeciesYield()
        {
            // Starts the species set and the yield rule set empty, matching the other species
            // group types.
            ClassesTreeSpecies = new HashSet<ClassesTreeSpecy>();
            RulesYields = new HashSet<RulesYield>();
        }
        #endregion
        public int Id { get; set; }
        public int CompanyFolderId { get; set; }
        public string Abbrev { get; set; }
        public string Name { get; set; }

        public virtual CompanyFolder CompanyFolder { get; set; }
        public virtual ICollection<ClassesTreeSpecy> ClassesTreeSpecies { get; set; }
        /// <summary>
        /// Yield rules grouped here are held apart from Shadow's RulesYields; adding to one set
        /// does not add to the other.
        /// </summary>
        public virtual ICollection<RulesYield> RulesYields { get; set; }
    }
}
