/*
 * Hands out one store per distinct species, status and pounds-per-CCF triple, and routes trees to
 * it by integer id. GetStorageId creates and initialises a store the first time a triple is seen.
 * The id is the store's index in a list that only grows, so ids stay valid. Trees go through the
 * process methods, then finalize closes every store with the total acres.
 */
using System.Collections.Generic;
using DTOs;
using Common;

namespace BllComputeHelpers
{
    /// <summary>
    /// The stores of one report, one per species, status and weight, found by the id GetStorageId hands out.
    /// </summary>
    public class HelperSsg<S> where S : ISsgStorage, new()
    {
        private readonly ISpeciesLogBase _parent;
        private readonly Dictionary<(string, string, float), int> _ids = new Dictionary<(string, string, float), int>();
        private readonly List<S> _stores = new List<S>();

        public HelperSsg(ISpeciesLogBase parent)
        {
            _parent = parent;
        }

        public ICollection<S> Values => _stores;

        public int GetStorageId(string spc, string sts, float lbsPerCcf)
        {
            // The weight is part of the key and compared exactly, so 62.5 and 62.50001 make two
            // stores.
            var key = (spc, sts, lbsPerCcf);
            if (!_ids.TryGetValue(key, out var id))
            {
                var store = new S();
                store.init(_parent, spc, sts, lbsPerCcf);
                id = _stores.Count;
                _stores.Add(store);
                _ids[key] = id;
            }
            return id;
        }

        public void processMeasuredTree(int id, IComputeTree tree, float acres, CCoreRatios scaling)
        {
            _stores[id].processTree(tree, acres, scaling);
        }

        public void processCountTree(int id, IComputeTree tree, float acres, bool asim)
        {
            _stores[id].processCountTree(tree, acres, asim);
        }

        public void finalize(float totalacres)
        {
            foreach (var store in _stores)
                store.finalize(totalacres);
        }
    }
}
