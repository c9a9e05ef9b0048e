/*
 * Stand diameter class table form built on FormsBase, supplying per-shadow data access for
 * ClassesStandDia rows. A shadow's rows are read ordered by MinDbh. Added rows are tagged with the
 * given ShadowId. A duplicate copies Item, MinDbh and MaxDbh into the new row under the target
 * shadow.
 */
using BllShadow;
using Common;
using Db_Two2;
using DbAccess;
using DevExpress.XtraGrid.Views.Base;
using System;
using System.Collections.Generic;
using System.Linq;
using BllCompute;

namespace IxteTro {
    public class StandDiameterFormsBase : FormsBase<ClassesStandDia, ClassesStandDia> {

        public override string FORM_TYPE => "Stand Diameters Table";

        public StandDiameterFormsBase() { }
        public StandDiameterFormsBase (ComputeProject project, ComputeStand stand, Flags ProjectFlags)
          : base (project, stand, ProjectFlags) { }


        public override IList<ClassesStandDia> shadowgetFiltered (int ShadowId) {
            return _dbforms.StandDiams.ShadowGet (ShadowId).OrderBy ( t => t.MinDbh ) .ToList();
        }
        public override void additem (ClassesStandDia item, int ShadowId) {
            _dbforms.StandDiams.Add (item);
            item.ShadowId = ShadowId;
        }
        public override void removeitem (ClassesStandDia item) {
            _dbforms.StandDiams.Remove (item);
        }

        /// <summary>
        /// Only Item, MaxDbh and MinDbh are copied; other fields keep the new row's values. Always
        /// returns true.
        /// </summary>
        public override bool? duplicateitem(ClassesStandDia old, ClassesStandDia noo, int ShadowId) {
            noo.ShadowId = ShadowId;
            noo.Item = old.Item;
            noo.MaxDbh = old.MaxDbh;
            noo.MinDbh = old.MinDbh;
            _dbforms.StandDiams.Add(noo);
            return true;
        }
    }
}
