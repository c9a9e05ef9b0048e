namespace BllComputeReports {

  /// <summary>
  /// Holds no state or behaviour beyond its default constructor.
  /// </summary>
  public class PostProcessReportData {
    public PostProcessReportData() {
    }

  } // Class(PostProcessReportData)
} // Namespace
