namespace Reports_DevEx
{
    /// <summary>
    /// This class is used almost exclusively as a toString extension for the LogStockSortGradeTypes enumerator.
    /// </summary>
    public static class EnumExtensions
    {
        /// <summary>
        /// Because an instance ToString on the enum takes precedence, this is reached only by
        /// calling EnumExtensions.ToString directly.
        /// </summary>
        public static string ToString(this LogStockSortGradeType obj)
        {
            switch (obj)
            {
                case LogStockSortGradeType.Ccf:
                    return "Ccf";
                case LogStockSortGradeType.Tons:
                    return "Tons";
                // Mbf and any unlisted value both yield "Mbf", so a new enum member falls back to
                // that label.
                case LogStockSortGradeType.Mbf:
                default:
                    return "Mbf";
            }
        }
    }
}
