using System.Collections.Generic;
using System.Linq;
using Common;
using DTOs;

namespace BllComputeHelpers;

/// <summary>
/// Holds one set of trees split into four groups: measured, non-volume, count trees with a
/// breast-height diameter, and count trees without one. generateCurvesAndAverages builds stand
/// averages, per-diameter curves and revenues from measured and non-volume trees.
/// applySpeciesMetrics then fills in each count tree from those results, so it must be called after
/// generateCurvesAndAverages has set those fields.
/// </summary>
public class HelperCountStore
{
	private List<IComputeTree> _measured     = new List<IComputeTree>();
	private List<IComputeTree> _nonvolume    = new List<IComputeTree>();
	private List<IComputeTree> _nodbh        = new List<IComputeTree>();
	private List<IComputeTree> _withdbh      = new List<IComputeTree>();
	public  string?            InputCode;
	private int                _pftype;
	private HelperCurveFit?    _curves;

	private CoreMetrics? _averages;
	private CoreFinances? _revnoos;

	/// <summary>
	/// True when either count-tree group has at least one tree, whether or not it has a diameter.
	/// </summary>
	public bool   AnyCountTrees    => _withdbh.Count + _nodbh.Count > 0;
	public bool   AnyMeasuredTrees => _measured.Count > 0;
	
	public float BdRatioNoDbh   { get; private set; }
	public float CuRatioNoDbh   { get; private set; }
	public float BdRatioWithDbh { get; private set; }
	public float CuRatioWithDbh { get; private set; }

	public List<IComputeTree> MeasuredTrees => _measured;
	public List<IComputeTree> NoDbhTrees    => _nodbh;
	public List<IComputeTree> WithDbhTrees  => _withdbh;


	public void Init(int pftype, string? inputcode)
	{
		this._pftype = pftype;
		InputCode = inputcode;
	}


	/// <summary>
	/// Non-volume is checked first, so a non-volume count tree lands in _nonvolume rather than a
	/// count group. A count tree whose DobBh is null, zero or negative goes to _nodbh.
	/// </summary>
	public void AddTree(IComputeTree tree)
	{
		List<IComputeTree> list;
		if (!tree._IsNonVolumeTree)
		{
			if (tree._IsCountTree)
				list = tree.Results.DobBh is > 0f ? _withdbh : _nodbh;
			else
				list = _measured;
		}
		else
			list = _nonvolume;

		list.Add(tree);
	}

#region count tree

	/// <summary>
	/// Only computed, non-count trees contribute here, so count trees never feed the averages that
	/// are later applied to them. Measured trees also add to revenues; non-volume trees feed
	/// metrics and the curve fit but not revenues.
	/// </summary>
	public void generateCurvesAndAverages(CoreMetrics sp_cm, float acres)
	{
		var standAverages = new CoreMetrics(null, acres);
		var curveFit      = new HelperCurveFit(acres);
		var revenues      = new CoreFinances();

		foreach (var tree in _measured)
		{
			if (!tree.WasComputed || tree._IsCountTree) continue;

			tree.ContributeToMetrics(standAverages);
			tree.ContributeToMetrics(sp_cm);
			tree.ContributeMeasuredMetrics(sp_cm);

			// A missing diameter becomes 0, so such trees are still added to the curve fit under
			// the key 0.
			var dbh = tree.Results.DobBh.HasValue ? tree.Results.DobBh.GetValueOrDefault().Round() : 0;
			curveFit.AddTree(dbh, tree);

			revenues.ContributeTreeToMetrics(tree.Results);
		}

		foreach (var tree in _nonvolume)
		{
			if (!tree.WasComputed || tree._IsCountTree) continue;

			tree.ContributeToMetrics(standAverages);
			tree.ContributeToMetrics(sp_cm);
			tree.ContributeMeasuredMetrics(sp_cm);

			var dbh = tree.Results.DobBh.HasValue ? tree.Results.DobBh.GetValueOrDefault().Round() : 0;
			curveFit.AddTree(dbh, tree);
		}

		// Finalizing must follow both loops, because it needs the complete counters gathered from
		// every contributing tree.
		standAverages.FinalizeMetrics(acres, standAverages.AllCounter, standAverages.VolumeCounter);
		revenues.FinalizeTreeAveraging(standAverages.VolumeCounter, standAverages, acres);

		curveFit.FinalizeCurveFit();

		_averages = standAverages;
		_revnoos  = revenues;
		_curves   = curveFit;
	}


