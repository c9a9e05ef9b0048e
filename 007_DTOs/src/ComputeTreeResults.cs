using Common;
using static Common.ParseCore;

namespace DTOs
{
    public class ComputeTreeResults : ISummaryRow<string>, IMetrics
	{
		/// <summary>
		/// Tree results are grouped into summaries by plot number, so trees that share a PlotNumber
		/// roll up together.
		/// </summary>
		public string SummaryKey { get { return this.PlotNumber; } }
		//---- At minimum, only two fields are required to update a compute result:
		public int TreeCount { get; set; }       // Always updated
		/// <summary>
		/// Created with doInit set to false, unlike ReadStandView, which uses the default
		/// CoreMetrics constructor.
		/// </summary>
		public CoreMetrics Metrics { get; set; } = new CoreMetrics(doInit: false);

		// the remainder of the fields are parental configuration values, and not updated in a compute session
		public PfType? PlotFactorType { get; set; }
		/// <summary>
		/// These values come from the parent configuration; a compute session does not write them.
		/// </summary>
		public float?  PlotFactor     { get; set; }
		public float?  DobBh          { get; set; }
		public float?  FormPoint      { get; set; }
		public float?  InAt           { get; set; }
		public float?  FormFactor     { get; set; }
		public float?  BoleHeight     { get; set; }
        public float? MaxSpeciesHt    { get; set; }
		public float?  BarkFactor     { get; set; }
		public float?  DibBh          { get; set; }
		public float?  DobFp          { get; set; }
		public float?  DibFp          { get; set; }
		public float?  DobTop         { get; set; }
		public float?  DibTop         { get; set; }
        public short? TreeNumber { get; set; }

        /// <summary>
        /// required to match this summary back to the master treecalculated value
        /// </summary>
        public string PlotNumber { get; set; }
        /// <summary>
        /// PlotNumber together with this id ties the result back to the stored tree.
        /// </summary>
        public int TreeDbId { get; set; }

        /// <summary>
        /// Return revenues container
        /// </summary>
        public CoreFinances Revenues { get; set; } = null;
        public float? AccumulatedLen { get; set; }

        /// <summary>
        /// Resets the computed values and tree count for reuse. PlotFactorType goes to null but the
        /// float fields go to 0, not null. MaxSpeciesHt, TreeNumber, PlotNumber, TreeDbId, Revenues
        /// and AccumulatedLen are left as they are.
        /// </summary>
        public void ClearNonParental()
        {
            this.Metrics.ClearNonParentalValues();
            TreeCount = 0;
            PlotFactorType = null;
            PlotFactor = 0;
            DobBh = 0;
            FormPoint = 0;
            InAt = 0;
            FormFactor = 0;
            BoleHeight = 0;
            BarkFactor = 0;
            DibBh = 0;
            DobFp = 0;
            DibFp = 0;
            DobTop = 0;
            DibTop = 0;
        }

    }
}
