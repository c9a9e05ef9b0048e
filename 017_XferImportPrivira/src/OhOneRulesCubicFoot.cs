/*
 * Supplies cubic-foot log volume rules for a folder import. getcount tells whether the folder
 * lacks them, and copy passes through what copyShadowed returns. get builds nine defaults, each
 * naming a volume formula, under the folder's GENERAL shadow.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using Oh = DbAccess.DbHandler;
using Db8 = Db_Two2.RulesCubicFoot;
using Xfer;
using Db_Two2;
using Common;

///<summary>Rules_Cunit_MK</summary>
namespace XferImportPrivira
{

    ///<summary>One cubic foot volume per log rule</summary>
    public class OhOneRulesCubicFoot : OhOneInit<Db8>
    {
        protected override int getcount(Oh ohOne, int id_ImporterStatus)
        {
            // Returns 1 only while the folder holds no cubic-foot rule.
            var FolderId = ohOne._ImportHandler.ImportStatus.FolderId(id_ImporterStatus);
            // A rule is matched to the folder through its shadow.
            return ohOne._One8Handler.CubicFootRules.QueryRead().Count(x => x.Shadow.CompanyFolderId == FolderId) > 0 ? 0 : 1;
        }
        protected override int copycount(Oh ohOne, int id_ImporterStatus)
        {
            // Always returns 1, independent of the folder.
            return 1;
        }
        protected override List<RulesCubicFoot> copy(Oh ohOne, int id_ImporterStatus)
        {
            // There are no group ids to remap for these rules, so copied rows go back unchanged.
            return copyShadowed<Db8>(ohOne, id_ImporterStatus);
        }

        protected override List<Db_Two2.RulesCubicFoot> get(Oh ohOne, int id_ImporterStatus)
        {
            var FolderId = ohOne._ImportHandler.ImportStatus.FolderId(id_ImporterStatus);
            if (FolderId == null)
            {
                // A missing folder yields null rather than an empty list.
                return null; // We probably don't want to insert a default value
            }

            // Falls back to 0 when the folder has no GENERAL shadow; the cast relies on the null
            // check above.
            var ShadowIdGeneral = ohOne._One8Handler.Shadows.GetId((int)FolderId, "GENERAL") ?? 0;

            // Each default pairs an InputCode with a formula name. The codes include digits such
            // as "1" and "2" as well as letters.
            return new List<Db_Two2.RulesCubicFoot>
            {
                new Db_Two2.RulesCubicFoot { ShadowId = ShadowIdGeneral, InputCode = "1", RuleName = "Northwest", CubicVolumeFormula = "NORTHWEST" },
                new Db_Two2.RulesCubicFoot { ShadowId = ShadowIdGeneral, InputCode = "S", RuleName = "Smalian", CubicVolumeFormula = "SMALIAN" },
                new Db_Two2.RulesCubicFoot { ShadowId = ShadowIdGeneral, InputCode = "N", RuleName = "National", CubicVolumeFormula = "NATIONAL" },
                new Db_Two2.RulesCubicFoot { ShadowId = ShadowIdGeneral, InputCode = "W", RuleName = "Weyco", CubicVolumeFormula = "WEYCO" },
                new Db_Two2.RulesCubicFoot { ShadowId = ShadowIdGeneral, InputCode = "2", RuleName = "SWeyco", CubicVolumeFormula = "SWEYCO"},
                new Db_Two2.RulesCubicFoot { ShadowId = ShadowIdGeneral, InputCode = "T", RuleName = "Newton", CubicVolumeFormula = "NEWTON"},
                new Db_Two2.RulesCubicFoot { ShadowId = ShadowIdGeneral, InputCode = "H", RuleName = "Huber", CubicVolumeFormula = "HUBER"},
                new Db_Two2.RulesCubicFoot { ShadowId = ShadowIdGeneral, InputCode = "U", RuleName = "Subneiloid", CubicVolumeFormula = "SUBNEILOID"},
                new Db_Two2.RulesCubicFoot { ShadowId = ShadowIdGeneral, InputCode = "O", RuleName = "Sorenson", CubicVolumeFormula = "SORENSON"},
            };
        }
    }
}
