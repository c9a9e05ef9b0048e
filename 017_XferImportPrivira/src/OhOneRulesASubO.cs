/*
 * Supplies the ASubO rules, a set of coefficients and a minimum age per species group, for a
 * folder import. getcount tells whether the folder still lacks such rules, and get builds nine
 * defaults and binds each to the folder's species group with the same abbreviation. copy takes the
 * rows from copyShadowed and binds each one to the new folder's group of the same abbreviation.
 * Each path returns null when the folder id it needs is missing.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using Oh = DbAccess.DbHandler;
using Db8 = Db_Two2.RulesASubO;

using Xfer;
using Db_Two2;

using Common;

///<summary>Rules_ASub_O_MK</summary>
namespace XferImportPrivira
{
    using Tup2 = RuleGroups<Db_Two2.RulesASubO, System.Collections.Generic.IEnumerable<Common.IdName>>;

	///<summary>One wood volume rule equation parameter, by rule and species group</summary>
    public class OhOneRulesASubO : OhOneInit<Db8>
    {
        /// <summary>
        /// Returns 0 when the folder already holds an ASubO rule and 1 when it holds none, so the
        /// count reads as a yes-or-no for whether defaults are still needed.
        /// </summary>
        protected override int getcount(Oh ohOne, int id_ImporterStatus)
        {
            var FolderId = ohOne._ImportHandler.ImportStatus.FolderId(id_ImporterStatus);
            // Rules are matched to the folder through their shadow, not through a folder column on
            // the rule.
            return ohOne._One8Handler.ASubO.QueryRead().Count(x => x.Shadow.CompanyFolderId == FolderId) > 0 ? 0 : 1;
        }

        /// <summary>
        /// A null folder gives null, which copy treats as a stop. Otherwise each group becomes an
        /// IdName whose Name is the group abbreviation, the key that copy joins on.
        /// </summary>
        private IEnumerable<IdName> getGroupSpecies(Oh ohOne, int? folderid)
        {
            return folderid == null ? null
                : ohOne._One8Handler.ASubOSpeciesGroups.SelectiveRead<IdName>(
                (x => x.CompanyFolderId == folderid),
                (y => new IdName { Id = y.Id, Name = y.Abbrev })
            );
        }

        protected override List<Db_Two2.RulesASubO> copy(Oh ohOne, int id_ImporterStatus)
        {
            var temp = copyShadowed<Db8>(ohOne, id_ImporterStatus);
            var folderid = getNooFolderId(ohOne, id_ImporterStatus);
            // Groups are read from the new folder, so the ids written below belong to that folder.
            var specieslist = getGroupSpecies(ohOne, folderid);
            if (specieslist == null)
            {
                return null;
            }

            // GroupJoin with DefaultIfEmpty is a left join, so every copied rule survives. For
            // example, a rule with SpcsAbrv "DF" and a new-folder group "DF" with Id 42 gets 42. A
            // rule whose abbreviation has no group gets a null n, so its group id becomes null.
            return temp.GroupJoin(specieslist, c => c.SpcsAbrv, oj => oj.Name, (c, gj) => new Tup2(c, gj))
                .SelectMany(b => b.Groups.DefaultIfEmpty(), (b, n) => new RowNewId<Db_Two2.RulesASubO, int?>(b.Rule, n?.Id))
                .ToList()
                .Select(r => r.Update(x =>
                {
                    x.Data.GroupSpeciesASubOId = x.Noo;
                    // Clearing the navigation object leaves the id set above as the rule's only
                    // link to a group.
                    x.Data.GroupSpeciesASubO = null;
                }))
                .Select(x => x.Data)
                .ToList();
        }

        protected override List<Db_Two2.RulesASubO> get(Oh ohOne, int id_ImporterStatus)
        {
            var FolderId = ohOne._ImportHandler.ImportStatus.FolderId(id_ImporterStatus);
            if (FolderId == null)
            {
                return null; // We probably don't want to insert a default value
            }

            // When the folder has no GENERAL shadow, the defaults get ShadowId 0.
            var ShadowIdGeneral = ohOne._One8Handler.Shadows.GetId((int)FolderId, "GENERAL") ?? 0;

            var list = new List<Db_Two2.RulesASubO>
            {
                new Db_Two2.RulesASubO { SpcsAbrv = "DF", MinAge = 10, Avalue = 0.6462056696, Bvalue = -0.000366621566, Cvalue = -6.153895459, ShadowId = ShadowIdGeneral },
                new Db_Two2.RulesASubO { SpcsAbrv = "WH", MinAge = 10, Avalue = 0.6942932623, Bvalue = -0.000537409836, Cvalue = -6.750065896, ShadowId = ShadowIdGeneral },
                new Db_Two2.RulesASubO { SpcsAbrv = "RA", MinAge = 10, Avalue = 0.6804385228, Bvalue = -0.000723365518, Cvalue = -4.950805641, ShadowId = ShadowIdGeneral },
                new Db_Two2.RulesASubO { SpcsAbrv = "PP", MinAge = 20, Avalue = 0.5813471067, Bvalue = 0.000387944157, Cvalue = -11.1453144, ShadowId = ShadowIdGeneral },
                new Db_Two2.RulesASubO { SpcsAbrv = "LP", MinAge = 10, Avalue = 0.6462056696, Bvalue = -0.000966621566, Cvalue = -6.153895459, ShadowId = ShadowIdGeneral },
                new Db_Two2.RulesASubO { SpcsAbrv = "SS", MinAge = 10, Avalue = 0.5917642732, Bvalue = -0.000248619882, Cvalue = -4.436954777, ShadowId = ShadowIdGeneral },
                new Db_Two2.RulesASubO { SpcsAbrv = "SF", MinAge = 10, Avalue = 0.5917642732, Bvalue = -0.000248619882, Cvalue = -4.436954777, ShadowId = ShadowIdGeneral },
                new Db_Two2.RulesASubO { SpcsAbrv = "RC", MinAge = 10, Avalue = 0.5917642732, Bvalue = -0.000248619882, Cvalue = -4.436954777, ShadowId = ShadowIdGeneral },
                new Db_Two2.RulesASubO { SpcsAbrv = "NF", MinAge = 30, Avalue = 0.8908600929, Bvalue = -0.000461795701, Cvalue = -18.89577895, ShadowId = ShadowIdGeneral }
            };

            // Stamps the matching group's id on the default rule, and the result of Update becomes
            // the joined row.
            Func<Db_Two2.GroupSpeciesASubO, Db_Two2.RulesASubO, Db_Two2.RulesASubO> func = (spc, l) => l.Update(x => x.GroupSpeciesASubOId = spc.Id);

            var x1 = ohOne._One8Handler.ASubOSpeciesGroups.ReadMany(x => x.CompanyFolderId == FolderId);
            // This is an inner join, so a default whose abbreviation has no group in the folder is
            // left out. A folder with no groups yields an empty list, not null.
            var x2 = x1.Join(list, spc => spc.Abbrev, l => l.SpcsAbrv, func);
            return x2.ToList();
        }
    }
}
