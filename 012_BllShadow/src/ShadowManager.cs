/*
 * Maps shadowed categories and supple titles onto the nullable shadow-id columns of three kinds of
 * shadow set (data, rule and supple), and reads, sets, clones and swaps those sets for projects
 * and stands. A project change goes through changeShadowLinksForProject: for tree species and
 * yarding system it first runs raw SQL that re-points the project's rows at the new shadow, then
 * it writes the id into the set, and the caller's Save commits the set. Stand sets hold only
 * overrides, because juggleEntries stores null whenever a stand's choice equals its project's id.
 * Other methods delete a shadow's rows by SQL, list the shadow tables of a company folder, find
 * which sets or stands use a shadow, and raise Flags telling callers what to refresh. Each SQL
 * script is picked per database mechanism, with one variant for SQLite and another for everything
 * else.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using System.Data.SqlClient;
using ObneBex;
using Db_Two2;
using Common;
using DbAccess;
using DbDrivers;
using System.Data.Common;
namespace BllShadow
{
    /// <summary>
    /// Keeps no fields, so every method works only on the handler, entities and flags passed in,
    /// and one instance can serve any number of calls.
    /// </summary>
    public class ShadowManager
    {
        /// <summary>
        /// Convenience form that reloads the project's current data and rule sets through the
        /// handler by their ids. It passes them, with the project id, to the full overload below,
        /// which also saves. Both dbproject.ShadowSetForData and dbproject.ShadowSetForRule must be
        /// non-null, since their Id is read directly.
        /// </summary>
        public void SetShadowSetEntry(One8Handler db, ShadowedObject shadowclass, int? nooShadowId, DataProjectMain dbproject)
        {
            ShadowSetForData s = db.DataShadows.GetOne(dbproject.ShadowSetForData.Id);
            ShadowSetForRule x = db.RuleShadows.GetOne(dbproject.ShadowSetForRule.Id);
            SetShadowSetEntry(db, shadowclass, nooShadowId, dbproject.Id, s, x);

        }
        /// <summary>
        /// Changes the project-level link for one category in three steps: an optional raw SQL
        /// relink, then the id written into the matching set field, then one Save. A null
        /// nooShadowId clears the entry. dss must be non-null for class categories and rss for rule
        /// categories, because only the targeted set is dereferenced.
        /// </summary>
        public void SetShadowSetEntry(One8Handler db, ShadowedObject shadowclass, int? nooShadowId, int projectid, ShadowSetForData dss, ShadowSetForRule rss)
        {
            // Log diameter and log length always move together: asking for either one sets both
            // entries to the same id, diameter first. This matches customLoadDualShadowTable,
            // which offers only shadows whose id holds both kinds of table.
            if (shadowclass == ShadowedObject.LogLength || shadowclass == ShadowedObject.LogDia)
            {
                changeShadowLinksForProject(db, projectid, dss, rss, ShadowedObject.LogDia, nooShadowId);
                changeShadowLinksForProject(db, projectid, dss, rss, ShadowedObject.LogLength, nooShadowId);
                // a diameter bucket change requires that length ALSO recompute, so hardwire that change
                // in..
            }
            else
            {
                changeShadowLinksForProject(db, projectid, dss, rss, shadowclass, nooShadowId);
            }
            // A single Save after both passes commits the in-memory set changes together. Any
            // relink SQL was already sent to the database inside changeShadowLinksForProject
            // before this point.
            db.Save();


        }
        /// <summary>
        /// Returns the id of the shadow called name in folder folderid, creating it when the
        /// caller's handler finds none. The lookup uses db, but creation uses a separate handler,
        /// so the new row is committed at once whatever db has pending, and db itself does not
        /// track the returned entity.
        /// </summary>
        public int FindOrAddShadowTableName(One8Handler db, int folderid, string name)
        {
            var ftb = db.Shadows.Get(folderid, name);
            if (ftb != null)
            {
                return ftb.Id;
            }
            else
            {
                // The separate handler is disposed when the using block ends. ftb.Id is read only
                // after editdb.Save() has written the new row.
                using (var editdb = new DbHandler(WhichDb.SuperAce22)._One8Handler)
                {
                    // The new shadow is given only its name and folder; no other field is set
                    // before the save.
                    ftb = new Shadow { Name = name, CompanyFolderId = folderid };
                    editdb.Shadows.Add(ftb);
                    editdb.Save();
                    return ftb.Id;
                }

            }
        }
        /// <summary>
        /// Writes the chosen id into the project's supple set in memory and saves through db; the
        /// handler is not used to look the set up. An unlisted title leaves the set unchanged, but
        /// Save still runs. dbproject.ShadowSetForSupple must be non-null.
        /// </summary>
        public void SetSuppleSetEntry(One8Handler db, SuppleTitles title, int? nooShadowId, DataProjectMain dbproject)
        {
            setProjectSuppleSetEntry(dbproject.ShadowSetForSupple, title, nooShadowId);
            db.Save();
        }
        /// <summary>
        /// Reads the current shadow id for one category. Class categories come from the data set
        /// and rule categories, Yield among them, from the rule set. The null-conditional reads
        /// make a null set yield null instead of throwing, and unlisted values also give null;
        /// UnwindLinkage relies on both when it walks every enum value.
        /// </summary>
        public int? GetShadowSetEntry(ShadowSetForData dataset, ShadowSetForRule ruleset, ShadowedObject shadowclass)
        {
            switch (shadowclass)
            {
                case ShadowedObject.TreeSpecies: return dataset?.ClassesTreeSpeciesShadowId;
                case ShadowedObject.LogSort: return dataset?.ClassesLogSortShadowId;
                case ShadowedObject.LogGrade: return dataset?.ClassesLogGradeShadowId;
                case ShadowedObject.LogLength: return dataset?.ClassesLogLengthShadowId;
                case ShadowedObject.LogDia: return dataset?.ClassesLogDiaShadowId;
                case ShadowedObject.LogPricing: return dataset?.ClassesLogPricingShadowId;
                case ShadowedObject.PolePricing: return dataset?.ClassesPolePricingShadowId;
                case ShadowedObject.PoleGrade: return dataset?.ClassesPoleGradeShadowId;
                case ShadowedObject.PoleLength: return dataset?.ClassesPoleLengthShadowId;
                case ShadowedObject.PilingPricing: return dataset?.ClassesPilingPricingShadowId;
                case ShadowedObject.PilingGrade: return dataset?.ClassesPilingGradeShadowId;
                case ShadowedObject.PilingLength: return dataset?.ClassesPilingLengthShadowId;
                case ShadowedObject.ReforestGrade: return dataset?.ClassesReforestGradeShadowId;
                case ShadowedObject.CoreCost: return dataset?.ClassesCostCoreShadowId;
                case ShadowedObject.HaulingCost: return dataset?.ClassesHaulingCostShadowId;
                case ShadowedObject.Adjustment: return dataset?.ClassesAdjustmentShadowId;
                case ShadowedObject.ASubO: return ruleset?.RulesASubOShadowId;
                case ShadowedObject.BarkFactor: return ruleset?.RulesBarkFactorShadowId;
                case ShadowedObject.BdFtRule: return ruleset?.RulesBoardFootShadowId;
                case ShadowedObject.CuFtRule: return ruleset?.RulesCubicFootShadowId;
                case ShadowedObject.FormFactor: return ruleset?.RulesFormFactorShadowId;
                case ShadowedObject.DomPriority: return ruleset?.RulesPrioritySelectorShadowId;
                case ShadowedObject.Yield: return ruleset?.RulesYieldShadowId;
                case ShadowedObject.YardingSystem: return dataset?.ClassesYardingSystemShadowId;
                case ShadowedObject.StandSource: return dataset?.ClassesStandSourceShadowId;

                default:

                    return null;
            }
        }
        /// <summary>
        /// Type-keyed counterpart of the enum lookup. It matches on typeof(T).Name only, so a type
        /// with the same simple name in another namespace maps the same way. It covers the tree
        /// source and tree status columns, which have no ShadowedObject case, and returns null for
        /// a null set or an unlisted type.
        /// </summary>
        public int? GetShadowSetEntry<T>(ShadowSetForData dataset)
        {
            switch (typeof(T).Name)
            {
                case nameof(ClassesAdjustment): return dataset?.ClassesAdjustmentShadowId;
                // ClassesCost maps to the core-cost column, as CoreCost does in the enum lookup.
                case nameof(ClassesCost): return dataset?.ClassesCostCoreShadowId;
                case nameof(ClassesHaulingCost): return dataset?.ClassesHaulingCostShadowId;
                case nameof(ClassesLogDia): return dataset?.ClassesLogDiaShadowId;
                case nameof(ClassesLogGrade): return dataset?.ClassesLogGradeShadowId;
                case nameof(ClassesLogLength): return dataset?.ClassesLogLengthShadowId;
                case nameof(ClassesLogPricing): return dataset?.ClassesLogPricingShadowId;
                case nameof(ClassesLogSort): return dataset?.ClassesLogSortShadowId;
                case nameof(ClassesPilingGrade): return dataset?.ClassesPilingGradeShadowId;
                case nameof(ClassesPilingLength): return dataset?.ClassesPilingLengthShadowId;
                case nameof(ClassesPilingPricing): return dataset?.ClassesPilingPricingShadowId;
                case nameof(ClassesPoleGrade): return dataset?.ClassesPoleGradeShadowId;
                case nameof(ClassesPoleLength): return dataset?.ClassesPoleLengthShadowId;
                case nameof(ClassesPolePricing): return dataset?.ClassesPolePricingShadowId;
                case nameof(ClassesReforestGrade): return dataset?.ClassesReforestGradeShadowId;
                case nameof(ClassesStandSource): return dataset?.ClassesStandSourceShadowId;
                case nameof(ClassesTreeSource): return dataset?.ClassesTreeSourceShadowId;
                case nameof(ClassesTreeSpecy): return dataset?.ClassesTreeSpeciesShadowId;
                case nameof(ClassesTreeStatu): return dataset?.ClassesTreeStatusShadowId;
                case nameof(ClassesYardingSystem): return dataset?.ClassesYardingSystemShadowId;
                default: return null;
            }
        }
        /// <summary>
        /// Returns the supple set's id for one title, or null for an unlisted title. Unlike the
        /// data and rule lookups there is no null-conditional here, so a null dataset throws
        /// NullReferenceException.
        /// </summary>
        public int? GetSuppleSetEntry(ShadowSetForSupple dataset, SuppleTitles title)
        {
            switch (title)
            {
                case SuppleTitles.ASPECT: return dataset.SuppleAspectShadowId;
                case SuppleTitles.CATEGORY: return dataset.SuppleCategoryShadowId;
                case SuppleTitles.COMPONENT: return dataset.SuppleComponentShadowId;
                case SuppleTitles.CROWNPOSITION: return dataset.SuppleCrownPositionShadowId;
                case SuppleTitles.CROWNRATIO: return dataset.SuppleCrownRatioShadowId;
                case SuppleTitles.DAMAGE: return dataset.SuppleDamageShadowId;
                case SuppleTitles.ENVIRONMENT: return dataset.SuppleEnvironmentShadowId;
                case SuppleTitles.LANDFORM: return dataset.SuppleLandformShadowId;
                case SuppleTitles.NONSTOCKED: return dataset.SuppleNonStockedShadowId;
                case SuppleTitles.NONTIMBERED: return dataset.SuppleNonTimberedShadowId;
                case SuppleTitles.ROAD: return dataset.SuppleRoadShadowId;
                case SuppleTitles.SEEDZONE: return dataset.SuppleSeedZoneShadowId;
                case SuppleTitles.SLASHDISTRIBUTION: return dataset.SuppleSlashDistributionShadowId;
                case SuppleTitles.SOIL: return dataset.SuppleSoilShadowId;
                case SuppleTitles.STATUS: return dataset.SuppleStatusShadowId;
                case SuppleTitles.STREAM: return dataset.SuppleStreamShadowId;
                case SuppleTitles.TAX: return dataset.SuppleTaxShadowId;
                case SuppleTitles.TREATMENT: return dataset.SuppleTreatmentShadowId;
                case SuppleTitles.TREESOURCE: return dataset.SuppleTreeSourceShadowId;
                case SuppleTitles.USERDEFINED: return dataset.SuppleUserDefinedShadowId;
                case SuppleTitles.VEGETATION: return dataset.SuppleVegetationShadowId;
                case SuppleTitles.VIGOR: return dataset.SuppleVigorShadowId;
                case SuppleTitles.WOODTYPE: return dataset.SuppleWoodtypeShadowId;
                default: return null;
            }

        }

        /// <summary>
        /// Writes nooShadowId into the one field that matches the category; null clears it. Only
        /// the set owning that field is dereferenced, so ruleset may be null when setting a class
        /// category and dataset may be null for a rule category. Unlisted values do nothing.
        /// Nothing is saved here; SetShadowSetEntry saves afterwards.
        /// </summary>
        public void SetProjectShadowSetEntry(ShadowSetForData dataset, ShadowSetForRule ruleset, ShadowedObject shadowclass, int? nooShadowId)
        {
            switch (shadowclass)
            {
                case ShadowedObject.TreeSpecies: dataset.ClassesTreeSpeciesShadowId = nooShadowId; break;
                case ShadowedObject.LogSort: dataset.ClassesLogSortShadowId = nooShadowId; break;
                case ShadowedObject.LogGrade: dataset.ClassesLogGradeShadowId = nooShadowId; break;
                case ShadowedObject.LogLength: dataset.ClassesLogLengthShadowId = nooShadowId; break;
                case ShadowedObject.LogDia: dataset.ClassesLogDiaShadowId = nooShadowId; break;
                case ShadowedObject.LogPricing: dataset.ClassesLogPricingShadowId = nooShadowId; break;
                case ShadowedObject.PolePricing: dataset.ClassesPolePricingShadowId = nooShadowId; break;
                case ShadowedObject.PoleGrade: dataset.ClassesPoleGradeShadowId = nooShadowId; break;
                case ShadowedObject.PoleLength: dataset.ClassesPoleLengthShadowId = nooShadowId; break;
                case ShadowedObject.PilingPricing: dataset.ClassesPilingPricingShadowId = nooShadowId; break;
                case ShadowedObject.PilingGrade: dataset.ClassesPilingGradeShadowId = nooShadowId; break;
                case ShadowedObject.PilingLength: dataset.ClassesPilingLengthShadowId = nooShadowId; break;
                case ShadowedObject.ReforestGrade: dataset.ClassesReforestGradeShadowId = nooShadowId; break;
                case ShadowedObject.CoreCost: dataset.ClassesCostCoreShadowId = nooShadowId; break;
                case ShadowedObject.HaulingCost: dataset.ClassesHaulingCostShadowId = nooShadowId; break;
                case ShadowedObject.Adjustment: dataset.ClassesAdjustmentShadowId = nooShadowId; break;
                case ShadowedObject.YardingSystem: dataset.ClassesYardingSystemShadowId = nooShadowId; break;
                case ShadowedObject.StandSource: dataset.ClassesStandSourceShadowId = nooShadowId; break;
                case ShadowedObject.ASubO: ruleset.RulesASubOShadowId = nooShadowId; break;
                case ShadowedObject.BarkFactor: ruleset.RulesBarkFactorShadowId = nooShadowId; break;
                case ShadowedObject.BdFtRule: ruleset.RulesBoardFootShadowId = nooShadowId; break;
                case ShadowedObject.CuFtRule: ruleset.RulesCubicFootShadowId = nooShadowId; break;
                case ShadowedObject.FormFactor: ruleset.RulesFormFactorShadowId = nooShadowId; break;
                case ShadowedObject.DomPriority: ruleset.RulesPrioritySelectorShadowId = nooShadowId; break;
                case ShadowedObject.Yield: ruleset.RulesYieldShadowId = nooShadowId; break;

                default:
                    break;
            }
        }
        /// <summary>
        /// Stores a stand-level override in standset, measured against the project's set. The stand
        /// field gets null when the chosen id equals the project's, and the chosen id otherwise.
        /// The result tells whether the stand now keeps its own id. Example: project log grade 7
        /// with choice 7 gives null and false, and choice 9 gives 9 and true. Rule categories and
        /// unlisted values leave standset untouched and return false. projectset must be non-null.
        /// </summary>
        public bool SetStandShadowSetEntry(ShadowSetForData projectset, ShadowSetForData standset,ShadowedObject shadowclass, int? nooShadowId)
        {
            switch (shadowclass)
            {
                case ShadowedObject.TreeSpecies:
                    standset.ClassesTreeSpeciesShadowId = juggleEntries(projectset.ClassesTreeSpeciesShadowId, nooShadowId);
                    return standset.ClassesTreeSpeciesShadowId.HasValue;
                case ShadowedObject.LogSort:
                    standset.ClassesLogSortShadowId = juggleEntries(projectset.ClassesLogSortShadowId, nooShadowId);
                    return standset.ClassesLogSortShadowId.HasValue;
                case ShadowedObject.LogGrade:
                    standset.ClassesLogGradeShadowId = juggleEntries(projectset.ClassesLogGradeShadowId, nooShadowId);
                    return standset.ClassesLogGradeShadowId.HasValue;
                case ShadowedObject.LogLength:
                    standset.ClassesLogLengthShadowId = juggleEntries(projectset.ClassesLogLengthShadowId, nooShadowId);
                    return standset.ClassesLogLengthShadowId.HasValue;
                case ShadowedObject.LogDia:
                    standset.ClassesLogDiaShadowId = juggleEntries(projectset.ClassesLogDiaShadowId, nooShadowId);
                    return standset.ClassesLogDiaShadowId.HasValue;
                case ShadowedObject.LogPricing:
                    standset.ClassesLogPricingShadowId = juggleEntries(projectset.ClassesLogPricingShadowId, nooShadowId);
                    return standset.ClassesLogPricingShadowId.HasValue;
                case ShadowedObject.PolePricing:
                    standset.ClassesPolePricingShadowId = juggleEntries(projectset.ClassesPolePricingShadowId, nooShadowId);
                    return standset.ClassesPolePricingShadowId.HasValue;
                case ShadowedObject.PoleGrade:
                    standset.ClassesPoleGradeShadowId = juggleEntries(projectset.ClassesPoleGradeShadowId, nooShadowId);
                    return standset.ClassesPoleGradeShadowId.HasValue;
                case ShadowedObject.PoleLength:
                    standset.ClassesPoleLengthShadowId = juggleEntries(projectset.ClassesPoleLengthShadowId, nooShadowId);
                    return standset.ClassesPoleLengthShadowId.HasValue;
                case ShadowedObject.PilingPricing:
                    standset.ClassesPilingPricingShadowId = juggleEntries(projectset.ClassesPilingPricingShadowId, nooShadowId);
                    return standset.ClassesPilingPricingShadowId.HasValue;
                case ShadowedObject.PilingGrade:
                    standset.ClassesPilingGradeShadowId = juggleEntries(projectset.ClassesPilingGradeShadowId, nooShadowId);
                    return standset.ClassesPilingGradeShadowId.HasValue;
                case ShadowedObject.PilingLength:
                    standset.ClassesPilingLengthShadowId = juggleEntries(projectset.ClassesPilingLengthShadowId, nooShadowId);
                    return standset.ClassesPilingLengthShadowId.HasValue;
                case ShadowedObject.ReforestGrade:
                    standset.ClassesReforestGradeShadowId = juggleEntries(projectset.ClassesReforestGradeShadowId, nooShadowId);
                    return standset.ClassesReforestGradeShadowId.HasValue;
                case ShadowedObject.CoreCost:
                    standset.ClassesCostCoreShadowId = juggleEntries(projectset.ClassesCostCoreShadowId, nooShadowId);
                    return standset.ClassesCostCoreShadowId.HasValue;
                case ShadowedObject.HaulingCost:
                    standset.ClassesHaulingCostShadowId = juggleEntries(projectset.ClassesHaulingCostShadowId, nooShadowId);
                    return standset.ClassesHaulingCostShadowId.HasValue;
                case ShadowedObject.Adjustment:
                    standset.ClassesAdjustmentShadowId = juggleEntries(projectset.ClassesAdjustmentShadowId, nooShadowId);
                    return standset.ClassesAdjustmentShadowId.HasValue;
                case ShadowedObject.YardingSystem:
                    standset.ClassesYardingSystemShadowId = juggleEntries(projectset.ClassesYardingSystemShadowId, nooShadowId);
                    return standset.ClassesYardingSystemShadowId.HasValue;
                case ShadowedObject.StandSource:
                    standset.ClassesStandSourceShadowId = juggleEntries(projectset.ClassesStandSourceShadowId, nooShadowId);
                    return standset.ClassesStandSourceShadowId.HasValue;
                default:
                    return false;
            }
        }
        /// <summary>
        /// Private writer behind SetSuppleSetEntry. It puts nooShadowId into the project supple
        /// field for the title, where null clears it. Unlisted titles do nothing, and nothing is
        /// saved here.
        /// </summary>
        void setProjectSuppleSetEntry(ShadowSetForSupple supple, SuppleTitles title, int? nooShadowId)
        {
            switch (title)
            {
                case SuppleTitles.ASPECT: supple.SuppleAspectShadowId = nooShadowId; break;
                case SuppleTitles.CATEGORY: supple.SuppleCategoryShadowId = nooShadowId; break;
                case SuppleTitles.COMPONENT: supple.SuppleComponentShadowId = nooShadowId; break;
                case SuppleTitles.CROWNPOSITION: supple.SuppleCrownPositionShadowId = nooShadowId; break;
                case SuppleTitles.CROWNRATIO: supple.SuppleCrownRatioShadowId = nooShadowId; break;
                case SuppleTitles.DAMAGE: supple.SuppleDamageShadowId = nooShadowId; break;
                case SuppleTitles.ENVIRONMENT: supple.SuppleEnvironmentShadowId = nooShadowId; break;
                case SuppleTitles.LANDFORM: supple.SuppleLandformShadowId = nooShadowId; break;
                case SuppleTitles.NONSTOCKED: supple.SuppleNonStockedShadowId = nooShadowId; break;
                case SuppleTitles.NONTIMBERED: supple.SuppleNonTimberedShadowId = nooShadowId; break;
                case SuppleTitles.ROAD: supple.SuppleRoadShadowId = nooShadowId; break;
                case SuppleTitles.SEEDZONE: supple.SuppleSeedZoneShadowId = nooShadowId; break;
                case SuppleTitles.SLASHDISTRIBUTION: supple.SuppleSlashDistributionShadowId = nooShadowId; break;
                case SuppleTitles.SOIL: supple.SuppleSoilShadowId = nooShadowId; break;
                case SuppleTitles.STATUS: supple.SuppleStatusShadowId = nooShadowId; break;
                case SuppleTitles.STREAM: supple.SuppleStreamShadowId = nooShadowId; break;
                case SuppleTitles.TAX: supple.SuppleTaxShadowId = nooShadowId; break;
                case SuppleTitles.TREATMENT: supple.SuppleTreatmentShadowId = nooShadowId; break;
                case SuppleTitles.TREESOURCE: supple.SuppleTreeSourceShadowId = nooShadowId; break;
                case SuppleTitles.USERDEFINED: supple.SuppleUserDefinedShadowId = nooShadowId; break;
                case SuppleTitles.VEGETATION: supple.SuppleVegetationShadowId = nooShadowId; break;
                case SuppleTitles.VIGOR: supple.SuppleVigorShadowId = nooShadowId; break;
                case SuppleTitles.WOODTYPE: supple.SuppleWoodtypeShadowId = nooShadowId; break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Supple counterpart of SetStandShadowSetEntry. Each title's stand field gets null when
        /// the choice matches the project's id and the choice otherwise, but no result is returned.
        /// Both sets must be non-null, and unlisted titles change nothing.
        /// </summary>
        public void SetStandSuppleSetEntry(ShadowSetForSupple projectsupple, ShadowSetForSupple standsupple, SuppleTitles title, int? nooShadowId)
        {
            switch (title)
            {
                case SuppleTitles.ASPECT:
                    standsupple.SuppleAspectShadowId = juggleEntries(projectsupple.SuppleAspectShadowId, nooShadowId);
                    break;
                case SuppleTitles.CATEGORY:
                    standsupple.SuppleCategoryShadowId = juggleEntries(projectsupple.SuppleCategoryShadowId, nooShadowId);
                    break;
                case SuppleTitles.COMPONENT:
                    standsupple.SuppleComponentShadowId = juggleEntries(projectsupple.SuppleComponentShadowId, nooShadowId);
                    break;
                case SuppleTitles.CROWNPOSITION:
                    standsupple.SuppleCrownPositionShadowId = juggleEntries(projectsupple.SuppleCrownPositionShadowId, nooShadowId);
                    break;
                case SuppleTitles.CROWNRATIO:
                    standsupple.SuppleCrownRatioShadowId = juggleEntries(projectsupple.SuppleCrownRatioShadowId, nooShadowId);
                    break;
                case SuppleTitles.DAMAGE:
                    standsupple.SuppleDamageShadowId = juggleEntries(projectsupple.SuppleDamageShadowId, nooShadowId);
                    break;
                case SuppleTitles.ENVIRONMENT:
                    standsupple.SuppleEnvironmentShadowId = juggleEntries(projectsupple.SuppleEnvironmentShadowId, nooShadowId);
                    break;
                case SuppleTitles.LANDFORM:
                    standsupple.SuppleLandformShadowId = juggleEntries(projectsupple.SuppleLandformShadowId, nooShadowId);
                    break;
                case SuppleTitles.NONSTOCKED:
                    standsupple.SuppleNonStockedShadowId = juggleEntries(projectsupple.SuppleNonStockedShadowId, nooShadowId);
                    break;
                case SuppleTitles.NONTIMBERED:
                    standsupple.SuppleNonTimberedShadowId = juggleEntries(projectsupple.SuppleNonTimberedShadowId, nooShadowId);
                    break;
                case SuppleTitles.ROAD:
                    standsupple.SuppleRoadShadowId = juggleEntries(projectsupple.SuppleRoadShadowId, nooShadowId);
                    break;
                case SuppleTitles.SEEDZONE:
                    standsupple.SuppleSeedZoneShadowId = juggleEntries(projectsupple.SuppleSeedZoneShadowId, nooShadowId);
                    break;
                case SuppleTitles.SLASHDISTRIBUTION:
                    standsupple.SuppleSlashDistributionShadowId = juggleEntries(projectsupple.SuppleSlashDistributionShadowId, nooShadowId);
                    break;
                case SuppleTitles.SOIL:
                    standsupple.SuppleSoilShadowId = juggleEntries(projectsupple.SuppleSoilShadowId, nooShadowId);
                    break;
                case SuppleTitles.STATUS:
                    standsupple.SuppleStatusShadowId = juggleEntries(projectsupple.SuppleStatusShadowId, nooShadowId);
                    break;
                case SuppleTitles.STREAM:
                    standsupple.SuppleStreamShadowId = juggleEntries(projectsupple.SuppleStreamShadowId, nooShadowId);
                    break;
                case SuppleTitles.TAX:
                    standsupple.SuppleTaxShadowId = juggleEntries(projectsupple.SuppleTaxShadowId, nooShadowId);
                    break;
                case SuppleTitles.TREATMENT:
                    standsupple.SuppleTreatmentShadowId = juggleEntries(projectsupple.SuppleTreatmentShadowId, nooShadowId);
                    break;
                case SuppleTitles.TREESOURCE:
                    standsupple.SuppleTreeSourceShadowId = juggleEntries(projectsupple.SuppleTreeSourceShadowId, nooShadowId);
                    break;
                case SuppleTitles.USERDEFINED:
                    standsupple.SuppleUserDefinedShadowId = juggleEntries(projectsupple.SuppleUserDefinedShadowId, nooShadowId);
                    break;
                case SuppleTitles.VEGETATION:
                    standsupple.SuppleVegetationShadowId = juggleEntries(projectsupple.SuppleVegetationShadowId, nooShadowId);
                    break;
                case SuppleTitles.VIGOR:
                    standsupple.SuppleVigorShadowId = juggleEntries(projectsupple.SuppleVigorShadowId, nooShadowId);
                    break;
                case SuppleTitles.WOODTYPE:
                    standsupple.SuppleWoodtypeShadowId = juggleEntries(projectsupple.SuppleWoodtypeShadowId, nooShadowId);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Turns a stand's choice into what the stand set stores, so a stand records only ids that
        /// differ from its project's. Lifted int? equality treats two nulls as equal. Examples: (5,
        /// 5) gives null, (5, 8) gives 8, (null, 8) gives 8, (5, null) gives null and (null, null)
        /// gives null.
        /// </summary>
        int? juggleEntries(int? projfield, int? val)
        {
            if (val == projfield)
            {
                return null;
            }
            else
            {
                return val;
            }
        }

        /// <summary>
        /// Makes a new data set with the source's folder and every shadow column, including the
        /// harvest-system, variable-cost and log-price columns that the per-category methods here
        /// never touch. Project and stand owner ids are not copied, so the copy belongs to nothing
        /// until a caller such as SwapShadowSets attaches it. It is added to the handler but not
        /// saved.
        /// </summary>
        public ShadowSetForData Clone(One8Handler db, ShadowSetForData ssd)
        {
            var retVal = new ShadowSetForData();
            // Id is forced to 0 so the copy does not carry the source's key into the new row.
            retVal.Id = 0;
            retVal.CompanyFolderId = ssd.CompanyFolderId;
            retVal.ClassesAdjustmentShadowId = ssd.ClassesAdjustmentShadowId;
            retVal.ClassesCostCoreShadowId = ssd.ClassesCostCoreShadowId;
            retVal.ClassesCostVariableShadowId = ssd.ClassesCostVariableShadowId;
            retVal.ClassesHarvestSystemShadowId = ssd.ClassesHarvestSystemShadowId;
            retVal.ClassesHaulingCostShadowId = ssd.ClassesHaulingCostShadowId;
            retVal.ClassesLogDiaShadowId = ssd.ClassesLogDiaShadowId;
            retVal.ClassesLogGradeShadowId = ssd.ClassesLogGradeShadowId;
            retVal.ClassesLogLengthShadowId = ssd.ClassesLogLengthShadowId;
            retVal.ClassesLogPricingShadowId = ssd.ClassesLogPricingShadowId;
            retVal.ClassesLogSortShadowId = ssd.ClassesLogSortShadowId;
            retVal.ClassesPilingGradeShadowId = ssd.ClassesPilingGradeShadowId;
            retVal.ClassesPilingLengthShadowId = ssd.ClassesPilingLengthShadowId;
            retVal.ClassesPilingPricingShadowId = ssd.ClassesPilingPricingShadowId;
            retVal.ClassesPoleGradeShadowId = ssd.ClassesPoleGradeShadowId;
            retVal.ClassesPoleLengthShadowId = ssd.ClassesPoleLengthShadowId;
            retVal.ClassesPolePricingShadowId = ssd.ClassesPolePricingShadowId;
            retVal.ClassesReforestGradeShadowId = ssd.ClassesReforestGradeShadowId;
            retVal.ClassesStandSourceShadowId = ssd.ClassesStandSourceShadowId;
            retVal.ClassesTreeSourceShadowId = ssd.ClassesTreeSourceShadowId;
            retVal.ClassesTreeSpeciesShadowId = ssd.ClassesTreeSpeciesShadowId;
            retVal.ClassesTreeStatusShadowId = ssd.ClassesTreeStatusShadowId;
            retVal.ClassesYardingSystemShadowId = ssd.ClassesYardingSystemShadowId;
            retVal.PricesLogShadowId = ssd.PricesLogShadowId;
            // Adding to DataShadows leaves the copy to be written on the handler's next Save;
            // nothing is saved here.
            db.DataShadows.Add(retVal);
            return retVal;

        }
        /// <summary>
        /// Rule-set counterpart of the data clone. It copies the folder and all seven rule shadow
        /// ids, leaves the owner ids unset, and adds the copy to the handler without saving.
        /// </summary>
        public ShadowSetForRule Clone(One8Handler db, ShadowSetForRule ssr)
        {
            var retVal = new ShadowSetForRule();
            retVal.CompanyFolderId = ssr.CompanyFolderId;
            retVal.RulesASubOShadowId = ssr.RulesASubOShadowId;
            retVal.RulesBarkFactorShadowId = ssr.RulesBarkFactorShadowId;
            retVal.RulesBoardFootShadowId = ssr.RulesBoardFootShadowId;
            retVal.RulesCubicFootShadowId = ssr.RulesCubicFootShadowId;
            retVal.RulesFormFactorShadowId = ssr.RulesFormFactorShadowId;
            retVal.RulesPrioritySelectorShadowId = ssr.RulesPrioritySelectorShadowId;
            retVal.RulesYieldShadowId = ssr.RulesYieldShadowId;
            db.RuleShadows.Add(retVal);
            return retVal;

        }
        /// <summary>
        /// Copies every supple title's id and the folder into a new unsaved set that the handler
        /// tracks.
        /// </summary>
        public ShadowSetForSupple Clone(One8Handler db, ShadowSetForSupple sss)
        {
            // As in the other two Clone overloads, the owner ids for project and stand are left
            // unset, so the copy stays unattached until a caller links it.
            var retVal = new ShadowSetForSupple();
            retVal.CompanyFolderId = sss.CompanyFolderId;
            retVal.SuppleAspectShadowId = sss.SuppleAspectShadowId;
            retVal.SuppleCategoryShadowId = sss.SuppleCategoryShadowId;
            retVal.SuppleComponentShadowId = sss.SuppleComponentShadowId;
            retVal.SuppleCrownPositionShadowId = sss.SuppleCrownPositionShadowId;
            retVal.SuppleCrownRatioShadowId = sss.SuppleCrownRatioShadowId;
            retVal.SuppleDamageShadowId = sss.SuppleDamageShadowId;
            retVal.SuppleEnvironmentShadowId = sss.SuppleEnvironmentShadowId;
            retVal.SuppleLandformShadowId = sss.SuppleLandformShadowId;
            retVal.SuppleNonStockedShadowId = sss.SuppleNonStockedShadowId;
            retVal.SuppleNonTimberedShadowId = sss.SuppleNonTimberedShadowId;
            retVal.SuppleRoadShadowId = sss.SuppleRoadShadowId;
            retVal.SuppleSeedZoneShadowId = sss.SuppleSeedZoneShadowId;
            retVal.SuppleSlashDistributionShadowId = sss.SuppleSlashDistributionShadowId;
            retVal.SuppleSoilShadowId = sss.SuppleSoilShadowId;
            retVal.SuppleStatusShadowId = sss.SuppleStatusShadowId;
            retVal.SuppleStreamShadowId = sss.SuppleStreamShadowId;
            retVal.SuppleTaxShadowId = sss.SuppleTaxShadowId;
            retVal.SuppleTreatmentShadowId = sss.SuppleTreatmentShadowId;
            retVal.SuppleTreeSourceShadowId = sss.SuppleTreeSourceShadowId;
            retVal.SuppleUserDefinedShadowId = sss.SuppleUserDefinedShadowId;
            retVal.SuppleVegetationShadowId = sss.SuppleVegetationShadowId;
            retVal.SuppleVigorShadowId = sss.SuppleVigorShadowId;
            retVal.SuppleWoodtypeShadowId = sss.SuppleWoodtypeShadowId;
            db.SuppleShadows.Add(retVal);
            return retVal;

        }
        /// <summary>
        /// Deletes the rows that belong to shadow ShadowId in one category's tables by running a
        /// SQL script through the handler. Six categories have their own scripts, and the yarding
        /// one is picked by database mechanism. The rest share one template filled with the
        /// category's class name. Every path that completes returns true, including the default
        /// that runs nothing.
        /// </summary>
        public bool DeleteShadowedEntriesFromShadowedObject(One8Handler db, ShadowedObject shadowclass, int ShadowId)
        {
            // The class name is computed on every call, but only the shared-template cases further
            // down use it.
            var tablename = shadowclass.ToClassname();
            string sql = null;
            // The mechanism is looked up once here, yet only the yarding case reads it to pick its
            // SQLite or other script.
            DbMechanism mech = ConnectorFactory._connectors.GetMechanism(WhichDb.SuperAce22);

            switch (shadowclass)
            {
                case ShadowedObject.LogPricing: sql = SqlScripts.del_logpricing_sql; break;
                case ShadowedObject.LogLength: sql = SqlScripts.del_loglengths_sql; break;
                case ShadowedObject.PolePricing: sql = SqlScripts.DeletePoling; break;
                case ShadowedObject.PilingPricing: sql = SqlScripts.DeletePiling; break;
                case ShadowedObject.YardingSystem: sql = del_yarding_sql(mech); break;
                case ShadowedObject.Yield: sql = SqlScripts.del_normality_yield_sql; break;


                case ShadowedObject.TreeSpecies:
                case ShadowedObject.LogSort:
                case ShadowedObject.LogGrade:
                case ShadowedObject.LogDia:
                case ShadowedObject.PoleGrade:
                case ShadowedObject.PoleLength:
                case ShadowedObject.PilingGrade:
                case ShadowedObject.PilingLength:
                case ShadowedObject.ReforestGrade:
                case ShadowedObject.CoreCost:
                case ShadowedObject.HaulingCost:
                case ShadowedObject.Adjustment:
                case ShadowedObject.StandSource:
                case ShadowedObject.ASubO:
                case ShadowedObject.BarkFactor:
                case ShadowedObject.BdFtRule:
                case ShadowedObject.CuFtRule:
                case ShadowedObject.FormFactor:
                case ShadowedObject.DomPriority:
                    // The template gets only the class name through string.Format. The shadow id
                    // is never formatted into the text; it travels as the @ShadowId parameter
                    // below.
                    sql = string.Format(SqlScripts.tmpl_del_shadowentries_sql, tablename); break;
                default:
                    // Any value not listed above returns at once without running SQL.
                    return true;
            }

            // A SqlClient parameter is built first and then handed to the SuperAce22 connector's
            // ConvertParameters. The script runs with the converted set, so its placeholder must
            // be named @ShadowId.
            var connectedparameter = new SqlParameter("@ShadowId", ShadowId);
            var converted = ConnectorFactory._connectors.GetConnector(WhichDb.SuperAce22).ConvertParameters(connectedparameter);
            db.ExecuteSqlTransactional(sql, converted);
         
            return true;

        }

        public void DeleteSuppleShadowEntries(One8Handler db, int ShadowId, int TitleId)
        {
            var sParm = new SqlParameter("@ShadowId", ShadowId);
            var tParm = new SqlParameter("@TitleId", TitleId);
            var converted = ConnectorFactory._connectors.GetConnector(WhichDb.SuperAce22).ConvertParameters(sParm, tParm);
            db.ExecuteSqlTransactional(SqlScripts.del_suppleshadowentries_sql, converted);
        }

        /// <summary>
        /// Records a stand's supple override for one title, comparing against
        /// project.ShadowSetForSupple. When the stand has no supple set yet, one is made with the
        /// folder of the stand's own project supple set and the stand's id as owner. Unlike
        /// ChangeShadowLinksForStand, the new set is attached only through the stand's navigation
        /// property and not added to a repository, and nothing is saved here.
        /// </summary>
        public void ChangeSuppleForStand(One8Handler db, DataProjectMain project, DataStandMain stand, SuppleTitles title, int nooShadowId)
        {
            var standsupple = stand.ShadowSetForSupple;
            if (standsupple == null)
            {
                standsupple = new ShadowSetForSupple();
                stand.ShadowSetForSupple = standsupple;
                standsupple.CompanyFolderId = stand.DataProjectMain.ShadowSetForSupple.CompanyFolderId;
                standsupple.DataStandMainId = stand.Id;
            }
            SetStandSuppleSetEntry(project.ShadowSetForSupple, standsupple, title, nooShadowId);
        }

        /// <summary>
        /// Marks what a caller must redo after a project's link for category esso changed. Changed
        /// and RefreshDbData are set for every category, and the switch then adds recompute, cache
        /// and rule flags. Flags are only ever set to true here, never cleared, so calls for
        /// several categories add up their needs.
        /// </summary>
        public void assessShadowChangeImpact(Flags flag, ShadowedObject esso)
        {
            flag.Changed = true;
            flag.RefreshDbData = true;
            switch (esso)
            {
                case ShadowedObject.LogPricing:
                case ShadowedObject.LogDia:
                case ShadowedObject.PolePricing:
                case ShadowedObject.LogGrade:
                case ShadowedObject.LogLength:
                case ShadowedObject.LogSort:
                case ShadowedObject.PilingPricing:
                case ShadowedObject.StandSource:

                    // Log pricing, diameter, grade, length and sort, pole and piling pricing, and
                    // stand source all recompute the project and refresh caches.
                    flag.RecomputeProject = true;
                    flag.RefreshCaches = true;
                    break;
                // Species also feeds the Landadex computation, so it sets that flag on top of the usual
                // recompute.
                case ShadowedObject.TreeSpecies:
                    flag.LandadexRecomputeProject = true;
                    flag.RecomputeProject = true;
                    flag.RefreshCaches = true;
                    break;
                // Hauling cost only refreshes caches and sets no recompute flag.
                case ShadowedObject.HaulingCost:
                    flag.RefreshCaches = true;
                    break;
                case ShadowedObject.ASubO:
                case ShadowedObject.BarkFactor:
                case ShadowedObject.BdFtRule:
                case ShadowedObject.CuFtRule:
                case ShadowedObject.FormFactor:
                case ShadowedObject.DomPriority:
                case ShadowedObject.Yield:
                    // All rule categories, Yield among them, need both the project and Landadex
                    // recomputes plus a rules refresh.
                    flag.LandadexRecomputeProject = true;
                    flag.RecomputeProject = true;
                    flag.RefreshRules = true;
                    break;
                // These categories, like unlisted ones, add nothing beyond Changed and
                // RefreshDbData.
                case ShadowedObject.CoreCost:
                case ShadowedObject.ReforestGrade:
                case ShadowedObject.PoleGrade:
                case ShadowedObject.PilingGrade:
                case ShadowedObject.PoleLength:
                case ShadowedObject.PilingLength:
                case ShadowedObject.Adjustment:
                case ShadowedObject.YardingSystem:
                    break;

                default:
                    break;
            }
        }
        /// <summary>
        /// Supple counterpart: every title sets Changed, and only the non-stocked and non-timbered
        /// titles also ask for fresh database data and a project recompute. Other titles do not set
        /// RefreshDbData, unlike in the shadowed-object overload.
        /// </summary>
        public void assessShadowChangeImpact(Flags flag, SuppleTitles supple) {
            flag.Changed = true;
            switch (supple)
            {
                case SuppleTitles.NONSTOCKED:
                case SuppleTitles.NONTIMBERED:
                     flag.RefreshDbData = true;
                    flag.RecomputeProject = true;
                    break;

                default:

                    break;
            }

        }
        /// <summary>
        /// The relink SQL runs before the set entry is written, so database rows are re-pointed at
        /// the new shadow ahead of the in-memory set change. A null nooShadowId skips the SQL
        /// inside relinkProject yet still clears the set field. Nothing is saved here;
        /// SetShadowSetEntry saves after all its passes.
        /// </summary>
        void changeShadowLinksForProject(One8Handler db, int projectid, ShadowSetForData datashadowset, ShadowSetForRule ruleshadowset, ShadowedObject shadowclass, int? nooShadowId)
        {

            // When this gate returns false, both the SQL relink and the set change are skipped for
            // that category.
            if (!okToRelink(db, projectid, shadowclass, nooShadowId))
            {
                return;
            }
            relinkProject(db, projectid, shadowclass, nooShadowId);
            SetProjectShadowSetEntry(datashadowset, ruleshadowset, shadowclass, nooShadowId);

        }
        /// <summary>
        /// Gate consulted before each project relink. As written, it returns true for every input
        /// and reads none of its arguments.
        /// </summary>
        bool okToRelink(One8Handler db, int projectId, ShadowedObject shadowclass, int? nooShadowId)
        {
            return true;

        }
        /// <summary>
        /// Runs the SQL that re-points a project's rows to shadow nooShadowId. Only tree species
        /// and yarding system have scripts. Every other category, and a null id, return without
        /// touching the database. The script text is chosen by database mechanism.
        /// </summary>
        void relinkProject(One8Handler db, int projectId, ShadowedObject shadowclass, int? nooShadowId)
        {
            if (!nooShadowId.HasValue)
            {
                return;
            }
            var mech = ConnectorFactory._connectors.GetMechanism(WhichDb.SuperAce22);

            string sqlFrameCore=null, sqlFrameGrowth=null;

            if (shadowclass==ShadowedObject.TreeSpecies) {
                sqlFrameCore = upd_projectspeciesid_sql(mech);
            }
            else if (shadowclass==ShadowedObject.YardingSystem)
            {
                sqlFrameCore = upd_projectyardingid_sql(mech);
            }
            else
            {
                return;
            }

     
            // Script placeholders must be named @ProjectId and @nooId. Both SqlParameters are
            // converted by the SuperAce22 connector before execution.
            var projectIdParam = new SqlParameter("@ProjectId", projectId);
            var shadowIdParam = new SqlParameter("@nooId", nooShadowId);
            var DbConnector = ConnectorFactory._connectors.GetConnector(WhichDb.SuperAce22);
            var params_core = DbConnector.ConvertParameters(projectIdParam, shadowIdParam);
            db.ExecuteSqlTransactional(sqlFrameCore, params_core);
            if (sqlFrameGrowth != null)
            {
                var GrowthDbConnector = ConnectorFactory._connectors.GetConnector(WhichDb.SuperAceGrowth);
                var growthDbFileName = new SqlParameter("@GrowthDb", GrowthDbConnector.DbFilename);
                var params_growthdb = DbConnector.ConvertParameters(growthDbFileName, projectIdParam, shadowIdParam);
                db.ExecuteSqlTransactional(sqlFrameGrowth, params_growthdb);
            }
        }

       
        /// <summary>
        /// Reverts project SQL links after an edit session. For each ShadowedObject value it
        /// compares the original and edited sets, and where they differ it reruns relinkProject
        /// with the original id. Example: original species 4 and edited 9 relinks to 4. An original
        /// id of null makes relinkProject do nothing for that category. The set objects are not
        /// changed here; only the SQL relinks and a closing Save happen.
        /// </summary>
        public void UnwindLinkage(One8Handler db, int projectid, ShadowSetForData orig_d, ShadowSetForRule orig_r, ShadowSetForSupple orig_s, ShadowSetForData edit_d, ShadowSetForRule edit_r, ShadowSetForSupple edit_s)
        {
            // Enum.GetValues yields every ShadowedObject value, including those relinkProject
            // ignores, so the lookups must tolerate any value.
            foreach (var item in
                Enum.GetValues(typeof(ShadowedObject)))
            {
                var orig_shadow_id = GetShadowSetEntry(orig_d, orig_r, (ShadowedObject)item);
                var edit_shadow_id = GetShadowSetEntry(edit_d, edit_r, (ShadowedObject)item);
                // Lifted != treats null and a value as different, so clearing an entry during the
                // edit also counts as a change.
                if (orig_shadow_id != edit_shadow_id)
                    // was edited, so
                    relinkProject(db, projectid, (ShadowedObject)item, orig_shadow_id);
            }
            db.Save();
        }
        // this one retains the Current, so that the OLD can be used to unwind the edit process
        public (ShadowSetForData old_d, ShadowSetForRule old_r, ShadowSetForSupple old_s) SwapShadowSets(DataProjectMain dbproject, ShadowSetForData alt_data, ShadowSetForRule alt_rule, ShadowSetForSupple alt_supple)
        {
            // The project's current three sets are captured before being replaced, and each
            // alternative set gets this project's id as its owner. The returned originals keep
            // their own DataProjectMainId values, because only the alternatives are changed. All
            // three alternatives must be non-null.
            var retval_d = dbproject.ShadowSetForData;
            var retval_r = dbproject.ShadowSetForRule;
            var retval_s = dbproject.ShadowSetForSupple;
            dbproject.ShadowSetForData = alt_data;
            alt_data.DataProjectMainId = dbproject.Id;
            dbproject.ShadowSetForRule = alt_rule;
            alt_rule.DataProjectMainId = dbproject.Id;
            dbproject.ShadowSetForSupple = alt_supple;
            alt_supple.DataProjectMainId = dbproject.Id;
            return (retval_d, retval_r, retval_s);
            
        }

        /// <summary>
        /// Changes one category for a single stand: SQL relink first (tree species only), then the
        /// stand's data set entry, then Save. A stand with no data set gets a new one with the
        /// folder of its project's data set, owned by the stand and added to the handler. Returns
        /// true when the stand ends up with its own id, and false when the choice matches the
        /// project's and is stored as null.
        /// </summary>
        public bool  ChangeShadowLinksForStand(One8Handler db,  DataProjectMain project, DataStandMain stand, ShadowedObject shadowclass, int nooShadowId)
        {
            RelinkStand(db,  stand.Id, shadowclass, nooShadowId);
            var standset = stand.ShadowSetForData;
            if (standset == null)
                // create if needed
            {
                standset = new ShadowSetForData();
                stand.ShadowSetForData = standset;
                standset.CompanyFolderId = stand.DataProjectMain.ShadowSetForData.CompanyFolderId;
                standset.DataStandMainId = stand.Id;
                db.DataShadows.Add(standset);
            }

			// nooShadowId is a plain int here, but the stored value can still become null when it
			// equals the project's id.
			var retval= SetStandShadowSetEntry(project.ShadowSetForData, standset,shadowclass,  nooShadowId);
            db.Save();

            // After the save, the set is detached from the DataShadows repository and read again
            // by its id; the value read back is not kept.
            db.DataShadows.DetachEntity(standset);
            db.DataShadows.GetOne(standset.Id);
            return retval;
        }
 
        public void RelinkStand(One8Handler db, int standId, ShadowedObject shadowclass, int nooShadowId)
        {
            string sql = null;
            DbMechanism mech = ConnectorFactory._connectors.GetMechanism(WhichDb.SuperAce22);

            if (shadowclass == ShadowedObject.TreeSpecies)
            {
                sql = upd_standspeciesid_sql(mech);
            }
            else
            {
                return;
            }
            
            var projectIdParam = new SqlParameter("@StandId", standId);
            var shadowIdParam = new SqlParameter("@nooId", nooShadowId);
            var DbConnector = ConnectorFactory._connectors.GetConnector(WhichDb.SuperAce22);
            var params_core = DbConnector.ConvertParameters(projectIdParam, shadowIdParam);
            db.ExecuteSqlTransactional(sql, params_core);
       }

        /// <summary>
        /// Returns the distinct non-empty descriptions in a supple shadow for the title with this
        /// name, joining supple data to titles to match on the name. Grouping by Description and
        /// taking each key removes duplicates, and no order is imposed.
        /// </summary>
        public List<string> GetSuppleStrings(One8Handler db,  int ShadowId, string SuppleTitle)
        {
            return (from sup in db.SuppleData.QueryGet()
                    join st in db.SuppleTitles.QueryGet() on sup.TitleId equals st.Id
                    where sup.ShadowId == ShadowId && st.Name == SuppleTitle && !string.IsNullOrEmpty(sup.Description)
                    group sup by sup.Description into g
                    select g.Key).ToList();
        }

        /// <summary>
        /// Gives the same result as the name-based overload, but filters on the title id directly,
        /// so no join to the titles table is needed.
        /// </summary>
        public List<string> GetSuppleStrings(One8Handler db, int ShadowId, int SuppleTitleId)
        {
            return (from sup in db.SuppleData.QueryGet()
                    where sup.ShadowId == ShadowId && sup.TitleId == SuppleTitleId && !string.IsNullOrEmpty(sup.Description)
                    group sup by sup.Description into g
                    select g.Key).ToList();
        }

        /// <summary>
        /// Reads the name of the shadow linked for one title in the project's supple set, through
        /// the set's navigation objects. A title with no linked shadow gives null, as does an
        /// unlisted title, while a null project.ShadowSetForSupple throws.
        /// </summary>
        public string GetSuppleShadowTablename(DataProjectMain project, SuppleTitles title) {

            switch (title)
            {
                case SuppleTitles.ASPECT:
                    return project.ShadowSetForSupple.ShadowAspect?.Name;
                case SuppleTitles.CATEGORY:
                    return project.ShadowSetForSupple.ShadowCategory?.Name;
               case SuppleTitles.COMPONENT:
                    return project.ShadowSetForSupple.ShadowComponent?.Name;
                case SuppleTitles.CROWNPOSITION:
                    return project.ShadowSetForSupple.ShadowCrownPosition?.Name;
                case SuppleTitles.CROWNRATIO:
                    return project.ShadowSetForSupple.ShadowCrownRatio?.Name;
                case SuppleTitles.DAMAGE:
                    return project.ShadowSetForSupple.ShadowDamage?.Name;
                case SuppleTitles.ENVIRONMENT:
                    return project.ShadowSetForSupple.ShadowEnvironment?.Name;
               case SuppleTitles.LANDFORM:
                    return project.ShadowSetForSupple.ShadowLandform?.Name;
                case SuppleTitles.NONSTOCKED:
                    return project.ShadowSetForSupple.ShadowNonStocked?.Name;
               case SuppleTitles.NONTIMBERED:
                    return project.ShadowSetForSupple.ShadowNonTimbered?.Name;
                case SuppleTitles.ROAD:
                   return project.ShadowSetForSupple.ShadowRoad?.Name;
                case SuppleTitles.SEEDZONE:
                    return project.ShadowSetForSupple.ShadowSeedZone?.Name;
               case SuppleTitles.SLASHDISTRIBUTION:
                    return project.ShadowSetForSupple.ShadowSlashDistribution?.Name;
               case SuppleTitles.SOIL:
                    return project.ShadowSetForSupple.ShadowSoil?.Name;
               case SuppleTitles.STATUS:
                    return project.ShadowSetForSupple.ShadowStatus?.Name;
                case SuppleTitles.STREAM:
                    return project.ShadowSetForSupple.ShadowStream?.Name;
                case SuppleTitles.TAX:
                    return project.ShadowSetForSupple.ShadowTax?.Name;
                    
                case SuppleTitles.TREATMENT:
                    return project.ShadowSetForSupple.ShadowTreatment?.Name;
               case SuppleTitles.TREESOURCE:
                    return project.ShadowSetForSupple.ShadowTreeSource?.Name;
                case SuppleTitles.USERDEFINED:
                    return project.ShadowSetForSupple.ShadowUserDefined?.Name;
                case SuppleTitles.VEGETATION:
                    return project.ShadowSetForSupple.ShadowVegetation?.Name;
               case SuppleTitles.VIGOR:
                    return project.ShadowSetForSupple.ShadowVigor?.Name;
                case SuppleTitles.WOODTYPE:
                    return project.ShadowSetForSupple.ShadowWoodtype?.Name;
                default:
                    break;
            }
            return null;
        }

        /// <summary>
        /// Lists each shadow in the folder that has supple data for the title and a non-empty name.
        /// Grouping by shadow id and name turns many data rows into one IdName per shadow.
        /// </summary>
        public List<IdName> GetSuppleShadowTableNames(One8Handler db, int folderId, int TitleId) {
        

            return (from y in db.SuppleData.QueryRead().Where(x => x.Shadow.CompanyFolderId == folderId && x.TitleId == TitleId && !string.IsNullOrEmpty(x.Shadow.Name))
                    group y by new { y.ShadowId, y.Shadow.Name })

                .Select(z => new IdName { Id = z.Key.ShadowId, Name = z.Key.Name }).ToList();
        }
    
        /// <summary>
        /// Lists the folder's shadows for type TShadowed. Log diameter and log length go through
        /// customLoadDualShadowTable, so only shadows holding both kinds are offered. Other types
        /// use the repository's generic reader.
        /// </summary>
        public List<IdName> GetShadowTableNames<TShadowed>(One8Handler db, int folderId) where TShadowed : class, IShadow
        {
            if (typeof(TShadowed) == typeof(ClassesLogDia) || typeof(TShadowed) == typeof(Db_Two2.ClassesLogLength))
            {
                return customLoadDualShadowTable(db, folderId, ShadowedObject.LogLength);
            }
            return db.Shadows.ReadTableIdNamesForShadow<TShadowed>(folderId);
        }
        /// <summary>
        /// Name-only listing per category. A null folder gives an empty list, while an unlisted
        /// category gives null; Adjustment has no case here. Log length and log diameter share the
        /// dual loader and keep only its names.
        /// </summary>
        public List<string> ReadTableNamesForShadow(One8Handler db, int? FolderId, ShadowedObject esso) {
            if (!FolderId.HasValue)
                return new List<string>();
            switch (esso)
            {
                case ShadowedObject.TreeSpecies:
                    return db.Shadows.ReadTableNamesForShadow<ClassesTreeSpecy>(FolderId.Value);
                case ShadowedObject.LogSort:
                    return db.Shadows.ReadTableNamesForShadow<ClassesLogSort>(FolderId.Value);
                case ShadowedObject.LogGrade:
                    return db.Shadows.ReadTableNamesForShadow<ClassesLogGrade>(FolderId.Value);
                case ShadowedObject.LogLength:
                case ShadowedObject.LogDia:
                    return customLoadDualShadowTable(db, FolderId.Value, esso).Select(x => x.Name).ToList();
                case ShadowedObject.LogPricing:
                    return db.Shadows.ReadTableNamesForShadow<ClassesLogPricing>(FolderId.Value);
                case ShadowedObject.PolePricing:
                    return db.Shadows.ReadTableNamesForShadow<ClassesPolePricing>(FolderId.Value);
                case ShadowedObject.PoleGrade:
                    return db.Shadows.ReadTableNamesForShadow<ClassesPoleGrade>(FolderId.Value);
                case ShadowedObject.PoleLength:
                    return db.Shadows.ReadTableNamesForShadow<ClassesPoleLength>(FolderId.Value);
                case ShadowedObject.PilingPricing:
                    return db.Shadows.ReadTableNamesForShadow<ClassesPilingPricing>(FolderId.Value);
                case ShadowedObject.PilingGrade:
                    return db.Shadows.ReadTableNamesForShadow<ClassesPilingGrade>(FolderId.Value);
                case ShadowedObject.PilingLength:
                    return db.Shadows.ReadTableNamesForShadow<ClassesPilingLength>(FolderId.Value);
                case ShadowedObject.ReforestGrade:
                    return db.Shadows.ReadTableNamesForShadow<ClassesReforestGrade>(FolderId.Value);
                case ShadowedObject.CoreCost:
                    return db.Shadows.ReadTableNamesForShadow<ClassesCost>(FolderId.Value);
                case ShadowedObject.HaulingCost:
                    return db.Shadows.ReadTableNamesForShadow<ClassesHaulingCost>(FolderId.Value);
                case ShadowedObject.YardingSystem:
                    return db.Shadows.ReadTableNamesForShadow<ClassesYardingSystem>(FolderId.Value);
                case ShadowedObject.StandSource:
                    return db.Shadows.ReadTableNamesForShadow<ClassesStandSource>(FolderId.Value);
                case ShadowedObject.ASubO:
                    return db.Shadows.ReadTableNamesForShadow<RulesASubO>(FolderId.Value);
                case ShadowedObject.BarkFactor:
                    return db.Shadows.ReadTableNamesForShadow<RulesBarkFactor>(FolderId.Value);
                case ShadowedObject.BdFtRule:
                    return db.Shadows.ReadTableNamesForShadow<RulesBoardFoot>(FolderId.Value);
                case ShadowedObject.CuFtRule:
                    return db.Shadows.ReadTableNamesForShadow<RulesCubicFoot>(FolderId.Value);
                case ShadowedObject.FormFactor:
                    return db.Shadows.ReadTableNamesForShadow<RulesFormFactor>(FolderId.Value);
                case ShadowedObject.DomPriority:
                    return db.Shadows.ReadTableNamesForShadow<RulesPrioritySelector>(FolderId.Value);
                case ShadowedObject.Yield:
                    return db.Shadows.ReadTableNamesForShadow<RulesYield>(FolderId.Value);
                default:
                    return null;
            }
        }
        /// <summary>
        /// Same mapping as ReadTableNamesForShadow but returns ids with the names; the null-folder
        /// and unlisted-category results match it.
        /// </summary>
        public List<IdName> ReadTableIdNamesForShadow(One8Handler db, int? FolderId, ShadowedObject esso) {
            if (!FolderId.HasValue)
                return new List<IdName>();
            switch (esso)
            {
                case ShadowedObject.TreeSpecies:
                    return db.Shadows.ReadTableIdNamesForShadow<ClassesTreeSpecy>(FolderId.Value);
                case ShadowedObject.LogSort:
                    return db.Shadows.ReadTableIdNamesForShadow<ClassesLogSort>(FolderId.Value);
                case ShadowedObject.LogGrade:
                    return db.Shadows.ReadTableIdNamesForShadow<ClassesLogGrade>(FolderId.Value);
               case ShadowedObject.LogLength:
                    return customLoadDualShadowTable(db, FolderId.Value, esso);
                case ShadowedObject.LogDia:
                    return customLoadDualShadowTable(db, FolderId.Value, esso);
                case ShadowedObject.LogPricing:
                    return db.Shadows.ReadTableIdNamesForShadow<ClassesLogPricing>(FolderId.Value);
                case ShadowedObject.PolePricing:
                    return db.Shadows.ReadTableIdNamesForShadow<ClassesPolePricing>(FolderId.Value);
                case ShadowedObject.PoleGrade:
                    return db.Shadows.ReadTableIdNamesForShadow<ClassesPoleGrade>(FolderId.Value);
                case ShadowedObject.PoleLength:
                    return db.Shadows.ReadTableIdNamesForShadow<ClassesPoleLength>(FolderId.Value);
                case ShadowedObject.PilingPricing:
                    return db.Shadows.ReadTableIdNamesForShadow<ClassesPilingPricing>(FolderId.Value);
                case ShadowedObject.PilingGrade:
                    return db.Shadows.ReadTableIdNamesForShadow<ClassesPilingGrade>(FolderId.Value);
                case ShadowedObject.PilingLength:
                    return db.Shadows.ReadTableIdNamesForShadow<ClassesPilingLength>(FolderId.Value);
                case ShadowedObject.ReforestGrade:
                    return db.Shadows.ReadTableIdNamesForShadow<ClassesReforestGrade>(FolderId.Value);
                case ShadowedObject.CoreCost:
                    return db.Shadows.ReadTableIdNamesForShadow<ClassesCost>(FolderId.Value);
                case ShadowedObject.HaulingCost:
                    return db.Shadows.ReadTableIdNamesForShadow<ClassesHaulingCost>(FolderId.Value);
                case ShadowedObject.YardingSystem:
                    return db.Shadows.ReadTableIdNamesForShadow<ClassesYardingSystem>(FolderId.Value);
                case ShadowedObject.StandSource:
                    return db.Shadows.ReadTableIdNamesForShadow<ClassesStandSource>(FolderId.Value);
                case ShadowedObject.ASubO:
                    return db.Shadows.ReadTableIdNamesForShadow<RulesASubO>(FolderId.Value);
                case ShadowedObject.BarkFactor:
                    return db.Shadows.ReadTableIdNamesForShadow<RulesBarkFactor>(FolderId.Value);
                case ShadowedObject.BdFtRule:
                    return db.Shadows.ReadTableIdNamesForShadow<RulesBoardFoot>(FolderId.Value);
                case ShadowedObject.CuFtRule:
                    return db.Shadows.ReadTableIdNamesForShadow<RulesCubicFoot>(FolderId.Value);
                case ShadowedObject.FormFactor:
                    return db.Shadows.ReadTableIdNamesForShadow<RulesFormFactor>(FolderId.Value);
                case ShadowedObject.DomPriority:
                    return db.Shadows.ReadTableIdNamesForShadow<RulesPrioritySelector>(FolderId.Value);
                case ShadowedObject.Yield:
                    return db.Shadows.ReadTableIdNamesForShadow<RulesYield>(FolderId.Value);
                default:
                    return null;
            }
        }
        /// <summary>
        /// Returns the log-length shadows whose id also appears among the folder's log-diameter
        /// shadows, keeping the length list's order and names. Example: length ids 3, 5 and 8 with
        /// diameter ids 5, 8 and 11 give 5 and 8. esso only guards the call and does not change the
        /// result.
        /// </summary>
        List<IdName> customLoadDualShadowTable(One8Handler db, int FolderId,ShadowedObject esso) {
            if (esso != ShadowedObject.LogLength && esso != ShadowedObject.LogDia) {
                // Any category other than log length or log diameter throws ApplicationException.
                throw new ApplicationException("Internal error. Unexpected option");
            }
             var loglengths=   db.Shadows.ReadTableIdNamesForShadow<ClassesLogLength>(FolderId);
            var logdia = db.Shadows.ReadTableIdNamesForShadow<ClassesLogDia>(FolderId);
            var retval = new List<IdName>();
                   foreach (var item in loglengths)
            {
                if (logdia.Any(x => x.Id == item.Id)) {
                    retval.Add(item);
                }
            }
            return retval;
        }

        /// <summary>
        /// Resolves the shadow a set points at for one category into an IdName, passing the
        /// nullable id to the repository's typed lookup. data must be non-null for class categories
        /// and rule for rule categories. Adjustment and unlisted values return null without any
        /// lookup.
        /// </summary>
        public IdName GetShadowFromShadowSet(One8Handler db, ShadowSetForRule rule, ShadowSetForData data, ShadowedObject shadowclass)
        {
            switch (shadowclass)
            {
                case ShadowedObject.TreeSpecies:
                    return db.Shadows.GetIdNameForShadow<ClassesTreeSpecy>(data.ClassesTreeSpeciesShadowId);
                case ShadowedObject.LogSort:
                    return db.Shadows.GetIdNameForShadow<ClassesLogSort>(data.ClassesLogSortShadowId);
                case ShadowedObject.LogGrade:
                    return db.Shadows.GetIdNameForShadow<ClassesLogGrade>(data.ClassesLogGradeShadowId);
                case ShadowedObject.LogLength:
                    return db.Shadows.GetIdNameForShadow<ClassesLogLength>(data.ClassesLogLengthShadowId);
                case ShadowedObject.LogDia:
                    return db.Shadows.GetIdNameForShadow<ClassesLogDia>(data.ClassesLogDiaShadowId);
                case ShadowedObject.LogPricing:
                    return db.Shadows.GetIdNameForShadow<ClassesLogPricing>(data.ClassesLogPricingShadowId);
                case ShadowedObject.PolePricing:
                    return db.Shadows.GetIdNameForShadow<ClassesPolePricing>(data.ClassesPolePricingShadowId);
                case ShadowedObject.PoleGrade:
                    return db.Shadows.GetIdNameForShadow<ClassesPoleGrade>(data.ClassesPoleGradeShadowId);
                case ShadowedObject.PoleLength:
                    return db.Shadows.GetIdNameForShadow<ClassesPoleLength>(data.ClassesPoleLengthShadowId);
                case ShadowedObject.PilingPricing:
                    return db.Shadows.GetIdNameForShadow<ClassesPilingPricing>(data.ClassesPilingPricingShadowId);
                case ShadowedObject.PilingGrade:
                    return db.Shadows.GetIdNameForShadow<ClassesPilingGrade>(data.ClassesPilingGradeShadowId);
                case ShadowedObject.PilingLength:
                    return db.Shadows.GetIdNameForShadow<ClassesPilingLength>(data.ClassesPilingLengthShadowId);
                case ShadowedObject.ReforestGrade:
                    return db.Shadows.GetIdNameForShadow<ClassesReforestGrade>(data.ClassesReforestGradeShadowId);
                case ShadowedObject.CoreCost:
                    return db.Shadows.GetIdNameForShadow<ClassesCost>(data.ClassesCostCoreShadowId);
                case ShadowedObject.HaulingCost:
                    return db.Shadows.GetIdNameForShadow<ClassesHaulingCost>(data.ClassesHaulingCostShadowId);
                case ShadowedObject.YardingSystem:
                    return db.Shadows.GetIdNameForShadow<ClassesYardingSystem>(data.ClassesYardingSystemShadowId);
                case ShadowedObject.StandSource:
                    return db.Shadows.GetIdNameForShadow<ClassesStandSource>(data.ClassesStandSourceShadowId);
                case ShadowedObject.ASubO:
                    return db.Shadows.GetIdNameForShadow<RulesASubO>(rule.RulesASubOShadowId);
                case ShadowedObject.BarkFactor:
                    return db.Shadows.GetIdNameForShadow<RulesBarkFactor>(rule.RulesBarkFactorShadowId);
                case ShadowedObject.BdFtRule:
                    return db.Shadows.GetIdNameForShadow<RulesBoardFoot>(rule.RulesBoardFootShadowId);
                case ShadowedObject.CuFtRule:
                    return db.Shadows.GetIdNameForShadow<RulesCubicFoot>(rule.RulesCubicFootShadowId);
                case ShadowedObject.FormFactor:
                    return db.Shadows.GetIdNameForShadow<RulesFormFactor>(rule.RulesFormFactorShadowId);
                case ShadowedObject.DomPriority:
                    return db.Shadows.GetIdNameForShadow<RulesPrioritySelector>(rule.RulesPrioritySelectorShadowId);
                case ShadowedObject.Yield:
                    return db.Shadows.GetIdNameForShadow<RulesYield>(rule.RulesYieldShadowId);
             
                default:
                    return null;
            }
        }

        /// <summary>
        /// Returns the ids of data shadow sets whose column for TShadowed equals ShadowId. The
        /// column is chosen by the type's simple name and built as an expression tree, so
        /// SelectiveRead can apply it as a filter and project each match to its Id. An unlisted
        /// type returns null rather than an empty list.
        /// </summary>
        public List<int> GetDataShadowSetIdsUsingShadowId<TShadowed>(One8Handler db, int ShadowId) where TShadowed : class, IShadow
        {
            System.Linq.Expressions.Expression<Func<ShadowSetForData, bool>> linqExpression = null;
            switch (typeof(TShadowed).Name)
            {
                case nameof(ClassesTreeSpecy):
                    linqExpression = (x) =>x.ClassesTreeSpeciesShadowId==ShadowId;
                    break;
                case nameof(ClassesLogSort):
                    linqExpression = (x) => x.ClassesLogSortShadowId == ShadowId;
                    break;
                case nameof(ClassesLogGrade):
                    linqExpression = (x) => x.ClassesLogGradeShadowId == ShadowId;
                    break;
                case nameof(ClassesLogLength):
                    linqExpression = (x) => x.ClassesLogLengthShadowId == ShadowId;
                    break;
                case nameof(ClassesLogDia):
                    linqExpression = (x) => x.ClassesLogDiaShadowId == ShadowId;
                    break;
                case nameof(ClassesLogPricing):
                    linqExpression = (x) => x.ClassesLogPricingShadowId == ShadowId;
                    break;
                case nameof(ClassesPolePricing):
                    linqExpression = (x) => x.ClassesPolePricingShadowId == ShadowId;
                    break;
                case nameof(ClassesPoleGrade):
                    linqExpression = (x) => x.ClassesPoleGradeShadowId == ShadowId;
                    break;
                case nameof(ClassesPoleLength):
                    linqExpression = (x) => x.ClassesPoleLengthShadowId == ShadowId;
                    break;
                case nameof(ClassesPilingPricing):
                    linqExpression = (x) => x.ClassesPilingPricingShadowId == ShadowId;
                    break;
                case nameof(ClassesPilingGrade):
                    linqExpression = (x) => x.ClassesPilingGradeShadowId == ShadowId;
                    break;
                case nameof(ClassesPilingLength):
                    linqExpression = (x) => x.ClassesPilingLengthShadowId == ShadowId;
                    break;
                case nameof(ClassesCost):
                    linqExpression = (x) => x.ClassesCostCoreShadowId == ShadowId;
                    break;
                case nameof(ClassesHaulingCost):
                    linqExpression = (x) => x.ClassesHaulingCostShadowId == ShadowId;
                    break;
                case nameof(ClassesAdjustment):
                    linqExpression = (x) => x.ClassesAdjustmentShadowId == ShadowId;
                    break;
                case nameof(ClassesYardingSystem):
                    linqExpression = (x) => x.ClassesYardingSystemShadowId == ShadowId;
                    break;
                case nameof(ClassesReforestGrade):
                    linqExpression = (x) => x.ClassesReforestGradeShadowId == ShadowId;
                    break;
                case nameof(ClassesStandSource):
                    linqExpression = (x) => x.ClassesStandSourceShadowId == ShadowId;
                    break;
                case nameof(ClassesTreeSource):
                    linqExpression = (x) => x.ClassesTreeSourceShadowId == ShadowId;
                    break;
                case nameof(ClassesTreeStatu):
                    linqExpression = (x) => x.ClassesTreeStatusShadowId == ShadowId;
                    break;
                 
                default:
                    return null;
                    
            }

            return (db.DataShadows.SelectiveRead(linqExpression, y => y.Id)).ToList();
        }
        /// <summary>
        /// Rule-set version: maps the seven rule types to their columns and returns the ids of
        /// matching rule sets.
        /// </summary>
        public List<int> GetRuleShadowSetIdsUsingShadowId<TShadowed>(One8Handler db, int ShadowId) where TShadowed : class, IShadow
        {
            System.Linq.Expressions.Expression<Func<ShadowSetForRule, bool>> linqExpression = null;
            switch (typeof(TShadowed).Name)
            {
                case nameof(RulesASubO):
                    linqExpression = (x) => x.RulesASubOShadowId == ShadowId;
                    break;
                case nameof(RulesBarkFactor):
                    linqExpression = (x) => x.RulesBarkFactorShadowId == ShadowId;
                    break;
                case nameof(RulesBoardFoot):
                    linqExpression = (x) => x.RulesBoardFootShadowId == ShadowId;
                    break;
                case nameof(RulesCubicFoot):
                    linqExpression = (x) => x.RulesCubicFootShadowId == ShadowId;
                    break;
                case nameof(RulesFormFactor):
                    linqExpression = (x) => x.RulesFormFactorShadowId == ShadowId;
                    break;
                case nameof(RulesPrioritySelector):
                    linqExpression = (x) => x.RulesPrioritySelectorShadowId == ShadowId;
                    break;
                case nameof(RulesYield):
                    linqExpression = (x) => x.RulesYieldShadowId == ShadowId;
                    break;
            }
            return (db.RuleShadows.SelectiveRead(linqExpression, y => y.Id)).ToList();
        }
        /// <summary>
        /// Finds the stands whose data set uses ShadowId for TShadowed. Returns null, not an empty
        /// list, when no set uses it or no stand points at any of those sets. Example: matching set
        /// ids 12 and 15, with stand 3 on set 12, stand 4 on set 15 and stand 5 without a set, give
        /// 3 and 4.
        /// </summary>
        public List<int> GetStandsUsingShadowTable<TShadowed>(One8Handler db,  int ShadowId)  where TShadowed : class, IShadow
        {
           var shadowsetlistrecords=  GetDataShadowSetIdsUsingShadowId<TShadowed>(db, ShadowId);
            // ?.Count > 0 is false both for a null list and for an empty one, so either case ends
            // the search.
            if (!(shadowsetlistrecords?.Count > 0)) {
                return null;
            }

            // Stands with no data set are skipped before their set id is tested against the
            // matching set ids.
            var stdshadows=db.Stands.ReadAll().Where(stn => stn.ShadowSetForDataId!=null && shadowsetlistrecords.Contains(stn.ShadowSetForDataId.Value)).Select(stn=>stn.Id);
            if (stdshadows == null || stdshadows.Count()<=0) {
                return null;
            }
            // Distinct removes duplicates from the result.
            var standIntersection = stdshadows.Distinct();
            return standIntersection.ToList();
        }
        /// <summary>
        /// Finds the stands whose own supple set links ShadowId for the title. The DataStandMainId
        /// check drops project-owned sets, so only stand overrides count, and each match is
        /// projected to its stand's id. An unlisted title returns null.
        /// </summary>
        public List<int> GetStandsUsingSuppleShadowTable(One8Handler db, int ShadowId, SuppleTitles enTitle)
        {
            System.Linq.Expressions.Expression<Func<ShadowSetForSupple, bool>> linqExpression = null;
            switch (enTitle)
            {
                case SuppleTitles.ASPECT:
                    linqExpression = (x) => x.DataStandMainId != null && x.SuppleAspectShadowId == ShadowId;
                    break;
                case SuppleTitles.CATEGORY:
                    linqExpression = (x) => x.DataStandMainId != null && x.SuppleCategoryShadowId == ShadowId;
                    break;
                case SuppleTitles.COMPONENT:
                    linqExpression = (x) => x.DataStandMainId != null && x.SuppleComponentShadowId == ShadowId;
                    break;
                case SuppleTitles.CROWNPOSITION:
                    linqExpression = (x) => x.DataStandMainId != null && x.SuppleCrownPositionShadowId == ShadowId;
                    break;
                case SuppleTitles.CROWNRATIO:
                    linqExpression = (x) => x.DataStandMainId != null && x.SuppleCrownRatioShadowId == ShadowId;
                    break;
                case SuppleTitles.DAMAGE:
                    linqExpression = (x) => x.DataStandMainId != null && x.SuppleDamageShadowId == ShadowId;
                    break;
                case SuppleTitles.ENVIRONMENT:
                    linqExpression = (x) => x.DataStandMainId != null && x.SuppleEnvironmentShadowId == ShadowId;
                    break;
                case SuppleTitles.LANDFORM:
                    linqExpression = (x) => x.DataStandMainId != null && x.SuppleLandformShadowId == ShadowId;
                    break;
                case SuppleTitles.NONSTOCKED:
                    linqExpression = (x) => x.DataStandMainId != null && x.SuppleNonStockedShadowId == ShadowId;
                    break;
                case SuppleTitles.NONTIMBERED:
                    linqExpression = (x) => x.DataStandMainId != null && x.SuppleNonTimberedShadowId == ShadowId;
                    break;
                case SuppleTitles.ROAD:
                    linqExpression = (x) => x.DataStandMainId != null && x.SuppleRoadShadowId == ShadowId;
                    break;
                case SuppleTitles.SEEDZONE:
                    linqExpression = (x) => x.DataStandMainId != null && x.SuppleSeedZoneShadowId == ShadowId;
                    break;
                case SuppleTitles.SLASHDISTRIBUTION:
                    linqExpression = (x) => x.DataStandMainId != null && x.SuppleSlashDistributionShadowId == ShadowId;
                    break;
                case SuppleTitles.SOIL:
                    linqExpression = (x) => x.DataStandMainId != null && x.SuppleSoilShadowId == ShadowId;
                    break;
                case SuppleTitles.STATUS:
                    linqExpression = (x) => x.DataStandMainId != null && x.SuppleStatusShadowId == ShadowId;
                    break;
                case SuppleTitles.STREAM:
                    linqExpression = (x) => x.DataStandMainId != null && x.SuppleStreamShadowId == ShadowId;
                    break;
                case SuppleTitles.TAX:
                    linqExpression = (x) => x.DataStandMainId != null && x.SuppleTaxShadowId == ShadowId;
                    break;
                case SuppleTitles.TREATMENT:
                    linqExpression = (x) => x.DataStandMainId != null && x.SuppleTreatmentShadowId == ShadowId;
                    break;
                case SuppleTitles.TREESOURCE:
                    linqExpression = (x) => x.DataStandMainId != null && x.SuppleTreeSourceShadowId == ShadowId;
                    break;
                case SuppleTitles.USERDEFINED:
                    linqExpression = (x) => x.DataStandMainId != null && x.SuppleUserDefinedShadowId == ShadowId;
                    break;
                case SuppleTitles.VEGETATION:
                    linqExpression = (x) => x.DataStandMainId != null && x.SuppleVegetationShadowId == ShadowId;
                    break;
                case SuppleTitles.VIGOR:
                    linqExpression = (x) => x.DataStandMainId != null && x.SuppleVigorShadowId == ShadowId;
                    break;
                case SuppleTitles.WOODTYPE:
                    linqExpression = (x) => x.DataStandMainId != null && x.SuppleWoodtypeShadowId == ShadowId;
                    break;
                default:
                    return null;
            }
            return (db.SuppleShadows.SelectiveRead(linqExpression, y => y.DataStandMain.Id)).ToList();
        }
        #region SQLFrames
        /// <summary>
        /// Each SQL frame helper returns the SQLite script for EF6_SQLITE and the other script for
        /// every other mechanism.
        /// </summary>
        string upd_standspeciesid_sql(DbMechanism mech)
        {
            if (mech== DbMechanism.EF6_SQLITE)
                return SqlScripts.upd_standspeciesid_sql_lite;
            return SqlScripts.upd_standspeciesid_sql_ms;
        }
        string upd_projectspeciesid_sql(DbMechanism mech)
        {
            if (mech == DbMechanism.EF6_SQLITE)
                return SqlScripts.upd_projectspeciesid_sql_lite;
            return SqlScripts.upd_projectspeciesid_sql_ms;
        }
        string upd_projectyardingid_sql(DbMechanism mech)
        {
            if (mech == DbMechanism.EF6_SQLITE)
                return SqlScripts.upd_projectyardingid_sql_sqlite;
            return SqlScripts.upd_projectyardingid_sql_ms;
        }
        string del_yarding_sql(DbMechanism mech)
        {
            if (mech == DbMechanism.EF6_SQLITE)
                return SqlScripts.del_yarding_sql_lite;
            return SqlScripts.del_yarding_sql_ms;
        }
        #endregion
    }
}
