/*
 * Stores items under a composite key of four nullable strings, using a dictionary keyed by a Tuple
 * whose equality compares all four components, so null parts are valid and significant. Add and
 * Get build the same tuple from their arguments, and Values, Keys and Entries expose the backing
 * dictionary directly.
 */
using System;
using System.Collections.Generic;

namespace Common {
   public class FourSort<T> where T : class {

      public T? Add(T item, string? k1, string? k2, string? k3, string? k4) {
         var k = new Tuple<string?, string?, string?, string?>(k1, k2, k3, k4);
         // Dictionary.Add throws on a repeated four-part key, so each key holds at most one item.
         storage.Add(k, item);
         return item;
      }
      public T? Get(string? k1, string? k2, string? k3, string? k4) {
         var k = new Tuple<string?, string?, string?, string?>(k1, k2, k3, k4);
         if (!storage.ContainsKey(k)) {
            return null;
         }
         return storage[k];
      }
      public ICollection<T> Values() {
         return storage.Values;
      }
      public ICollection<Tuple<string?, string?, string?, string?>> Keys {
         get {
            return storage.Keys;
         }
      }
      public Dictionary<Tuple<string?, string?, string?, string?>, T> Entries {
         get {
            return this.storage;
         }
      }

      private Dictionary<Tuple<string?, string?, string?, string?>, T> storage = new Dictionary<Tuple<string?, string?, string?, string?>, T>();
   }
}
