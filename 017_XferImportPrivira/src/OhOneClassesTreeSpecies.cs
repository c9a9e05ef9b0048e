/*
 * Re-points the rule references of tree species copied into a new company folder, swapping ids of
 * the old folder's rules for ids of the new folder's rules. copy first copies the shadowed species
 * rows. It then reads the ASubO, bark factor, board foot, cubic foot, form factor and yield shadow
 * rows of both folders. A LINQ query follows each stored old id to its old rule and finds the new
 * rule with the same name and abbreviation or input code. The found ids replace the old ones
 * before the species go to UpgradeLandadexSpecies.
 */
using System.Collections.Generic;
using System.Linq;

using Common;
using Db_Oh8;
using Db_Two2;
using DbAccess;
using ObneBex;
using Xfer;

namespace XferImportPrivira
{
    // =================================================================================
    // the rule ids of each ClassesTreeSpecy point at the old folder's rules; they are
    // re-pointed at the new folder's rules by matching name and abbreviation/input code
    public partial class OhOneClassesTreeSpecies : XferImporter<ClassesTreeSpecy>
    {
        /// <summary>
        /// Returns null when any of the twelve rule collections read below is null; otherwise
        /// returns whatever UpgradeLandadexSpecies makes of the re-pointed species.
        /// </summary>
        protected override List<ClassesTreeSpecy> copy(DbHandler ohOne,
                                                         int id_ImporterStatus)
        {
            // At this point the copied species still hold ids of rules in the old folder, and
            // every later step relies on that.
            var destTbls = copyShadowed<ClassesTreeSpecy>(ohOne, id_ImporterStatus);

            // The new folder's rules are the match targets, while the old folder's rules, read
            // below, turn each stored id into a name and code.
            int? noo_folder_id = getNooFolderId(ohOne, id_ImporterStatus);

            var noo_shadowASubO = GetShadowed(ohOne._One8Handler.ASubO, noo_folder_id);
            var noo_shadowBarkFactor = GetShadowed(ohOne._One8Handler.BarkFactor, noo_folder_id);
            var noo_shadowBoardFoot = GetShadowed(ohOne._One8Handler.BoardFootRules, noo_folder_id);
            var noo_shadowCubicFoot = GetShadowed(ohOne._One8Handler.CubicFootRules, noo_folder_id);
            var noo_shadowFormFactor = GetShadowed(ohOne._One8Handler.FormFactor, noo_folder_id);

            int? old_folder_id = getOldFolderId(ohOne, id_ImporterStatus);

            var old_shadowASubO = GetShadowed(ohOne._One8Handler.ASubO, old_folder_id);
            var old_shadowBarkFactor = GetShadowed(ohOne._One8Handler.BarkFactor, old_folder_id);
            var old_shadowBoardFoot = GetShadowed(ohOne._One8Handler.BoardFootRules, old_folder_id);
            var old_shadowCubicFoot = GetShadowed(ohOne._One8Handler.CubicFootRules, old_folder_id);
            var old_shadowFormFactor = GetShadowed(ohOne._One8Handler.FormFactor, old_folder_id);
            // Yield shadows are read from Shadows by folder id rather than through GetShadowed,
            // and are later matched on name alone.
            var noo_shadowYieldZone = ohOne._One8Handler.Shadows.ReadMany(x => x.CompanyFolderId == noo_folder_id);

            var old_shadowYieldZone = ohOne._One8Handler.Shadows.ReadMany(x => x.CompanyFolderId == old_folder_id);

            // mark DefaultIfEmpty because it is essential to turn this AutoJoin from an INNER into a LEFT
            if (   noo_shadowASubO == null || noo_shadowBarkFactor == null || noo_shadowBoardFoot == null || noo_shadowCubicFoot == null
                || noo_shadowFormFactor == null || noo_shadowYieldZone == null)
            {
                // Both folders are needed: without the old rules no stored id can be resolved, and
                // without the new rules nothing can be matched.
                return null;
            }
            if (   old_shadowASubO == null || old_shadowBarkFactor == null || old_shadowBoardFoot == null || old_shadowCubicFoot == null
                || old_shadowFormFactor == null || old_shadowYieldZone == null)
            {
                return null;
            }

            // Because of DefaultIfEmpty, a species whose id is null or finds no old rule still
            // gives a row, with that old rule null. Its key then becomes {Name = null, Code =
            // null}, which matches only a new rule whose name and code are both null. Example:
            // RulesBoardFootId 7 finds old rule 7 with name N and input code C, and a new rule
            // with N, C and id 42 makes n_bd 42. A species whose old rule matches two new rules
            // comes out twice.
            var itemPool = from c in destTbls
                           join old_as     in old_shadowASubO      on c.RulesASubOId      equals old_as.Id     into old_a
                           join old_ba     in old_shadowBarkFactor on c.RulesBarkFactorId equals old_ba.Id     into old_b
                           join old_bd     in old_shadowBoardFoot  on c.RulesBoardFootId  equals old_bd.Id     into old_c
                           join old_cu     in old_shadowCubicFoot  on c.RulesCubicFootId  equals old_cu.Id     into old_d
                           join old_ff     in old_shadowFormFactor on c.RulesFormFactorId equals old_ff.Id     into old_e
                           join old_shadow in old_shadowYieldZone  on c.RulesYieldShadowId equals old_shadow.Id into old_f

                           from o_as in old_a.DefaultIfEmpty()
                           from o_ba in old_b.DefaultIfEmpty()
                           from o_bd in old_c.DefaultIfEmpty()
                           from o_cu in old_d.DefaultIfEmpty()
                           from o_fo in old_e.DefaultIfEmpty()
                           from o_yi in old_f.DefaultIfEmpty()

                           join noo_as     in noo_shadowASubO
                                on new { Name = o_as?.Shadow.Name, Code = o_as?.SpcsAbrv }
                                equals new { Name = noo_as.Shadow.Name, Code = noo_as.SpcsAbrv } into noo_a
                           join noo_ba     in noo_shadowBarkFactor
                                on new { Name = o_ba?.Shadow.Name, Code = o_ba?.SpcsAbrv }
                                equals new { Name = noo_ba.Shadow.Name, Code = noo_ba.SpcsAbrv } into noo_b
                           join noo_bd     in noo_shadowBoardFoot
                                on new { Name = o_bd?.Shadow.Name, Code = o_bd?.InputCode }
                                equals new { Name = noo_bd.Shadow.Name, Code = noo_bd.InputCode } into noo_c
                           join noo_cu     in noo_shadowCubicFoot
                                on new { Name = o_cu?.Shadow.Name, Code = o_cu?.InputCode }
                                equals new { Name = noo_cu.Shadow.Name, Code = noo_cu.InputCode } into noo_d
                           join noo_ff     in noo_shadowFormFactor
                                on new { Name = o_fo?.Shadow.Name, Code = o_fo?.SpcsAbrv }
                                equals new { Name = noo_ff.Shadow.Name, Code = noo_ff.SpcsAbrv } into noo_e
                           join noo_shadow in noo_shadowYieldZone  on o_yi?.Name equals noo_shadow.Name into noo_f

                           from n_as in noo_a.DefaultIfEmpty()
                           from n_ba in noo_b.DefaultIfEmpty()
                           from n_bd in noo_c.DefaultIfEmpty()
                           from n_cu in noo_d.DefaultIfEmpty()
                           from n_fo in noo_e.DefaultIfEmpty()
                           from n_yi in noo_f.DefaultIfEmpty()
                           select new
                           {
                               // The row keeps the species object itself, so the assignments below
                               // change the copied species in place.
                               Data = c,
                               n_as = n_as?.Id,
                               n_ba = n_ba?.Id,
                               n_bd = n_bd?.Id,
                               n_cu = n_cu?.Id,
                               n_fo = n_fo?.Id,
                               n_yi = n_yi?.Id,
                           };

            // ToList runs the whole join and reads every old id before any id is overwritten. The
            // trailing Selects stay deferred, so the assignments only happen once
            // UpgradeLandadexSpecies enumerates the sequence.
            var reassign = itemPool.ToList()
                           .Select(r => r.Update(x =>
                           {
                               // Every rule id is replaced, so a rule with no counterpart in the
                               // new folder leaves the species with a null id rather than an old
                               // one.
                               x.Data.RulesASubOId = x.n_as;
                               x.Data.RulesBarkFactorId = x.n_ba;
                               x.Data.RulesBoardFootId = x.n_bd;
                               x.Data.RulesCubicFootId = x.n_cu;
                               x.Data.RulesFormFactorId = x.n_fo;
                               x.Data.RulesYieldShadowId = x.n_yi;

                               // The related rule objects are cleared so the species carry only
                               // the re-pointed ids and no objects from the old folder.
                               x.Data.RulesASubO  = null;
                               x.Data.RulesBarkFactor = null;
                               x.Data.RulesBoardFoot = null;
                               x.Data.RulesCubicFoot = null;
                               x.Data.RulesFormFactor = null;
                               x.Data.RulesYield = null;
                           }))
                           .Select(x => x.Data);

            return UpgradeLandadexSpecies(reassign);
        }
    }


}
