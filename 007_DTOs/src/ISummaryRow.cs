namespace DTOs
{
    /// <summary>
    /// allows summery data to be populated, by a group tag. 
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public interface ISummaryRow<T> : IMetrics
    {
        /// <summary>
        /// The key rows are grouped by; rows with equal keys go into one summary.
        /// </summary>
        T SummaryKey { get; }
    }
}
