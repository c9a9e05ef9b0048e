/*
 * Maps rows of an import source (`_One8CsvHandler`) to existing rows of the live database
 * (`_One8Handler`) as `IdLink` pairs, where `Id` is the live row and `Parent` the imported row.
 * `prep` has to succeed first, because it sets the folder, company and project fields that the
 * folder-scoped lookups read. Static lookup tables are paired on one natural key such as
 * abbreviation, description, name or input code. Rule tables first turn an imported shadow id into
 * a live one through the map from `getMappedShadows`, then pair on that shadow plus a code or
 * group abbreviation. Further helpers return live rows that carry an `InternalCopyId`, or remaps
 * built from it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Common;
using DbAccess;
using Db_Import;
using Db_Two2;
using DTOs;
using Xfer;

namespace XferImportSa22
{
    /// <summary>
    /// Entities need an `Id` and a table name; each one is tracked by its `Id` in string form.
    /// </summary>
    public abstract class BaseImportSa20<TEntity>
        : XferImporter<TEntity> where TEntity
        : class, Ided, ITableName
    {
        /// <summary>
        /// These are set by `prep` and hold their previous values until a `prep` call returns true.
        /// </summary>
        protected int _folderId;
        protected int _companyId;
        protected int? _projectId;

        /// <summary>
        /// Counts whatever `Get` yields for this status, so the count costs one enumeration of that
        /// sequence.
        /// </summary>
        protected override int getcount(DbHandler ohOne, int id_ImporterStatus)
        {
            return Get(ohOne, id_ImporterStatus).Count();
        }

        /// <summary>
        /// Tracking key is the `Id` as decimal text, e.g. `Id` 42 gives "42".
        /// </summary>
        protected override Func<TEntity, string> getTrackingPredicate()
            => x => x.Id.ToString();

        /// <summary>
        /// Returns false when the status has no session or the session has no folder. `_companyId`
        /// is written before the folder check, so on that second false it changes while `_folderId`
        /// and `_projectId` keep their old values.
        /// </summary>
        protected bool prep(DbHandler ohOne, int id_ImporterStatus)
        {
            var FS = ohOne._ImportHandler.ImportStatus.ReadOne(id_ImporterStatus)
                ?.ImportSession;
            if (FS == null)
            {
                return false;
            }

            _companyId = FS.CompanyMainId;
            if (!FS.CompanyFolderId.HasValue)
            {
                return false;
            }

            _folderId = FS.CompanyFolderId.Value;
            _projectId = FS.DataProjectMainId;
            return true;
        }

        /// <summary>
        /// Inner join on `Abrv`: an imported row with no live row of equal `Abrv` gets no link, and
        /// a duplicated `Abrv` yields one link per matching pair. The following static mappers work
        /// the same way on their own key.
        /// </summary>
        protected List<IdLink> getMappedStaticsCostType(DbHandler ohOne)
        {
            return
                ohOne._One8CsvHandler.Get<StaticsCostType>()
                    .Join(ohOne._One8Handler.ReadAll<StaticsCostType>(),
                        csv => csv.Abrv, o => o.Abrv,
                        (csv, o) => new IdLink { Id = o.Id, Parent = csv.Id }).ToList();
        }

        protected List<IdLink> getMappedStaticsLineItem(DbHandler ohOne)
        {
            return
                ohOne._One8CsvHandler.Get<StaticsLineItem>()
                    .Join(ohOne._One8Handler.ReadAll<StaticsLineItem>(),
                        csv => csv.Description, o => o.Description,
                        (csv, o) => new IdLink { Id = o.Id, Parent = csv.Id }).ToList();
        }

        /// <summary>
        /// With no imported species (null or empty list), every live species id maps to itself,
        /// e.g. live ids 3 and 7 give (3,3) and (7,7).
        /// </summary>
        protected List<IdLink> getMappedStaticsSpecies(DbHandler ohOne)
        {
            var csvs = ohOne._One8CsvHandler.Get<StaticsSpecy>();
            // A null list makes the lifted comparison false, so it takes the identity branch like
            // an empty list.
            if (!(csvs?.Count > 0))
            {
                return ohOne._One8Handler.StaticSpecies.SelectiveRead(x => x.Id)
                    .Select(x => new IdLink { Id = x, Parent = x }).ToList();
            }

            return csvs
                .Join(ohOne._One8Handler.ReadAll<StaticsSpecy>(),
                    csv => csv.SpcsAbrv,
                    o => o.SpcsAbrv,
                    (csv, o) => new IdLink { Id = o.Id, Parent = csv.Id }).ToList();
        }

        protected List<IdLink> getMappedStaticsUnitType(DbHandler ohOne)
        {
            return
                ohOne._One8CsvHandler.Get<StaticsUnitType>()
                    .Join(ohOne._One8Handler.ReadAll<StaticsUnitType>(),
                        csv => csv.Name, o => o.Name,
                        (csv, o) => new IdLink { Id = o.Id, Parent = csv.Id }).ToList();
        }

        protected List<IdLink> getMappedStaticsCostCombine(DbHandler ohOne)
        {
            return
                ohOne._One8CsvHandler.Get<StaticsCostCombine>()
                    .Join(ohOne._One8Handler.ReadAll<StaticsCostCombine>(),
                        csv => csv.InputCode, o => o.InputCode,
                        (csv, o) => new IdLink { Id = o.Id, Parent = csv.Id }).ToList();
        }

        protected List<IdLink> getMappedSpeciesCombos(DbHandler ohOne)
        {
            // Group keys use "" for null, so a null group and an empty group match each other.
            var combos = ohOne._One8Handler.SpeciesCombos.ReadWithoutDuplicates();
            return
                ohOne._One8CsvHandler.Get<SpecSpeciesCombo>()
                    .Join(combos, csv =>
                            csv.SpcsAbrvGroup ?? "",
                        o => o.SpcsAbrvGroup ?? "",
                        (csv, o) => new IdLink { Id = o.Id, Parent = csv.Id }).ToList();
        }

        protected List<IdLink> getMappedSuppleTitles(DbHandler ohOne)
        {
            return
                ohOne._One8CsvHandler.Get<SupplementaryTitle>()
                    .Join(ohOne._One8Handler.ReadAll<SupplementaryTitle>(),
                        csv =>
                            csv.Name, o => o.Name,
                        (csv, o) => new IdLink { Id = o.Id, Parent = csv.Id }).ToList();
        }

        /// <summary>
        /// Imported rules are first tied to their imported group to get its Abbrev. They are then
        /// matched on (ShadowId mapped to the import's folder, Abbrev), because group ids differ between the two databases.
        /// Anonymous-type keys compare by value.
        /// </summary>
        protected List<IdLink> getMappedRulesASubO(DbHandler ohOne, List<IdLink> shadowmaps)
        {
            // The first join drops rules whose `GroupSpeciesASubOId` is null or names no imported
            // group, since `Join` never pairs null keys.
            return ohOne._One8CsvHandler.Get<RulesASubO>().Join(
                    ohOne._One8CsvHandler.Get<GroupSpeciesASubO>(),
                    csv => csv.GroupSpeciesASubOId,
                    g => (int?)g.Id,
                    (csv, g) => new { csv, g })
                .Join(
                    ohOne._One8Handler.ReadAll<RulesASubO>(),
                    a => new { ShadowId = getRemap(shadowmaps, a.csv.ShadowId), a.g.Abbrev },
                    o => new { ShadowId = (int?)o.ShadowId, o.GroupSpeciesASubO.Abbrev },
                    (a, o) => new IdLink { Id = o.Id, Parent = a.csv.Id }).ToList();
        }

        /// <summary>
        /// Same two-step match as `getMappedRulesASubO`, using bark factor groups.
        /// </summary>
        protected List<IdLink> getMappedRulesBarkFactor(DbHandler ohOne, List<IdLink> shadowmaps)
        {
            return ohOne._One8CsvHandler.Get<RulesBarkFactor>().Join(
                    ohOne._One8CsvHandler.Get<GroupSpeciesBarkFactor>(),
                    csv => csv.GroupSpeciesBarkFactorId,
                    g => (int?)g.Id,
                    (csv, g) => new { csv, g }).Join(ohOne._One8Handler.ReadAll<RulesBarkFactor>(),
                    a => new { ShadowId = getRemap(shadowmaps, a.csv.ShadowId), a.g.Abbrev },
                    o => new { ShadowId = (int?)o.ShadowId, o.GroupSpeciesBarkFactor.Abbrev },
                    (a, o) => new IdLink { Id = o.Id, Parent = a.csv.Id }
                )
                .ToList();
        }


        /// <summary>
        /// Same two-step match as `getMappedRulesASubO`, using form factor groups.
        /// </summary>
        protected List<IdLink> getMappedRulesFormFactor(DbHandler ohOne, List<IdLink> shadowmaps)
        {
            return ohOne._One8CsvHandler.Get<RulesFormFactor>().Join(
                    ohOne._One8CsvHandler.Get<GroupSpeciesFormFactor>(),
                    csv => csv.GroupSpeciesFormFactorId,
                    g => (int?)g.Id,
                    (csv, g) => new { csv, g }).Join(ohOne._One8Handler.ReadAll<RulesFormFactor>(),
                    a => new { ShadowId = getRemap(shadowmaps, a.csv.ShadowId), a.g.Abbrev },
                    o => new { ShadowId = (int?)o.ShadowId, o.GroupSpeciesFormFactor.Abbrev },
                    (a, o) => new IdLink { Id = o.Id, Parent = a.csv.Id }
                )
                .ToList();
        }

        /// <summary>
        /// Example: an imported rule on shadow 5 with `InputCode` "X", and a shadow map {Id 12,
        /// Parent 5}, gives key {12, "X"}. That key matches a live rule on shadow 12 with code "X".
        /// </summary>
        protected List<IdLink> getMappedRulesBoardFoot(DbHandler ohOne, List<IdLink> shadowmaps)
        {
            return ohOne._One8CsvHandler.Get<RulesBoardFoot>()
                .Join(ohOne._One8Handler.ReadAll<RulesBoardFoot>(),
                    csv => new { ShadowId = getRemap(shadowmaps, csv.ShadowId), csv.InputCode },
                    o => new { ShadowId = (int?)o.ShadowId, o.InputCode },
                    (csv, o) => new IdLink { Id = o.Id, Parent = csv.Id }).ToList();
        }

        /// <summary>
        /// Same keying as the board foot rules, on cubic foot rules.
        /// </summary>
        protected List<IdLink> getMappedRulesCubicFoot(DbHandler ohOne, List<IdLink> shadowmaps)
        {
            return ohOne._One8CsvHandler.Get<RulesCubicFoot>()
                .Join(ohOne._One8Handler.ReadAll<RulesCubicFoot>(),
                    csv => new { ShadowId = getRemap(shadowmaps, csv.ShadowId), csv.InputCode },
                    o => new { ShadowId = (int?)o.ShadowId, o.InputCode },
                    (csv, o) => new IdLink { Id = o.Id, Parent = csv.Id }).ToList();
        }

        /// <summary>
        /// Imported shadows are matched by name to the shadows of the import's own folder. With no
        /// imported shadows, every live shadow of that folder maps to itself (Id == Parent), so the
        /// shadowed remaps below still key consistently.
        /// </summary>
        protected List<IdLink> getMappedShadows(DbHandler ohOne)
        {
            // Duplicate names on either side yield several links. `getRemap` then uses only the
            // first one whose `Parent` matches.
            return
                (ohOne._One8CsvHandler.Count<Shadow>() > 0
                        ? ohOne._One8CsvHandler.Get<Shadow>()
                            .Join(ohOne._One8Handler.ReadFoldered<Shadow>(_folderId),
                                csv =>
                                    csv.Name, o => o.Name,
                                (csv, o) => new IdLink { Id = o.Id, Parent = csv.Id, Name = o.Name })
                        : ohOne._One8Handler.ReadFoldered<Shadow>(_folderId)
                            .Select(p => new IdLink { Id = p.Id, Parent = p.Id, Name = p.Name })
                ).ToList();
        }

        /// <summary>
        /// Null in gives null out. An imported shadow id with no map entry also gives null, and
        /// when several entries share the `Parent`, the first one wins.
        /// </summary>
        protected int? getRemap(List<IdLink> shadowmaps, int? csvshadow)
            => csvshadow == null ? null : shadowmaps.FirstOrDefault(x => x.Parent == csvshadow)?.Id;


        /// <summary>
        /// Takes the distinct shadow ids of live rows that were copied (`InternalCopyId` set). It
        /// returns the shadow map entries whose live `Id` is one of them, one per matching entry.
        /// </summary>
        protected List<IdLink> pullNewShadows<TShadowed>(List<IdLink> shadowmaps, DbHandler ohOne)
            where TShadowed : class, IShadow, ILinkOld
        {
            return ohOne._One8Handler.ReadAll<TShadowed>()
                .Where(c => c.InternalCopyId != null)
                .Select(c => c.ShadowId).ToList().Distinct()
                .Join(shadowmaps, l => l, s => s.Id, (l, s) => s)
                .ToList();
        }

        /// <summary>
        /// Returns live rows already produced by a copy, meaning those with `InternalCopyId` set.
        /// </summary>
        protected List<T> pullNewItems<T>(DbHandler ohOne) where T
            : class, ILinkOld
        {
            return ohOne._One8Handler.ReadAll<T>()
                .Where(n => n.InternalCopyId != null)
                .ToList();
        }


        protected List<IdLink> pullNewRemaps<T>(DbHandler ohOne) where T
            : class, Ided, ILinkOld
        {
            return ohOne._One8Handler.ReadAll<T>()
                .Where(n => n.InternalCopyId != null)
                .Select(n => new IdLink { Id = n.Id, Parent = n.InternalCopyId ?? 0 })
                .ToList();
        }

        /// <summary>
        /// Compares the live rows of the import's folder against all imported rows of the same
        /// type.
        /// </summary>
        protected List<IdLink> getGenericRemaps<T>(DbHandler ohOne, Func<T, string> predicate)
            where T : class, Ided, IFolder
        {
            return getGenericRemaps(ohOne._One8Handler.ReadFoldered<T>(_folderId), ohOne._One8CsvHandler.Get<T>(),
                predicate);
        }

        protected List<IdLink> getGenericRemaps<T>(IEnumerable<T> current, IEnumerable<T> imported, Func<T, string> predicate)
            where T : class, Ided
        {
            // Both sides are keyed by the predicate and paired on equal strings, and `Name` keeps
            // the key. Example: live (4, "Oak") and imported (9, "Oak") give {Id 4, Parent 9, Name
            // "Oak"}. A null key is never paired.
            var fields = current.Select(x => new IdKey<int, string>(x.Id, predicate.Invoke(x))).ToList();
            var fieldscsv = imported.Select(x => new IdKey<int, string>(x.Id, predicate.Invoke(x))).ToList();
            return fields
                .Join(fieldscsv,
                    s => s.Key,
                    d => d.Key,
                    (s, d) => new IdLink { Id = s.Id, Parent = d.Id, Name = s.Key }).ToList();
        }

        protected List<IdLink> getGenericRemapsShadowed<TShadowed>(DbHandler ohOne,
            Func<TShadowed, string> predicate)
            where TShadowed : class, Ided, IShadow
        {
            // Builds a new shadow map on every call. Callers mapping several types can build it
            // once and pass it to the overload below.
            var shadowmaps = getMappedShadows(ohOne);
            return getGenericRemapsShadowed(ohOne, shadowmaps, predicate);
        }

        protected List<IdLink> getGenericRemapsShadowed<TShadowed>(DbHandler ohOne, List<IdLink> shadowmaps,
            Func<TShadowed, string> predicate)
            where TShadowed : class, Ided, IShadow
        {
            // When the import has no rows of this type, the live rows stand in as the imported
            // side.
            var currentShadowed = ohOne._One8Handler.ReadAll<TShadowed>()?.ToList();
            var importShadowed =
                (ohOne._One8CsvHandler.Count<TShadowed>() > 0
                    ? ohOne._One8CsvHandler.Get<TShadowed>()?.ToList()
                    : currentShadowed);
            // Either side null or empty yields an empty list, not null.
            if (!(currentShadowed?.Count > 0 && importShadowed?.Count > 0))
            {
                return new List<IdLink>();
            }

            // Live rows are keyed by the imported shadow id (`m.Parent`) of their live shadow, so
            // both sides share one key space. Only live rows on mapped shadows remain, which
            // limits them to the folder's shadows. Example: live shadow 12 maps from imported 5,
            // so live row (30, shadow 12, "A") gets key "5:A".
            var current = currentShadowed.Join(shadowmaps, s => s.ShadowId, m => m.Id,
                (s, m) => new IdKey<int, string>(s.Id, $"{m.Parent}:{predicate.Invoke(s)}"));
            // Imported rows keep their own shadow id in the key, and the join only drops rows
            // whose shadow was never mapped. Imported row (8, shadow 5, "A") gets key "5:A" and
            // pairs with live row 30.
            var import = importShadowed.Join(shadowmaps, d => d.ShadowId, m => m.Parent,
                (d, m) => new IdKey<int, string>(d.Id, $"{d.ShadowId}:{predicate(d)}"));


            // A shadow with several map entries repeats its keys, and so gives one link per
            // resulting pair.
            return
                current.Join(import, s => s.Key, d => d.Key,
                    (s, d) => new IdLink { Id = s.Id, Parent = d.Id, Name = s.Key }).ToList();
        }
    }
}
