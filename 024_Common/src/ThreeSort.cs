/*
 * Stores items under three keys of one type, combined into a Tuple whose equality compares all
 * three parts. ThreeSort<T> fixes the key type to int. Add rejects a repeated triple because
 * Dictionary.Add throws. Contains and GetIfContains report absence, while Get returns null for it.
 */
using System;
using System.Collections.Generic;

namespace Common {
    public class ThreeSort<T> : ThreeSort<int, T> where T : class {
    }

    public class ThreeSort<K, T> where T : class {

        public T Add(T item, K k1, K k2, K k3) {
            var k = new Tuple<K, K, K>(k1, k2, k3);
            storage.Add(k, item);
            return item;
        }
        public bool Contains(K k1, K k2, K k3) {
            var k = new Tuple<K, K, K>(k1, k2, k3);
            return storage.ContainsKey(k);
        }
        /// <summary>
        /// Returns the found flag together with the item, so callers can test and read in one call.
        /// The item is null whenever the flag is false.
        /// </summary>
        public (bool, T?) GetIfContains(K k1, K k2, K k3) {
            var k = new Tuple<K, K, K>(k1, k2, k3);
            bool bret = storage.ContainsKey(k);
            T? t = bret ? storage[k] : null;
            return (bret, t);
        }
        public T? Get(K k1, K k2, K k3) {
            var k = new Tuple<K, K, K>(k1, k2, k3);
            if (!storage.ContainsKey(k)) {
                return null;
            }
            return storage[k];
        }
        public ICollection<T> Values() {
            return storage.Values;
        }
        public ICollection<Tuple<K, K, K>> Keys {
            get {
                return storage.Keys;
            }
        }
        public Dictionary<Tuple<K, K, K>, T> Entries {
            get {
                return this.storage;
            }
        }

        private Dictionary<Tuple<K, K, K>, T> storage = new Dictionary<Tuple<K, K, K>, T>();
    }
}