	/// <summary>
	/// Count trees with a diameter use the diameter curves unless ignoredbh is set. Count trees
	/// without a diameter always use stand averages, since they have no diameter to look up.
	/// </summary>
	public void applySpeciesMetrics(CoreMetrics sp_cm, CoreDominance? dom, bool ignoredbh)
	{
		applyMetrics(_withdbh, sp_cm, dom, !ignoredbh);
		applyMetrics(_nodbh, sp_cm, dom, false);
	}


	//Sum category.
	//Compute ratios.
	private void calculateCountTreeRatios()
	{
		var actual = getTotals(_measured);
		var nodbh  = getTotals(_nodbh);
		var withdbh = getTotals(_withdbh);

		BdRatioNoDbh   = divIfNotZero(nodbh?.Item1, actual?.Item1);
		CuRatioNoDbh   = divIfNotZero(nodbh?.Item2, actual?.Item2);
		BdRatioWithDbh = divIfNotZero(withdbh?.Item1, actual?.Item1);
		CuRatioWithDbh = divIfNotZero(withdbh?.Item2, actual?.Item2);
	}

	private (float? bdft_pa, float? cuft_pa)? getTotals(List<IComputeTree>? list)
	{
		if (!(list?.Count > 0)) return null;

		var sum_bd = list!.Sum(x => x.Results.Metrics.BdFtPa);
		var sum_cu = list!.Sum(x => x.Results.Metrics.CuFtPa);
		return (sum_bd, sum_cu);
	}

	private float divIfNotZero(float? num, float? div)
	{
		if (div is > 0f && num is > 0) return (num! / div!)!.Value;

		return 0f;
	}

#endregion count tree

	/// <summary>
	/// Computed volume trees are filled in first and then added to the species totals and, when dom
	/// is given, to dominance.
	/// </summary>
	private void applyMetrics(List<IComputeTree>? list, CoreMetrics? sp_cm, CoreDominance? dom, bool usedbh)
	{
		if (!(list?.Count > 0)) return;

		foreach (var tree in list!)
		{
			if (!tree.WasComputed || tree._IsNonVolumeTree) continue;

			if (usedbh)
				applyCurveFit(tree, _curves!);
			else
				applyStandAverages(tree, _averages!, _revnoos!);

			tree.ContributeToMetrics(sp_cm);
			dom?.Contribute(tree.Results.Metrics);
		}
	}


	/// <summary>
	/// Does nothing unless the tree is computed, is a count tree and has TreeCount above zero. Each
	/// per-acre total is the stand average for one tree times the count. For example, sm.BdFtPa of
	/// 500 and a count of 3 give BdFtPa 1500.
	/// </summary>
	private void applyStandAverages(IComputeTree? tree, CoreMetrics sm, CoreFinances rv)
	{
		if (!tree!.WasComputed) return;

		if (!tree!._IsCountTree) return;

		CoreMetrics? cm;

		var tc = tree.DbData().TreeCount;

		if (!(tc > 0)) return;

		tree.ContributeForm(sm.Dbh, sm.FF);

		cm                 = tree.Results.Metrics;
		cm.Height          = sm.Height;
		cm.ComputedHeight  = sm.ComputedHeight;
		var count = tree.DbData().TreeCount;
		cm.Bapa            = sm.Bapa * count;
		cm.StandTpa        = sm.StandTpa * count;
		cm.PlotTpa         = sm.PlotTpa * count;
		cm.Lpa             = sm.Lpa * count;
		cm.BdFtPa          = sm.BdFtPa * count;
		cm.CuFtPa          = sm.CuFtPa * count;
		cm.TonsPa          = sm.TonsPa * count;
		cm.GrossBdFtPa     = sm.GrossBdFtPa * count;
		cm.GrossCuFtPa     = sm.GrossCuFtPa * count;
		cm.GrossTonsPa     = sm.GrossTonsPa * count;
		var tpa = sm.StandTpa;
		// Per-tree volume is the stand's per-acre volume divided by stand trees per acre, with no
		// count factor. It is 0 when trees per acre is zero, to avoid dividing by zero.
		cm.BdFt            = ComputeCore.isZero(tpa) ? 0f : sm.BdFtPa / tpa;
		cm.CuFt            = ComputeCore.isZero(tpa) ? 0f : sm.CuFtPa / tpa;

		float? acres = tree.Acres;

		cm.nTrees = ComputeCore.ExpandPerAcre(cm.StandTpa, acres) ?? 0;
		cm.nLogs  = ComputeCore.ExpandPerAcre(cm.Lpa, acres) ?? 0;

		cm.SetTotalMbf(ComputeCore.ComputeMbf(cm.BdFtPa, acres));
		cm.SetTotalCcf(ComputeCore.ComputeCcf(cm.CuFtPa, acres));
		cm.SetTotalTons(ComputeCore.ComputeTonsFromTonsPa(cm.TonsPa, acres));

		// Revenue is the stand revenue per MBF times the tree count, and becomes 0 when either
		// value is null.
		float total  = rv.PerMbf * count ?? 0;


		var fin = tree.Results.Revenues;
		// The total is computed in MBF units from the expanded TotalMbf set above, so the totals
		// must be set before this call.
		fin.Total = DTOs.CoreFinances.ComputeRevenue(UnitType.Mbf, cm.TotalMbf ?? 0, 0f, 0f, total, null) ?? 0;
		fin.ExplodeFromTotal(cm, null, tree.Acres);
	}

