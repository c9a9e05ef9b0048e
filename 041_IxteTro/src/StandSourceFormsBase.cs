/*
 * Connects the generic form base to stand source records. Listing, adding, removing and
 * duplicating all go through _dbforms.StandSource. Records are grouped by ShadowId: listing reads
 * one ShadowId, and new or copied rows get the target ShadowId before they are added.
 */
using Db_Two2;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace IxteTro
{
    public class StandSourceFormsBase : FormsBase<ClassesStandSource, ClassesStandSource>
    {
        public override string FORM_TYPE { get { return "Stand Source Table"; } }
        public StandSourceFormsBase() : base()
        {
        }

        public StandSourceFormsBase(BllCompute.ComputeProject project, BllCompute.ComputeStand stand, Common.Flags ProjectFlags)
                   : base(project, stand, ProjectFlags)
        { }

        public override IList<ClassesStandSource> shadowgetFiltered(int ShadowId)
        {
            // ToList materializes the lookup so the base class receives an IList.
            return _dbforms.StandSource.ShadowGet(ShadowId).ToList();
        }

        /// <summary>
        /// The passed item is never read; only a blank record carrying ShadowId is added.
        /// </summary>
        public override void additem(ClassesStandSource item, int ShadowId)
        {
            ClassesStandSource newss = new ClassesStandSource();
            newss.ShadowId = ShadowId;
            _dbforms.StandSource.Add(newss);
        }

        public override void removeitem(ClassesStandSource item)
        {
            _dbforms.StandSource.Remove(item);
        }

        /// <summary>
        /// Copies four fields from old and assigns the given ShadowId, so the copy can land under a
        /// different shadow; always returns true.
        /// </summary>
        public override bool? duplicateitem(ClassesStandSource old, ClassesStandSource noo, int ShadowId)
        {
            noo.ShadowId = ShadowId;
            noo.Order = old.Order;
            noo.Code = old.Code;
            noo.Category = old.Category;
            noo.Description = old.Description;
            _dbforms.StandSource.Add(noo);
            return true;
        }
    }
}
