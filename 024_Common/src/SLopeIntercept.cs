/*
 * Holds nullable Slope and Inter values, either of which may be unset.
 */
namespace Common {
   public class SlopeIntercept {
      public float? Slope { get; set; }

      public float? Inter { get; set; }
   }
}
