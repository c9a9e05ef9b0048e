using Common;
using VmFalcon;

namespace SuperAce22
{
    #region Controller-passed to MetaCompute library

    /// <summary> Controller portion of MVC pattern </summary>
    public class SaController
    {
        // Application backend compute instances: Sync,Evolve/Other compute:

        public VmfCompute compute;
        /// <summary>
        /// Grid refresh inputs and tree editing state shared with the compute library.
        /// </summary>
        public VmRefreshTreeInput refreshInput;
        public VmRefreshTreeEdit refreshEdit;
        public VmfSummarize summarize;

        /// <summary>
        /// Option sets for compute, UI and reporting that are handed to the compute library
        /// together with the instances above.
        /// </summary>
        public OptionsCompute cptOptions;
        public OptionsUi uiOptions;
        public OptionsReport rptOptions;

        // Application backend processing instances:

        public nvSync sync;
        /// <summary>
        /// Loading and growth processing instances that sit beside sync.
        /// </summary>
        public nvLoad loader;
        public nvGrowth grow;
    }

    #endregion

    #region Model-is NOT passed to Compute process library

    /// <summary> Model portion of MVC pattern </summary>
    public class SaModel
    {
        // Backend processing portion of application

        public VmfRead reader;
        /// <summary>
        /// Paired with reader. This pair stays on the application side and is never passed to the
        /// compute library.
        /// </summary>
        public VmfEdit editor;
    }

    #endregion

    #region View-Master NOT passed to Compute process library

    /// <summary> View portion of MVC pattern </summary>
    public class SaView
    {
        // App table selection and filtering layer.
        // Everything in the table display here

        public nvView view;
        /// <summary>
        /// The BindingSource that the grid is bound to. DevExHelper.GetFilteredData reads the full
        /// unfiltered list through it.
        /// </summary>
        public System.Windows.Forms.BindingSource binding;
    }

    #endregion

    #region Domain-is NOT passed to Compute process library

    /// <summary> Working Domain used for access to current project, stand, plot and tree </summary>
    public class SaDomain
    {
        /// <summary>
        /// The current selection, from project down to segment. Fields left unassigned stay null,
        /// so readers must check before use.
        /// </summary>
        public MetaProject project;
        public MetaStand stand;
        public MetaPlot plot;
        public MetaTree tree;
        public MetaSegment seg;
        public MetaStandInput standinput;
    }

    #endregion
}