	/// <summary>
	/// Needs a computed count tree with TreeCount above zero and a positive Dbh. The Dbh is rounded
	/// to d, which is the key for every curve lookup.
	/// </summary>
	private void applyCurveFit(IComputeTree? tree, HelperCurveFit cf)
	{
		if (!tree!.WasComputed) return;

		if (!tree!._IsCountTree) return;


		int?        tc;
		CoreMetrics cm;

		if (!(tree.DbData().TreeCount > 0)) return;

		var dbhandle = tree.DbData().Dbh;
		if (dbhandle is <= 0 or null) return;

		double dbh = dbhandle!.Value;
		var    d   = dbh.Round();

		cm = tree.Results.Metrics;
		var standtpa = cm.StandTpa;
		// StandTpa must already hold a value, because it is kept as is and used as the divisor
		// below. If it is zero, the error is logged and the tree is left unchanged.
		if (ComputeCore.isZero(standtpa))
		{
			tree.logError("App error. Per acre metrics were not computed", ErrorCategory.InternalError, TreeErrorId.INTERNAL_ERROR);
			ErrorHandler.LogError("HelpCountStore::applyCurveFit. Internal Error. Per acre metrics were not computed");
			return;
		}

		cm.ComputedHeight = cf.GetHeight(d);
		cm.FF             = cf.GetFormFactor(d);

		tc = tree.DbData().TreeCount;
		// Each curve value is for one tree at diameter d and is multiplied by the tree count. For
		// example, 2 logs per acre and tc of 4 give Lpa 8.
		float per_acre = cf.GetLogsPerAcre(d);
		cm.Lpa         = per_acre * tc;
		per_acre       = cf.GetBdFtPerAcre(d);
		cm.BdFtPa      = per_acre * tc;
		per_acre       = cf.GetCuFtPerAcre(d);
		cm.CuFtPa      = per_acre * tc;
		per_acre       = cf.GetTonsPerAcre(d);
		cm.TonsPa      = per_acre * tc;

		per_acre          = cf.GetGrossBdFtPerAcre(d);
		cm.GrossBdFtPa    = per_acre * tc;
		per_acre          = cf.GetGrossCuFtPerAcre(d);
		cm.GrossCuFtPa    = per_acre * tc;
		per_acre          = cf.GetGrossTonsPerAcre(d);
		cm.GrossTonsPa    = per_acre * tc;
		var stand_tpa = cm.StandTpa;
		// Per-tree volume divides the single-tree curve value by the tree's own StandTpa, so the
		// count is not applied.
		cm.BdFt = ComputeCore.isZero(stand_tpa) ? 0f : cf.GetBdFtPerAcre(d) / stand_tpa;
		cm.CuFt = ComputeCore.isZero(stand_tpa) ? 0f : cf.GetCuFtPerAcre(d) / stand_tpa;

		float? acres = tree.Acres;

		cm.nTrees = ComputeCore.ExpandPerAcre(cm.StandTpa, acres) ?? 0;
		cm.nLogs  = ComputeCore.ExpandPerAcre(cm.Lpa, acres) ?? 0;

		cm.SetTotalMbf(ComputeCore.ComputeMbf(cm.BdFtPa, acres));
		cm.SetTotalCcf(ComputeCore.ComputeCcf(cm.CuFtPa, acres));
		cm.SetTotalTons(ComputeCore.ComputeTonsFromTonsPa(cm.TonsPa, acres));

		// Revenue is the curve's revenue per MBF at d times the count, and 0 if either value is
		// null.
		var total = cf.GetRevPerMbf(d) * tc;


		var fin = tree.Results.Revenues;
		fin.Total = DTOs.CoreFinances.ComputeRevenue(UnitType.Mbf, cm.TotalMbf ?? 0, 0f, 0f, total ?? 0, null) ?? 0;
		fin.ExplodeFromTotal(cm, null, acres);
	}
}
