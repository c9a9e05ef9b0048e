/*
 * Maps a single integer key to an item through a dictionary, taking keys as a params array to
 * match the IManySort shape. Only the first key is used and any extra keys are ignored, while an
 * empty key list throws ApplicationException.
 */
using System;
using System.Collections.Generic;

namespace Common {
   public class OneSort<T> : IManySort<int, T> where T : class {

      public T Add(T item, params int[] keys) {
         if (keys.Length < 1) {
            throw new ApplicationException("Improper use of OneSort");
         }
         // A repeated first key makes Dictionary.Add throw, so each key holds at most one item.
         storage.Add(keys[0], item);
         return item;
      }
      public T? Get(params int[] keys) { // return item stored under keys or null
         if (keys.Length < 1) {
            throw new ApplicationException("Improper use of OneSort");
         }
         if (!storage.ContainsKey(keys[0])) {
            return null;
         }
         return storage[keys[0]];
      }
      public ICollection<T> Values() {
         return storage.Values;
      }
      public ICollection<int> Keys {
         get {
            return storage.Keys;
         }
      }
      public Dictionary<int, T> Entries {
         get {
            return this.storage;
         }
      }

      private Dictionary<int, T> storage = new Dictionary<int, T>();
   }
}
