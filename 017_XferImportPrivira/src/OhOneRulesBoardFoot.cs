/*
 * Supplies board-foot volume rule definitions for a folder import. getcount returns 1 only when
 * the folder has no board-foot rule, and copy hands back the rows from copyShadowed without
 * changes. get builds eight default rules under the folder's GENERAL shadow. These rows carry no
 * species group id, so no join on abbreviation is needed here.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using Oh = DbAccess.DbHandler;
using Db8 = Db_Two2.RulesBoardFoot;
using Xfer;
using Db_Two2;

using Common;

///<summary>Rules_FBM_MK</summary>
namespace XferImportPrivira
{

    ///<summary>One board foot volume rule definition</summary>
    public class OhOneRulesBoardFoot : OhOneInit<Db8>
    {
        /// <summary>
        /// A nonzero result means the folder holds no board-foot rule yet, so defaults are wanted.
        /// </summary>
        protected override int getcount(Oh ohOne, int id_ImporterStatus)
        {
            var FolderId = ohOne._ImportHandler.ImportStatus.FolderId(id_ImporterStatus);
            // For example, a folder holding two rules through their shadows gives a count of 2, so
            // 0 is returned and no defaults are wanted.
            return ohOne._One8Handler.BoardFootRules.QueryRead().Count(x => x.Shadow.CompanyFolderId == FolderId) > 0 ? 0 : 1;
        }
        protected override int copycount(Oh ohOne, int id_ImporterStatus)
        {
            // Reports 1 whatever the folder holds.
            return 1;
        }
        protected override List<RulesBoardFoot> copy(Oh ohOne, int id_ImporterStatus)
        {
            // Rows go through as copyShadowed returns them; nothing here rewrites ids.
            return copyShadowed<Db8>(ohOne, id_ImporterStatus);

        }

        protected override List<Db_Two2.RulesBoardFoot> get(Oh ohOne, int id_ImporterStatus)
        {
            var FolderId = ohOne._ImportHandler.ImportStatus.FolderId(id_ImporterStatus);
            if (FolderId == null)
            {
                // Returns null, not an empty list, when the import status has no folder.
                return null; // We probably don't want to insert a default value
            }

            // The null check above ensures the cast has a value. A folder without a GENERAL shadow
            // gives ShadowId 0.
            var ShadowIdGeneral = ohOne._One8Handler.Shadows.GetId((int)FolderId, "GENERAL") ?? 0;

            // Each default is keyed by a one-letter InputCode. The Doyle and Doyle Len rows set no
            // ReferenceBook. Westside is the only row with FLOOR diameter, a split length of 40
            // and LONGTOP.
            return new List<Db_Two2.RulesBoardFoot>
            {
                new Db_Two2.RulesBoardFoot { ShadowId = ShadowIdGeneral, InputCode = "B", Name = "BIA", VolumeTable = "IdahoScribner", ReferenceBook = "IdahoLogScalingManual", Diameter = "ROUND", SplitLogLength = 20, SplitLogRule = "LONGBOTTOM", Taper = "STANDARD" },
                new Db_Two2.RulesBoardFoot { ShadowId = ShadowIdGeneral, InputCode = "D", Name = "Doyle", VolumeTable = "DoyleFormula", Diameter = "ROUND", SplitLogLength = 20, SplitLogRule = "LONGBOTTOM", Taper = "STANDARD"  },


                new Db_Two2.RulesBoardFoot { ShadowId = ShadowIdGeneral, InputCode = "E", Name = "Eastside", VolumeTable = "Scribner", ReferenceBook = "NorthwestLogRules", Diameter = "ROUND"     , SplitLogLength = 20, SplitLogRule = "LONGBOTTOM", Taper = "1IN8"      },
                new Db_Two2.RulesBoardFoot { ShadowId = ShadowIdGeneral, InputCode = "I", Name = "Idaho", VolumeTable = "IdahoScribner", ReferenceBook = "IdahoLogScalingManual", Diameter = "ROUND"  , SplitLogLength = 20, SplitLogRule = "LONGBOTTOM", Taper = "STANDARD"  },

                new Db_Two2.RulesBoardFoot { ShadowId = ShadowIdGeneral, InputCode = "L", Name = "Doyle Len", VolumeTable = "DoyleLenFormula", Diameter = "ROUND", SplitLogLength = 20, SplitLogRule = "LONGBOTTOM", Taper = "STANDARD"  },


                new Db_Two2.RulesBoardFoot { ShadowId = ShadowIdGeneral, InputCode = "Q", Name = "International 1/4", VolumeTable = "International1/4LogRule", ReferenceBook = "New Hampshire Scaling Practices", Diameter = "ROUND", SplitLogLength = 20, SplitLogRule = "LONGBOTTOM", Taper = "STANDARD"  },
                new Db_Two2.RulesBoardFoot { ShadowId = ShadowIdGeneral, InputCode = "R", Name = "International 1/8", VolumeTable = "International1/8LogRule", ReferenceBook = "International 1/8", Diameter = "ROUND", SplitLogLength = 20, SplitLogRule = "LONGBOTTOM", Taper = "STANDARD"  },
                new Db_Two2.RulesBoardFoot { ShadowId = ShadowIdGeneral, InputCode = "W", Name = "Westside", VolumeTable = "Scribner", ReferenceBook = "NorthwestLogRules", Diameter = "FLOOR", SplitLogLength = 40, SplitLogRule = "LONGTOP", Taper = "STANDARD" },
            };
        }
    }
}
