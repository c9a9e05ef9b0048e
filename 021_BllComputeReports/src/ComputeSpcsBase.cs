/*
 * Builds per-species log report rows for a set of stands. It loads diameter and length class
 * tables, feeds each stand's trees into per species and status storage through HelperSsg, and
 * turns each storage into records and footers through the abstract BuildResults and BuildFooters.
 * Compute must run first: it loads the class lists that the index lookups dereference. Labels,
 * Results and Footers stay null until Compute succeeds. CountOption decides how count trees reach
 * storage.
 */
using System.Collections.Generic;
using System.Linq;
using BllCompute;
using BllComputeHelpers;
using Common;
using Db_Two2;
using DTOs;

namespace BllComputeReports;

public abstract class ComputeSpcsBase<T, S> : ISpeciesLogBase
    where T : ComputesSpeciesLogRecord, new()
    where S : ISsgStorage, new()
{
    protected int _maxdia;
    protected int _maxlen;
    protected int _nDiaClasses;
    protected int _nLenClasses;
    protected List<ClassesLogDia>? _diaclasses;
    protected List<ClassesLogLength>? _lenclasses;
    /// <summary>
    /// Under the default APPORTION, count trees are never passed to storage. Only the scaling
    /// fetched per key reflects them.
    /// </summary>
    public CountRatioOption CountOption { get; set; } = CountRatioOption.APPORTION;

    public abstract List<T> BuildResults(S storage, float Acres);
    public abstract ComboFooters<T> BuildFooters(float Acres);

    public List<ClassesLogDia>? Labels => _diaclasses;
    public List<T>? Results { get; set; }
    public ComboFooters<T>? Footers { get; set; }

    /// <summary>
    /// Returns false only when the class tables fail to load. Total acres is the sum of each
    /// stand's ProofedAcres, with null counted as 0. That one total goes to finalize, BuildResults
    /// and BuildFooters.
    /// </summary>
    public virtual bool Compute(ObneBex.One8Handler one8, DataProjectMain dbProject, List<ComputeStand> stands)
    {
        if (!loadClasses(one8, dbProject))
            return false;

        var storage = new HelperSsg<S>(this);
        var tacres = 0f;

        foreach (var stand in stands)
        {
            processSingleStand(one8, stand, storage);

            tacres = tacres + (stand.StandMetrics.ProofedAcres ?? 0f);
        }

        // Storage is finalized with the total acres before any result is built from it.
        storage.finalize(tacres);

        Results = buildResults(storage, tacres);
        Footers = BuildFooters(tacres);

        return true;
    }

    private void processSingleStand(ObneBex.One8Handler one8, ComputeStand stand, HelperSsg<S> storage)
    {
        foreach (var key in stand.StandSpeciesStorageKeys)
        {
            var mets   = stand.GetMetricsForKey(key);
            var spc    = key.Item1;
            var sts    = key.Item2;

            var lbs = mets?.LbsPerCcf ?? 0f;

            var acres  = stand.StandMetrics.ProofedAcres ?? 0f;
            var scaling= stand.StandSpeciesStorage.GetScaling(key,CountOption);
            // The storage id depends on species, status and the pounds per CCF. A key with no
            // metrics uses 0 pounds.
            var id     = storage.GetStorageId(spc,sts,lbs);

            var trees  = stand.GetTreesForKey(key);

            foreach (var tre in trees)
            {
                processTree(id, tre, acres, scaling, storage);
            }
        }
    }

    /// <summary>
    /// Measured trees always go to processMeasuredTree. For a count tree, APPORTION drops it, and
    /// SEPARATE_DBH drops it when it has a positive DobBh. Any other count tree is processed, with
    /// the flag true only for SEPARATE_COMBINED. Example: under SEPARATE_DBH a count tree with
    /// DobBh 12 is skipped, and one with DobBh null is processed with false.
    /// </summary>
    private void processTree(int id, IComputeTree tree, float acres, CCoreRatios scaling, HelperSsg<S> storage)
    {
        if (tree._IsCountTree == false)
        {
            storage.processMeasuredTree(id, tree, acres, scaling);
            return;
        }

        if (CountOption == CountRatioOption.APPORTION)
            return;

        // True only when Results is non-null and DobBh is above 0. A null DobBh gives false.
        var haveip = tree.Results?.DobBh is > 0 is true;

        if (CountOption == CountRatioOption.SEPARATE_DBH && haveip)
            return;

        var asim = CountOption == CountRatioOption.SEPARATE_COMBINED;

        storage.processCountTree(id, tree, acres, asim);
    }

    /// <summary>
    /// Records from every storage are joined and grouped by neighbourGroupAndApplyOrder. They are
    /// then sorted by MiscObject, SummaryKey, SortOrder, SecondSortOrder and LogLen, in that order.
    /// </summary>
    public List<T> buildResults(HelperSsg<S> storage, float totalacres)
    {
        List<T>? results = [];

        foreach (var ssg in storage.Values)
        {
            results.AddRange(BuildResults(ssg, totalacres));
        }

        results = HelperSpeciesCommon.neighbourGroupAndApplyOrder(results)
                                     .OrderBy(x => (object)x.Metrics.MiscObject)
                                     .ThenBy(x => x.SummaryKey)
                                     .ThenBy(x => x.SortOrder)
                                     .ThenBy(x => x.SecondSortOrder)
                                     .ThenBy(x => x.LogLen)
                                     .ToList();

        return results;
    }

    public int nDiaClasses => _nDiaClasses;
    public int nLenClasses => _nLenClasses;
    /// <summary>
    /// Returns the first class with Lower ≤ dia ≤ Upper, where a null Upper is open-ended. Classes
    /// are sorted by Lower, so on overlap the lower class wins. A value past every class but at or
    /// above the largest Lower maps to the last index. Example: classes 6–11 and 12–17 give 1 for
    /// dia 20 and null for dia 4.
    /// </summary>
    public virtual int? GetDiaClassIndex(int dia)
    {
        var ix = 0;
        foreach (var dclass in _diaclasses!)
        {
            if (dia >= dclass.Lower &&
                (dclass.Upper == null || dia <= dclass.Upper))
                return ix;
            ix++;
        }

        return dia >= _maxdia
                   ? _nDiaClasses - 1
                   : null;
    }

    public virtual int? GetLenClassIndex(int len)
    {
        var ix = 0;
        foreach (var dclass in _lenclasses!)
        {
            if (len >= dclass.Lower &&
                (dclass.Upper == null || len <= dclass.Upper))
                return ix;
            ix++;
        }

        return len >= _maxlen
                   ? _nLenClasses - 1
                   : null;
    }

    /// <summary>
    /// Unlike GetLenClassIndex, there is no fallback for lengths past the last class. Such lengths
    /// give null.
    /// </summary>
    protected ClassesLogLength? GetLenClass(int len)
    {
        return _lenclasses!
              .FirstOrDefault(x => len >= x.Lower &&
                                   (x.Upper == null || len <= x.Upper));
    }

    protected virtual bool loadClasses(ObneBex.One8Handler one8, DataProjectMain dbProject)
    {
        // A missing shadow id is read as 0.
        var diasid = dbProject.ShadowSetForData.ClassesLogDiaShadowId ?? 0;
        var lensid = dbProject.ShadowSetForData.ClassesLogLengthShadowId ?? 0;

        _diaclasses = one8.LogDiams.ShadowRead(diasid)
                 ?.OrderBy(x => x.Lower)
                  .ThenBy(x => x.Upper)
                  .ToList();

        // With no diameter classes the length classes are never loaded; the false stops Compute
        // before the lookups that dereference both lists.
        if (_diaclasses?.Count is null or 0)
            return false;

        // The largest Lower bound is used as the overflow threshold, or 0 when every Lower is
        // null.
        _maxdia = _diaclasses.Max(x => x.Lower) ?? 0;

        var k = _diaclasses.Count;
        _nDiaClasses = _nDiaClasses > k
                           ? _nDiaClasses
                           : k;

        _nDiaClasses = _diaclasses.Count;

        _lenclasses = one8.LogLengths.ShadowRead(lensid)
                         ?.OrderBy(x => x.Lower)
                          .ThenBy(x => x.Upper)
                          .ToList();

        if (_lenclasses?.Count is null or 0)
            return false;

        _maxlen = _lenclasses.Max(x => x.Lower) ?? 0;

        _nLenClasses = _lenclasses.Count;

        return true;
    }

    /// <summary>
    /// Fills the grouping keys from the representative segment. When RepSeg, Sort or Grade is
    /// missing, the codes fall back to "CT", "AVG" and blank sort orders. All such records then
    /// group together.
    /// </summary>
    protected virtual T buildResultRecord(S storage, HelperLogStock stock)
    {
        var len = new T {
            // set key to group by 
            Metrics      = new(false),
            SpeciesCode  = storage.SpeciesCode,
            StatusCode   = storage.StatusCode,
            SummaryKey   = ParseCore.packageSpeciesAndStatus(storage.SpeciesCode, storage.StatusCode),
            SortCode     = stock.RepSeg?.Sort?.Abbreviation ?? "CT",
            GradeCode    = stock.RepSeg?.Grade?.Abbreviation ?? "AVG",
            SortOrder    = stock.RepSeg?.Sort?.InputCode    ?? " ",
            SecondSortOrder = stock.RepSeg?.Grade?.InputCode ?? " "
        };

        return len;
    }

    protected virtual T buildResultRecord(S storage, CoreMetrics mets)
    {
        var len = new T {
            SpeciesCode = storage.SpeciesCode,
            StatusCode  = storage.StatusCode,
            SummaryKey  = ParseCore.packageSpeciesAndStatus(storage.SpeciesCode, storage.StatusCode)
        };

        return len;
    }
}
