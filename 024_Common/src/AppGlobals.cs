/*
 * Holds shared application values as public fields: a states list, county names and statistics
 * keyed by integer, licensing and mode flags, a company id and a version string.
 */
using System.Collections.Generic;

namespace Common {
   public class AppGlobals {
      public List<IdName> states;
      public Dictionary<int, List<string>> counties;
      public Dictionary<int, double> statistics;
      public bool IsLibraryLicensing;
      public bool HasLicenseForGrowth;
      public bool FieldEntryOnly;
      public int ActiveCompanyId;
      public string Version;
   }
}
