/*
 * Assigns a dense integer id to each distinct pair of keys. The id is the number of pairs already
 * stored, so the first pair gets 0, the next gets 1, and so on. The class has no removal method of
 * its own, so ids handed out by it are not reused.
 */
using System;
using System.Collections.Generic;

namespace Common {
    public class TwoHash<K> {
        /// <summary>
        /// Add throws on a pair that is already present; GetOrAdd returns the existing id for such
        /// a pair instead.
        /// </summary>
        public int Add(K k1, K k2) {
            var k = new Tuple<K, K>(k1, k2);
            return add(k);
        }
        public bool Contains(K k1, K k2) {
            var k = new Tuple<K, K>(k1, k2);
            return storage.ContainsKey(k);
        }
        public int GetOrAdd(K k1, K k2) {
            var k = new Tuple<K, K>(k1, k2);
            if (!storage.ContainsKey(k)) {
                return add(k);
            }
            return storage[k];
        }
        private int add(Tuple<K, K> key) {
            int next = this.storage.Count;
            storage.Add(key, next);
            return next;
        }
        /// <summary>
        /// Get uses the dictionary indexer directly, so an absent pair throws KeyNotFoundException.
        /// </summary>
        public int Get(K k1, K k2) {
            var k = new Tuple<K, K>(k1, k2);
            return storage[k];
        }
        public ICollection<int> Values() {
            return storage.Values;
        }
        public ICollection<Tuple<K, K>> Keys {
            get {
                return storage.Keys;
            }
        }
        public Dictionary<Tuple<K, K>, int> Entries {
            get {
                return this.storage;
            }
        }

        private Dictionary<Tuple<K, K>, int> storage = new Dictionary<Tuple<K, K>, int>();
    }
}
