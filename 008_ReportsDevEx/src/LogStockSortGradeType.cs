namespace Reports_DevEx {
    /// <summary>
    /// Member order sets the underlying values, so reordering changes stored ints.
    /// </summary>
    public enum LogStockSortGradeType {
        Mbf,
        Ccf,
        // ReSharper disable InconsistentNaming
        Tons
        // ReSharper restore InconsistentNaming
    }
}
