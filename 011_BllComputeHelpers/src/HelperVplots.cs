/*
 * Keeps a running tree count for each pair of plot and vpf. _hash turns the pair, with the plot id
 * as a string, into an int key into _storage. A null treecount counts as 0, and get returns 0 for
 * a pair never added.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Common;

namespace BllComputeHelpers {
    public class HelperVplots {

        private TwoHash<string> _hash = new TwoHash<string>();
        private Dictionary<int, int> _storage = new Dictionary<int, int>();

        public void add(int plotId, string vpf, short? treecount) {
            var p = plotId.ToString();
            if (_hash.Contains(p, vpf)) {
                var t = _hash.Get(p, vpf);
                _storage[t] = _storage[t] + (treecount ?? 0);
            } else {
                var t = _hash.Add(p, vpf);
                _storage.Add(t, treecount ?? 0);
            }
        }

        /// <summary>
        /// A pair that was never added is ignored, and the total never drops below 0: with 3
        /// stored, removing 5 leaves 0, not -2.
        /// </summary>
        public void remove(int plotId, string vpf, short? treecount) {
            var p = plotId.ToString();
            if (!_hash.Contains(p, vpf)) {
                return;
            }
            var t = _hash.Get(p, vpf);
            var z = _storage[t] - (treecount ?? 0);
            _storage[t] = Math.Max(z, 0);
        }

        public int get(int plotId, string vpf) {
            var p = plotId.ToString();
            if (!_hash.Contains(p, vpf)) {
                return 0;
            }
            var t = _hash.Get(p, vpf);
            return _storage[t];

        }

    }
}
