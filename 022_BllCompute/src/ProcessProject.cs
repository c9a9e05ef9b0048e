/*
 * Loads raw cruise stands with their merged plots and keyboard inputs for a project into static
 * lists shared by every instance, then turns each stand into a ComputeStand cached in _computed
 * and recorded in the shared _sharedComputed id list. Stands can be computed on the calling thread
 * or by one background worker task that drains a queue of ids. While that worker runs,
 * ComputeStand registers queenBee in _priority so the worker handles the requested stand before
 * its next queued id, and the result comes back through a TaskCompletionSource. RawLoadAll must
 * run before any compute or AllComputed call, because the raw lists start null.
 */
using Common;
using ObneBex;
using DbAccess;
using DTOs;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace BllCompute
{
    public class ProcessProject : IDisposable
    {
        /// <summary>
        /// Matches queenBee's signature; it is stored per stand id so the worker can call it with
        /// the worker's own handler and options.
        /// </summary>
        private delegate bool DelHighPriority(DbHandler dbh, OptionsCompute compute, int StandId);

        protected ComputeProject _parent;

        /// <summary>
        /// Static, so it is shared by every ProcessProject instance: RawLoadAll replaces it and
        /// ReloadStandData edits it in place.
        /// </summary>
        protected static List<Db_Two2.DataStandMain> _rawCruStands;
        protected static List<StandKeyboardInput> _rawKbdStands;
        /// <summary>
        /// Static list of ids computed by any instance; computeAndStashStandMetrics adds an id at
        /// most once.
        /// </summary>
        protected static List<int> _sharedComputed;
        /// <summary>
        /// Per-instance result cache; TryAdd keeps the first ComputeStand stored for an id.
        /// </summary>
        protected ConcurrentDictionary<int, ComputeStand> _computed = new();

        /// <summary>
        /// Pending priority requests; ComputeStand allows only one at a time.
        /// </summary>
        private ConcurrentDictionary<int, DelHighPriority> _priority = new();
        /// <summary>
        /// Consumed from the front by popNextItem; while it is non-empty, new batch calls are
        /// refused.
        /// </summary>
        private List<int> _tocompute = new();
        private Task<bool> _workerBee;
        private CancellationTokenSource _cancelTokenSource;
        /// <summary>
        /// Non-null only while a caller is blocked in ComputeStand waiting for the worker.
        /// </summary>
        private TaskCompletionSource<ComputeStand> _waitingOnStand;


        public ProcessProject(ComputeProject parent)
        {
            _parent = parent;
        }

        public ConcurrentDictionary<int, ComputeStand> Results => _computed;
        public int Count => _computed.Count;
        /// <summary>
        /// Returns null when the id has not been computed yet.
        /// </summary>
        public ComputeStand GetIfComputed(int id)
        {
            ComputeStand m = null;
            _computed.TryGetValue(id, out m);
            return m;
        }

        /// <summary>
        /// Compares counts, not ids: 12 raw stands and 12 cached results read as true.
        /// </summary>
        public virtual bool AllComputed => _computed.Count == _rawCruStands.Count;
        public bool AllSharedComputed => _sharedComputed.Count == _rawCruStands.Count;

        /// <summary>
        /// Update the loaded data for this stand only.
        /// retrieve it first and assign here
        /// </summary>
        /// <param name="db"></param>
        /// <param name="StandId"></param>
        public (Db_Two2.DataStandMain rawcru, List<StandKeyboardInput> rawkbd) RefreshStandData(One8Handler db, int StandId)
        {
            // Returns fresh data without touching the cached lists or results.
            var cru = rawLoadCruisedStand(db, StandId);
            var kbd = rawLoadKbdDataForStand(db, StandId);
            return (cru, kbd);
        }

        /// <summary>
        /// Also clears this instance's results and the shared id list, but leaves _priority as it
        /// is.
        /// </summary>
        public virtual void RawLoadAll(One8Handler one8, int projectId)
        {
            _rawCruStands = rawLoadCruisedStands(one8, projectId);
            _rawKbdStands = rawLoadKbdDataForProject(one8, projectId);
            _computed = new();
            _sharedComputed = new();
        }

        public virtual void ReloadStandData(One8Handler db, int[] StandIds)
        {
            // Old rows are removed before the reload so AddRange cannot duplicate them, and cached
            // results are dropped so the next compute uses the new data.
            _rawCruStands.RemoveAll(x => StandIds.Contains(x.Id));
            _rawKbdStands.RemoveAll(x => StandIds.Contains(x.StandId));
            foreach (var s in StandIds)
            {
                _computed.TryRemove(s, out _);
                _sharedComputed.Remove(s);
            }
            var cru = rawLoadCruisedStands(db, StandIds);
            var kbd = rawLoadKbdDataForStands(db, StandIds);
            // A null or empty load leaves the stand out of the raw list, so a later compute of
            // that id throws.
            if (cru?.Count > 0)
                _rawCruStands.AddRange(cru);
            if (kbd?.Count > 0)
                _rawKbdStands.AddRange(kbd);
        }

        public virtual void ReloadStandData(One8Handler db, int StandId)
        {
            var cru = _rawCruStands.FirstOrDefault(x => x.Id == StandId);
            if (cru != null) _rawCruStands.Remove(cru);
            _rawKbdStands.RemoveAll(x => x.StandId == StandId);
            _computed.TryRemove(StandId, out _);
            _sharedComputed.Remove(StandId);
            // If the stand no longer loads, it stays removed and only its keyboard rows, if any,
            // come back.
            cru = rawLoadCruisedStand(db, StandId);
            var kbd = rawLoadKbdDataForStand(db, StandId);
            _rawCruStands.AddIfNotNull(cru);
            if (kbd?.Count > 0)
                _rawKbdStands.AddRange(kbd);
        }

        protected List<StandKeyboardInput> rawLoadKbdDataForProject(One8Handler one8, int projectId, bool grown = false)
        {
            return one8.DataProjects.RawSqlLoadKeyboardInputForProject(one8, projectId, grown);
        }

        protected List<StandKeyboardInput> rawLoadKbdDataForStands(One8Handler one8, int[] standids, bool grown = false)
        {
            return one8.Stands.RawSqlLoadKeyboardStand(one8, standids, grown);
        }

        protected List<StandKeyboardInput> rawLoadKbdDataForStand(One8Handler one8, int standid, bool grown = false)
        {
            return one8.Stands.RawSqlLoadKeyboardStand(one8, standid, grown);
        }

        private List<Db_Two2.DataStandMain> rawLoadCruisedStands(One8Handler one8, int projectId)
        {
            // Stands and plots load in two queries, and MergeRawPlots attaches the plots to the
            // stand list.
            var list = one8.DataProjects.RawSqlLoadStandsForProject(one8, projectId);
            var plots = one8.DataProjects.RawSqlLoadPlotsForProject(one8, projectId);
            one8.DataProjects.MergeRawPlots(list, plots);
            return list;
        }

        private List<Db_Two2.DataStandMain> rawLoadCruisedStands(One8Handler one8, int[] standids)
        {
            var list = one8.Stands.RawSqlLoadStands(one8, standids);
            var plots = one8.Stands.RawSqlLoadPlotsForStands(one8, standids);
            one8.DataProjects.MergeRawPlots(list, plots);
            return list;
        }

        private Db_Two2.DataStandMain rawLoadCruisedStand(One8Handler one8, int standid)
        {
            var stand = one8.Stands.RawSqlLoadStand(one8, standid);
            var plots = one8.Stands.RawSqlLoadPlotsForStand(one8, standid);
            // A missing stand returns null and its plots are dropped.
            if (stand != null) stand.DataPlotMains = plots;
            return stand;
        }


        protected virtual void resetComputes()
        {
            // Also discards any pending priority request.
            _priority = new();
            _computed = new();
            _sharedComputed = new();
        }
        protected virtual void resetComputes(int id)
        {
            _computed.TryRemove(id, out _);
            _sharedComputed.Remove(id);
        }
        public virtual void ResetComputes(int id)
        {
            resetComputes(id);
        }
        public void Reset()
        {
            // Cancellation is only seen between stands, so Wait blocks until the stand in progress
            // finishes; any exception from Wait is swallowed.
            if (_workerBee != null)
            {
                try
                {
                    _cancelTokenSource.Cancel();
                    _workerBee.Wait();
                }
                catch (Exception)
                { }
            }
            _workerBee = null;
            // Null is treated as an empty queue by the ?. guards in the batch methods.
            _tocompute = null;
            resetComputes();
        }

        public bool WaitTillComputed()
        {
            // No worker means nothing is pending. A faulted worker makes WaitAll throw, and that
            // is reported as false.
            if (_workerBee == null) 
                return true;
            try
            {
                Task.WaitAll(_workerBee);
                return true;
            }
            catch
            {
                return false;
            }
        }

        public virtual async Task<bool> ComputeAll(DbHandler dbh, OptionsCompute options)
        {
            if (this.AllComputed) return true;
            // Every raw stand is queued; computeEnqueued skips ids already cached.
            var list = _rawCruStands.Select(x => x.Id).ToList();
            return await ComputeStandsAsync(dbh, options, null, list);
        }

        public ComputeStand ComputeStand(DbHandler dbh, OptionsCompute options, int id)
        {
            // The local copy keeps the task being waited on fixed even if ComputeStandsAsync
            // clears the field.
            var worker = _workerBee;
            if (worker == null)
            {
                // No worker is running, so the stand is computed on the calling thread.
                return computeAndStashStandMetrics(dbh, options, id);
            }
            if (_waitingOnStand != null)
                throw new ApplicationException($"App Error. Asking for repeated priority computes.");
            _waitingOnStand = new();
            _priority.TryAdd(id, queenBee);
            // Blocks until queenBee runs on the worker or the worker exits; in the latter case the
            // request is withdrawn and the stand is computed on the calling thread.
            Task.WaitAny(_waitingOnStand.Task, worker);
            // If the worker ended without running queenBee, a successful TryRemove proves no one
            // else will compute it. If TryRemove fails, queenBee has taken the request and Result
            // blocks until it calls SetResult.
            if (!_waitingOnStand.Task.IsCompleted && _priority.TryRemove(id, out _))
            {
                _waitingOnStand = null;
                return computeAndStashStandMetrics(dbh, options, id);
            }
            var rv = _waitingOnStand.Task.Result;
            _waitingOnStand = null;
            return rv;
        }

        public bool ComputeStands(DbHandler dbh, OptionsCompute options, System.Collections.Generic.List<int> standIds)
        {
            // Computes on the caller thread and does not check the cache, so cached stands are
            // rebuilt; TryAdd still keeps the first result.
            if (_tocompute?.Count() > 0) return false;
            foreach (var id in standIds)
            {
                var part = computeAndStashStandMetrics(dbh, options, id);
            }
            return true;
        }

        public async Task<bool> ComputeStandsAsync(DbHandler dbh, OptionsCompute options, IProgress<int> messenger, System.Collections.Generic.List<int> standIds)
        {
            // A null or empty list counts as success without starting a worker.
            if (_tocompute?.Count() > 0) return false;
            if (!(standIds?.Count > 0)) return true;
            _tocompute = standIds.ToList();
            _cancelTokenSource = new();
            // The task is created cold and then started, so _workerBee is set before the worker
            // body can run.
            _workerBee = getWorkerBee(dbh, options, messenger, _cancelTokenSource.Token);
            _workerBee.Start();
            var result = await _workerBee;
            // On false, for example after cancellation, the finished task stays in the field, so
            // WaitTillComputed returns at once.
            if (result) _workerBee = null;
            return result;
        }

        /// <summary>
        /// there is a request from another thread for a specific stand before we get to it. do that first.
        /// </summary>
        /// <param name="dbh"></param>
        /// <param name="options"></param>
        /// <param name="id"></param>
        /// <returns></returns>
        private bool queenBee(DbHandler dbh, OptionsCompute options, int id)
        {
            // The entry is removed first, so the waiting caller's TryRemove fails and it waits for
            // SetResult instead of computing the stand itself.
            _priority.TryRemove(id, out _);
            ComputeStand cs = _computed.ContainsKey(id) ? _computed[id] : computeAndStashStandMetrics(dbh, options, id);
            _waitingOnStand.SetResult(cs);
            return true;
        }

        private Task<bool> getWorkerBee(DbHandler dbh, OptionsCompute options, IProgress<int> messenger, CancellationToken ct)
        {
            return new Task<bool>(() => { return computeEnqueued(dbh, options, messenger, ct); });
        }

        /// <summary>
        /// The token is nullable, but getWorkerBee always passes one.
        /// </summary>
        private bool computeEnqueued(DbHandler dbh, OptionsCompute options, IProgress<int> messenger, CancellationToken? ct)
        {
            if (ct.HasValue)
            {
                if (ct.Value.IsCancellationRequested)
                    return false;
            }
            while (true)
            {
                if (ct.HasValue)
                {
                    if (ct.Value.IsCancellationRequested)
                        return false;
                }
                // Priority requests are checked once per pass, so a request waits at most for the
                // stand already in progress.
                if (_priority.Count() > 0)
                {
                    //first item, should be only item, but there is not colelction operator to just get first key/value
                    var kvp = _priority.FirstOrDefault();
                    kvp.Value(dbh, options, kvp.Key); // dbh, compute, priority id to compute
                }

                int? next = popNextItem();
                if (!next.HasValue) return true; // we are all done.
                int id = next.Value;
                // Cached ids are skipped, but their progress is still reported.
                if (!_computed.ContainsKey(id))
                {
                    var cs = computeAndStashStandMetrics(dbh, options, id);
                }
                if (messenger != null) messenger.Report(id);
            }
        }

        /// <summary>
        /// overwrite if you want to inject special options
        /// </summary>
        /// <param name="dbh"></param>
        /// <param name="options"></param>
        /// <param name="StandId"></param>
        /// <returns></returns>
        protected virtual ComputeStand computeAndStashStandMetrics(DbHandler dbh, OptionsCompute options, int StandId)
        {
            var one8 = dbh._One8Handler;

            // A stand missing from the raw list throws; on the worker this faults the task.
            var stand = _rawCruStands.FirstOrDefault(x => x.Id == StandId);
            if (stand == null) throw new ApplicationException($"Could not find Underlying data set for StandId: {StandId}");
            // Keyboard rows for the stand are reduced to their mets values.
            var kbdlist = _rawKbdStands.Where(x => x.StandId == StandId).Select(x => x.mets).ToList();
            var cs = buildComputedStand(dbh, options, stand, kbdlist);
            _computed.TryAdd(StandId, cs);
            if (!_sharedComputed.Contains(StandId)) _sharedComputed.Add(StandId);
            return cs;
        }

        /// <summary>
        /// oveload if you want to do something beyond this basic new compute and execute.
        /// </summary>
        /// <returns></returns>
        protected virtual ComputeStand buildComputedStand(DbHandler dbh, OptionsCompute options, Db_Two2.DataStandMain stand, System.Collections.Generic.List<CoreMetrics> kbdInput)
        {
            var cms = new ComputeStand();
            // SetStand must come before Compute, which works on the stand it set.
            cms.SetStand(dbh._One8Handler, stand, kbdInput, _parent);
            cms.Compute(dbh._One8Handler, options);
            return cms;
        }

        private int? popNextItem()
        {
            // Returns on the first pass, so this acts as an if; RemoveAt(0) shifts the remaining
            // ids forward.
            while (_tocompute.Count() > 0)
            {
                var id = _tocompute[0];
                _tocompute.RemoveAt(0);
                return id;
            }
            return null;
        }

        #region IDisposable Support
        private bool disposedValue; // To detect redundant calls

        /// <summary>
        /// Unlike Reset, an exception from a faulted worker is not caught here. The static lists
        /// are left untouched.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposedValue)
            {
                if (disposing)
                {
                    if (_workerBee != null)
                    {
                        _cancelTokenSource.Cancel();
                        _workerBee.Wait();
                        _workerBee = null;
                    }
                }
                _priority = null;
                _computed = null;
                disposedValue = true;
            }
        }

        public void Dispose()
        {
            Dispose(true);
        }
        #endregion
    }

}
