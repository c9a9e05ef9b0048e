/*
 * Supplies bark factor rules, a slope and an intercept per species group, for a folder import.
 * getcount tells whether the folder lacks rules, and get builds two defaults bound to the folder's
 * species groups. copy rebinds copied rules to the new folder's groups by abbreviation.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using Oh = DbAccess.DbHandler;
using Db8 = Db_Two2.RulesBarkFactor;

using Xfer;
using Db_Two2;

using Common;

///<summary>Rules_Bark_Fac_MK</summary>
namespace XferImportPrivira
{
    using Tup2 = RuleGroups<Db_Two2.RulesBarkFactor, System.Collections.Generic.IEnumerable<Common.IdName>>;

    ///<summary>One bark factor rule, by species group</summary>
    public class OhOneRulesBarkFactor : OhOneInit<Db8>
    {
        /// <summary>
        /// Returns 1 only while the folder holds no bark factor rule. Any row of the folder turns
        /// the defaults off.
        /// </summary>
        protected override int getcount(Oh ohOne, int id_ImporterStatus)
        {
            var FolderId = ohOne._ImportHandler.ImportStatus.FolderId(id_ImporterStatus);
            // The rule's folder is reached through its shadow.
            return ohOne._One8Handler.BarkFactor.QueryRead().Count(x => x.Shadow.CompanyFolderId == FolderId) > 0 ? 0 : 1;
        }

        private IEnumerable<IdName> getGroupSpecies(Oh ohOne, int? folderid)
        {
            // Name holds the group abbreviation so that copy can match it against SpcsAbrv.
            return folderid == null ? null
                : ohOne._One8Handler.BarkFactorSpeciesGroups.SelectiveRead<IdName>(
                (x => x.CompanyFolderId == folderid),
                (y => new IdName { Id = y.Id, Name = y.Abbrev })
            );
        }

        protected override List<Db_Two2.RulesBarkFactor> copy(Oh ohOne, int id_ImporterStatus)
        {
            var temp = copyShadowed<Db8>(ohOne, id_ImporterStatus);
            // A null new folder id makes getGroupSpecies return null, and copy then returns null
            // before any rule is touched.
            var folderid = getNooFolderId(ohOne, id_ImporterStatus);
            var specieslist = getGroupSpecies(ohOne, folderid);
            if (specieslist == null)
            {
                return null;
            }

            // This is a left join: each copied rule yields a row even when no group matches, and
            // n?.Id then writes a null group id.
            return temp.GroupJoin(specieslist, c => c.SpcsAbrv, oj => oj.Name, (c, gj) => new Tup2(c, gj))
                .SelectMany(b => b.Groups.DefaultIfEmpty(), (b, n) => new RowNewId<Db_Two2.RulesBarkFactor, int?>(b.Rule, n?.Id))
                .ToList()
                .Select(r => r.Update(x =>
                {
                    x.Data.GroupSpeciesBarkFactorId = x.Noo;
                    // Dropping the navigation object keeps only the group id set on the line
                    // above.
                    x.Data.GroupSpeciesBarkFactor = null;
                }))
                .Select(x => x.Data)
                .ToList();
        }

        protected override List<Db_Two2.RulesBarkFactor> get(Oh ohOne, int id_ImporterStatus)
        {
            var FolderId = ohOne._ImportHandler.ImportStatus.FolderId(id_ImporterStatus);
            if (FolderId == null)
            {
                return null; // We probably don't want to insert a default value
            }

            // Falls back to 0 when the folder has no GENERAL shadow; the cast relies on the null
            // check above.
            var ShadowIdGeneral = ohOne._One8Handler.Shadows.GetId((int)FolderId, "GENERAL") ?? 0;

            var list = new List<Db_Two2.RulesBarkFactor>
            {
                new Db_Two2.RulesBarkFactor { SpcsAbrv = "DF", Slope = -0.001366904, Intercept = 0.939428961, ShadowId = ShadowIdGeneral },
                new Db_Two2.RulesBarkFactor { SpcsAbrv = "WH", Slope =  0.001624599, Intercept = 0.919965168, ShadowId = ShadowIdGeneral},
            };

            Func<Db_Two2.GroupSpeciesBarkFactor, Db_Two2.RulesBarkFactor, Db_Two2.RulesBarkFactor> func = (spc, l) => l.Update(x => x.GroupSpeciesBarkFactorId = spc.Id);

            var x1 = ohOne._One8Handler.BarkFactorSpeciesGroups.ReadMany(x => x.CompanyFolderId == FolderId);
            // This is an inner join on abbreviation, so a folder with no "DF" or "WH" group gets
            // an empty list.
            var x2 = x1.Join(list, spc => spc.Abbrev, l => l.SpcsAbrv, func);
            return x2.ToList();
        }
    }
}
