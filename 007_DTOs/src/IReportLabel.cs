using System.Collections;
using System.Collections.Generic;

namespace DTOs
{
    // Used to read and store header/footer data in database (read returns: id, title, description)
    // Used to return header/footer data from stored procedures (id, title, description)

    // Holds header/footer data
    public interface IReportHeader<T>
    {
        /// <summary>
        /// A list, while IReportFooter and IReportDetail hold one value each; the plural interfaces
        /// hold lists.
        /// </summary>
        List<T> Header { get; set; }
    }

    public interface IReportLabels<T>
    {
        List<T> Labels { get; set; }
    }

    // Holds header/footer data
    public interface IReportFooter<T>
    {
        T Footers { get; set; }
    }

    // Holds header/footer data
    public interface IReportDetail<T>
    {
        T Details { get; set; }
    }

    public interface IReportFooters<T>
    {
        List<T> Footers { get; set; }
    }

    // Holds header/footer data
    public interface IReportDetails<T>
    {
        List<T> Details { get; set; }
    }

    public interface IReportLabelsMulti
    {
        /// <summary>
        /// Each element is a separate label set; the element type is left to the report that reads
        /// them.
        /// </summary>
        object[] LabelSets { get; set; }
    }

    /// <summary>
    /// For epilogs, since they aren't in the database
    /// </summary>
    public interface IReportEpilogs<T>
    {
        List<T> Epilog { get; set; }
    }

    public interface ITableReport
    {
        string Title { get; set; }
        string SubTitleName { get; set; }
        /// <summary>
        /// Non-generic IList so a report can bind rows of any type.
        /// </summary>
        IList details { get; set; }
        IList unbound { get; set; }
    }
}
