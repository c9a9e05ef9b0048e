namespace DTOs
{
    /// <summary>
    /// Used for for objects that will be displaying a tree through a summary
    /// </summary>
    public interface IMetrics
    {
        /// <summary>
        /// Read-only here, so implementers may choose which metric set to return, as ReadStandView
        /// does.
        /// </summary>
        CoreMetrics Metrics { get; }
    }

    public interface INeighbourSort : IMetrics
    {
        string SpeciesCode { get; }
    }

    /// <summary>
    /// Defines a class that contains a treecompute
    /// </summary>
    public interface ITreeCompute
    {
        /// <summary>
        /// Settable, unlike IMetrics.Metrics, so the compute can be replaced whole.
        /// </summary>
        CoreMetrics t_computes { get; set; }
    }

    /// <summary>
    /// Defines a class that contains a read tree
    /// </summary>
    public interface ITreeDetails
    {
        ReadTreeDetails tree { get; set; }
    }

    public enum RevenueType
    {
        Poles,
        Pilings,
        Logs,
        PnP_Destinations
    }
}
