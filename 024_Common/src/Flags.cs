/*
 * Carries settable boolean signals for recompute, refresh, change and cancel states, some with a
 * Landadex variant, plus a StandId integer that callers set and read.
 */
namespace Common {
   public class Flags {
      public bool RecomputeProject { get; set; }
      public bool LandadexRecomputeProject { get; set; }
      public bool RefreshRules { get; set; }
      public bool RefreshCaches { get; set; }
      public bool RefreshDbData { get; set; }
      public bool ShadowChanged { get; set; }
      public bool Changed { get; set; }
      public bool Cancelled { get; set; }
      public bool RecomputeStand { get; set; }
      public bool LandadexRecomputeStand { get; set; }
      public int StandId { get; set; }

   }
}
