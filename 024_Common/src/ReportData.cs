/*
 * Groups report options with header, labels, details and footer parts, each typed as object.
 */
namespace Common {
   public class ReportData {
      public OptionsReport options { get; set; }
      
      public object Header { get; set; }
      public object Labels { get; set; }
      public object Details { get; set; }
      public object Footer { get; set; }
   }
}
