/*
 * Pairs a Name string with a Paired string, both settable properties.
 */
namespace Common {
   public class StringPair {
      public string Name { get; set; }

      public string Paired { get; set; }
   }
}
