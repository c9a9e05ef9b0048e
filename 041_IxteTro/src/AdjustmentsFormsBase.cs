/*
 * Backs the adjustments table form with rows from the _dbforms.Adjustments store, each tied to a
 * shadow id. It lists a shadow's rows, adds blank rows, removes rows, and copies one row's values
 * into another row under a given shadow id. The form's change flag lives in its own field.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BllCompute;
using Common;
using Db_Two2;
using Rectangle = System.Drawing.Rectangle;

namespace IxteTro
{
    public class AdjustmentsFormsBase : FormsBase<ClassesAdjustment, ClassesAdjustment>
    {
        #region Constructor and destructor


        public override string FORM_TYPE
        {
            get { return "Adjustments Table"; }
        }

        private bool _overriddenAnyChanges;

        public AdjustmentsFormsBase()
        {
        }

        public AdjustmentsFormsBase(ComputeProject project, ComputeStand stand, Flags ProjectFlags)
            : base(project, stand, ProjectFlags)
        {
        }

        #endregion

        /// <summary>
        /// Reads and writes only _overriddenAnyChanges, so this form counts as changed only when a
        /// caller sets the flag.
        /// </summary>
        public override bool AnyChanges
        {
            get { return _overriddenAnyChanges; }
            set { _overriddenAnyChanges = value; }
        }

        #region Overriden methods

        /// <summary>
        /// ToList builds a new list of the shadow's rows, so the caller can index into it.
        /// </summary>
        public override IList<ClassesAdjustment> shadowgetFiltered(int ShadowId)
        {
            return _dbforms.Adjustments.ShadowGet(ShadowId).ToList();
        }

        /// <summary>
        /// The new row gets only the shadow id; its other fields keep their defaults.
        /// </summary>
        public override void additem(ClassesAdjustment item, int ShadowId)
        {
            ClassesAdjustment NewDbgrow = new ClassesAdjustment();
            NewDbgrow.ShadowId = ShadowId;
            _dbforms.Adjustments.Add(NewDbgrow);
        }

        public override void removeitem(ClassesAdjustment item)
        {
            _dbforms.Adjustments.Remove(item);
        }

        /// <summary>
        /// Fields not copied here keep noo's existing values. The method returns true on every
        /// path.
        /// </summary>
        public override bool? duplicateitem(ClassesAdjustment old, ClassesAdjustment noo, int ShadowId)
        {
            noo.ShadowId = ShadowId;

            noo.BoardFootMultiplier = old.BoardFootMultiplier;
            noo.CubicFootMultiplier = old.CubicFootMultiplier;
            noo.DisplayCode = old.DisplayCode;

            noo.MaximumAge = old.MaximumAge;
            noo.MinimumAge = old.MinimumAge;
            noo.Status = old.Status;

            noo.ZZv3d13_SpcsAbrv = old.ZZv3d13_SpcsAbrv;
            _dbforms.Adjustments.Add(noo);

            return true;
        }
  
        #endregion
    }
}
