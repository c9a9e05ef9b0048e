/*
 * An abstract DevExpress form that keeps the project, stand and flags given at construction. It
 * also holds the folder, project, stand and plot rows that derived forms read and assign. Each
 * subclass supplies _Id.
 */
using BllCompute;
using Common;
using DevExpress.XtraEditors;
using ObneBex;
using System;

namespace IxteTro
{
    public abstract class XtraRenneLiaForm : XtraForm, IDisposable, ISuperAceForm
    {
        public XtraRenneLiaForm()
        {
        }

        /// <summary>  
        /// keep the cpHandler here so that all forms in the stack will use the same
        /// </summary>  
        /// <param name="project"></param>  
        public XtraRenneLiaForm(ComputeProject project, ComputeStand stand, Flags flags)
        {
            // The parameterless constructor leaves all of these null.
            cpProject = project;
            cpStand = stand;
            Flags = flags;
        }
        /// <summary>
        /// Derived forms return the id of the record they edit, such as the project's id.
        /// </summary>
        public abstract int? _Id { get; }

        // ISuperAceForm
        public virtual ComputeProject cpProject { get; set; }
        public virtual ComputeStand cpStand { get; set; }
        public virtual Flags Flags { get; set; }
        public virtual Db_Two2.CompanyFolder folder { get; set; }
        public virtual Db_Two2.DataProjectMain dbProject { get; set; }
        public virtual Db_Two2.DataStandMain dbStand { get; set; }
        public virtual Db_Two2.DataPlotMain dbPlot { get; set; }
    }
}
