/*
 * Holds items in insertion order in a list and maps each key pair to that item's index in the
 * list. Each item therefore has both a key pair and a sequential id (0, 1, 2, ...). The params
 * overloads need at least two keys, use the first two and ignore the rest. TwoSort<T> fixes the
 * key type to int.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Common {

   public class TwoSort<T> : TwoSort<int, T> where T : class, new() {
   }

   public class TwoSort<K, T> : IManySort<K, T> where T : class, new() {

      public T GetOrAdd(params K[] keys) {
         if (keys.Length < 2) {
            throw new ApplicationException("Improper use of TwoSort");
         }
         var k = new Tuple<K, K>(keys[0], keys[1]);
         return GetOrAdd(k);
      }
      public T GetOrAdd(Tuple<K, K> key) { 
         var t = Get(key);
         if (t != null) {
            return t;
         }
         // A missing item is created with T's parameterless constructor and stored under the key
         // before it is returned.
         t = new T();
         Add(t, key);
         return t;
      }
      public T Add(T item, params K[] keys) {
         if (keys.Length < 2) {
            throw new ApplicationException("Improper use of TwoSort");
         }
         var k = new Tuple<K, K>(keys[0], keys[1]);
         return Add(item, k);
      }
      public T Add(T item, Tuple<K, K> key) {
        // The key is checked before either collection changes, so library and storage stay in step
        // and each index points at its own item.
        if (library.ContainsKey(key)) {
            throw new ApplicationException("Already contains key");
         }
         library.Add(key, storage.Count);
         storage.Add(item);
         return item;
      }
      public T? Get(params K[] keys) { // return item stored under keys or null
         if (keys.Length < 2) {
            throw new ApplicationException("Improper use of TwoSort");
         }
         var k = new Tuple<K, K>(keys[0], keys[1]);
         return Get(k);
      }
      public T? Get(Tuple<K, K> key) {
         if (!library.ContainsKey(key)) {
            return null;
         }
         return storage[library[key]];
      }
      public bool Contains(params K[] keys) {
         if (keys.Length < 2) {
            throw new ApplicationException("Improper use of TwoSort");
         }
         var k = new Tuple<K, K>(keys[0], keys[1]);
         return library.ContainsKey(k);
      }
      /// <summary>
      /// For TwoSort&lt;T&gt;, a call with a single int argument binds to this id overload rather
      /// than the params key form, because C# prefers the normal form over the expanded one.
      /// </summary>
      public T? Get(int id) {
         if (id >= storage.Count) {
            return null;
         }
         return storage[id];
      }
      public ICollection<T> Values() {
         return storage;
      }
      public ICollection<int> Ids {
         get {
            return library.Values;
         }
      }
      public ICollection<Tuple<K, K>> Keys {
         get {
            return library.Keys;
         }
      }
      public Tuple<K, K> Key(int id) {
         // Scans every entry. If no key has this id, FirstOrDefault yields a default pair whose
         // Key is null.
         return this.library.FirstOrDefault(x => x.Value == id).Key; // given id, return unique key tuple
      }

      private Dictionary<Tuple<K, K>, int> library = new Dictionary<Tuple<K, K>, int>(); // std key reference
      private List<T> storage = new List<T>(); // sequential objects
   }
}
