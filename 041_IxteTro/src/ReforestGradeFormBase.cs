namespace IxteTro
{
    using System.Collections.Generic;
    using System.Linq;

    using BllCompute;

    using Db_Two2;

    using global::Common;

    /// <summary>
    /// reforest grade form base
    /// </summary>
    public class ReforestGradeFormBase : FormsBase<ClassesReforestGrade, ClassesReforestGrade>
    {
        /// <summary>
        /// Gets the form_type.
        /// </summary>
        public override string FORM_TYPE
        {
            get
            {
                // This text identifies the form type and is returned unchanged for every instance.
                return "Reforest Grade Table";
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ReforestGradeFormBase"/> class.
        /// </summary>
        public ReforestGradeFormBase()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ReforestGradeFormBase"/> class.
        /// </summary>
        /// <param name="project">The project.</param>
        /// <param name="stand">The stand.</param>
        /// <param name="ProjectFlags">The flags.</param>
        public ReforestGradeFormBase(ComputeProject project, ComputeStand stand, Flags ProjectFlags)
            : base(project, stand, ProjectFlags)
        {
        }

        /// <summary>
        /// shadowgets the filtered using the specified shadow ID
        /// </summary>
        /// <param name="ShadowId">The shadow ID</param>
        /// <returns>The list of items</returns>
        public override IList<ClassesReforestGrade> shadowgetFiltered(int ShadowId)
        {
            // Grades come back in SortOrder order so the grid matches the table's intended
            // ranking; equal SortOrder values keep the store's order, since OrderBy is a stable
            // sort.
            return _dbforms.ReforestGrades.ShadowGet(ShadowId).OrderBy(t => t.SortOrder).ToList();
        }

        /// <summary>
        /// additems the item using the specified ShadowId
        /// </summary>
        /// <param name="item">The item</param>
        /// <param name="ShadowId">The shadow ID</param>
        public override void additem(ClassesReforestGrade item, int ShadowId)
        {
            _dbforms.ReforestGrades.Add(item);
            // ShadowId is set after the item is added, so the stored object carries the target
            // copy only once this line runs.
            item.ShadowId = ShadowId;
        }

        /// <summary>
        /// removeitems the item
        /// </summary>
        /// <param name="item">The item to remove</param>
        public override void removeitem(ClassesReforestGrade item)
        {
            _dbforms.ReforestGrades.Remove(item);
        }

        /// <summary>
        /// Duplicates the item from the old to noo
        /// </summary>
        /// <param name="old">The old object</param>
        /// <param name="noo">The new object</param>
        /// <param name="ShadowId">The shadow ID</param>
        /// <returns>True if successful</returns>
        public override bool? duplicateitem(ClassesReforestGrade old, ClassesReforestGrade noo, int ShadowId)
        {
            // The copy is assigned to the target ShadowId before it is added, so it never joins
            // the store under the source copy's id; the key fields are copied one by one instead
            // of sharing the old instance.
            noo.ShadowId = ShadowId;
            noo.ClassName = old.ClassName;
            noo.SortOrder = old.SortOrder;
            noo.Lower = old.Lower;
            noo.Upper = old.Upper;

            _dbforms.ReforestGrades.Add(noo);
            // This always reports success; the nullable result is never null or false here.
            return true;
        }
    }
}
