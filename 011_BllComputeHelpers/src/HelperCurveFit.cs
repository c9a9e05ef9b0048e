using System;
using System.Collections.Generic;
using System.Linq;

using DTOs;

namespace BllComputeHelpers
{
	/// <summary>
	/// Computes a fit-curve for dbh->species lookups.<br />
	/// Create by AddTree(dbh,pcomputetree) for each tree.  Then FinalizeCurveFit().<br />
	/// Then, you can query by dbh for FoFa, Logs, Height, Tons, and the $-per-mbf of Revenue.
	/// </summary>
	public class HelperCurveFit
	{
		public float Acres;
		/// <summary>
		/// One linear segment of a curve: the value at a known dbh plus a per-inch slope toward the
		/// next known dbh.
		/// </summary>
		private class fitpoint
		{
			public double _base, _increment;
			public float calcValue(double? delta)
			{
				// A null delta compares false, so it falls through and yields null cast to float.
				// A zero or negative delta gives the base; a falling curve interpolates like a rising one.
				if (delta <= 0) return (float)_base;
				// Example: base 100, increment 5, delta 3 gives 115.
				return (float)(_base + delta * _increment);
			}
		}
		private class curvepoint
		{
			public CoreMetrics metrics;
			public CoreFinances revnoos = new CoreFinances();
			public List<IComputeTree> trees = new List<IComputeTree>();
			public fitpoint FoFa = new fitpoint(), Logs = new fitpoint(), Hite = new fitpoint(),
				BdFt = new fitpoint(), CuFt = new fitpoint(), Tons = new fitpoint(),
				GrBdFt = new fitpoint(), GrCuFt = new fitpoint(), GrTons = new fitpoint(),
				RevPerMbf = new fitpoint();
			public curvepoint(float acres)
			{
				metrics = new CoreMetrics(null, acres);
			}
		}

		/// <summary>
		/// Keyed by integer dbh; one curve point per distinct dbh, holding every tree added at it.
		/// </summary>
		private Dictionary<int, curvepoint> _dbhcurve = new Dictionary<int, curvepoint>();
		/// <summary>
		/// Null until FinalizeCurveFit runs, so any getter called before then throws.
		/// </summary>
		private int[] _sortedDbhs;

		/// <summary>
		/// Construct by specifying the real acres of the project.
		/// </summary>
		/// <param name="Acres">The actual (owned/owned) acres of the project.</param>
		public HelperCurveFit(float Acres)
		{
			this.Acres = Acres;
		}

		/// <summary>
		/// Call this before finalizing.  This call's contribute-to-metrics on the tree.
		/// </summary>
		/// <param name="dbh"></param>
		/// <param name="cpt"></param>
		public void AddTree(int dbh, IComputeTree cpt)
		{
			// The curve point takes the acres held at the time it is created, so Acres must be set
			// before the first tree of each dbh is added.
			if (!_dbhcurve.ContainsKey(dbh)) _dbhcurve.Add(dbh, new curvepoint(Acres));
			curvepoint cp = _dbhcurve[dbh];
			cp.trees.Add(cpt);
			// This dereferences cpt, so a null tree throws here even though the next line
			// tolerates null.
			cpt.ContributeToMetrics(cp.metrics);
			cp.revnoos.ContributeTreeToMetrics(cpt?.Results);
		}

		/// <summary>
		/// Call before using.
		/// </summary>
		public void FinalizeCurveFit()
		{
			// Sorting ascending is required: increments pair each dbh with its next-larger
			// neighbour, and lookups scan this order.
			_sortedDbhs = _dbhcurve.Keys.ToArray();
			Array.Sort(_sortedDbhs);
			int sz = _sortedDbhs.Length;
			for (int i = 0; i < sz; ++i)
			{
				int dbh = _sortedDbhs[i];
				// Ultimately, the .Per(Acre)() functions are all we need for a curve.
				curvepoint cp = _dbhcurve[_sortedDbhs[i]];
				CoreMetrics trem = cp.metrics;
				// Per-acre values must be finalized before the bases are read from them.
				trem.FinalizeMetrics(trem.ProofedAcres ?? 0, trem.AllCounter, trem.VolumeCounter); // Do .Per(Acre)() functions.
				cp.revnoos.FinalizeTreeAveraging(trem.VolumeCounter, trem, null); // $-per-mbf functions.
				assignFitPointBases(_dbhcurve[dbh]);
			}
			// Stops one short of the end, so the largest dbh keeps a zero increment and returns
			// its base unchanged.
			for (int i = 0; i < sz - 1; ++i)
			{
				int dbh = _sortedDbhs[i];
				int dbh2 = _sortedDbhs[i + 1];
				computeFitPointIncrements(dbh, _dbhcurve[dbh], dbh2, _dbhcurve[dbh2]);
			}
		}

		#region Public Interface - Getters for dbh-based info

		/// <summary>
		/// Get the Form-Factor of the tree of this dbh.
		/// </summary>
		/// <param name="dbh"></param>
		/// <returns></returns>
		public float GetFormFactor(int dbh)
		{
			var vt = findCurvePoint(dbh);
			if (!vt.HasValue) return 0; // Not found.
			return vt.Value.Item2.FoFa.calcValue(vt?.Item1);
		}

		/// <summary>
		/// Return the logs/AC of the tree at this dbh.
		/// </summary>
		/// <param name="dbh"></param>
		/// <returns></returns>
		public float GetLogsPerAcre(int dbh)
		{
			var vt = findCurvePoint(dbh);
			if (!vt.HasValue) return 0; // Not found.
			return vt.Value.Item2.Logs.calcValue(vt?.Item1);
		}

		/// <summary>
		/// Return the height of the tree of this dbh on this species.
		/// </summary>
		/// <param name="dbh"></param>
		/// <returns></returns>
		public float GetHeight(int dbh)
		{
			var vt = findCurvePoint(dbh);
			if (!vt.HasValue) return 0; // Not found.
			return vt.Value.Item2.Hite.calcValue(vt?.Item1);
		}

		/// <summary>
		/// The board-feet of the tree of this dbh.
		/// </summary>
		/// <param name="dbh"></param>
		/// <returns></returns>
		public float GetBdFtPerAcre(int dbh)
		{
			var vt = findCurvePoint(dbh);
			if (!vt.HasValue) return 0; // Not found.
			return vt.Value.Item2.BdFt.calcValue(vt?.Item1);
		}

		/// <summary>
		/// The cubic-feet the tree of this dbh.
		/// </summary>
		/// <param name="dbh"></param>
		/// <returns></returns>
		public float GetCuFtPerAcre(int dbh)
		{
			var vt = findCurvePoint(dbh);
			if (!vt.HasValue) return 0; // Not found.
			return vt.Value.Item2.CuFt.calcValue(vt?.Item1);
		}

		/// <summary>
		/// The pulp-ton weight-tons of the tree of this dbh.
		/// </summary>
		/// <param name="dbh"></param>
		/// <returns></returns>
		public float GetTonsPerAcre(int dbh)
		{
			var vt = findCurvePoint(dbh);
			if (!vt.HasValue) return 0; // Not found.
			return vt.Value.Item2.Tons.calcValue(vt?.Item1);
		}
		public float GetGrossBdFtPerAcre(int dbh)
		{
			var vt = findCurvePoint(dbh);
			if (!vt.HasValue) return 0; // Not found.
			return vt.Value.Item2.GrBdFt.calcValue(vt?.Item1);
		}
		public float GetGrossCuFtPerAcre(int dbh)
		{
			var vt = findCurvePoint(dbh);
			if (!vt.HasValue) return 0; // Not found.
			return vt.Value.Item2.GrCuFt.calcValue(vt?.Item1);
		}
		public float GetGrossTonsPerAcre(int dbh)
		{
			var vt = findCurvePoint(dbh);
			if (!vt.HasValue) return 0; // Not found.
			return vt.Value.Item2.GrTons.calcValue(vt?.Item1);
		}
		public float GetRevPerMbf(int dbh)
		{
			var vt = findCurvePoint(dbh);
			if (!vt.HasValue) return 0; // Not found.
			return vt.Value.Item2.RevPerMbf.calcValue(vt?.Item1);
		}
		#endregion

		/// <summary>
		/// Given some dbh (widthclass), compute the higher and lower dbh points by looking in the tables.<br />
		/// This can return the lowest or highest item when the dbh sits outside the scope of the table.
		/// </summary>
		/// <param name="dbh"></param>
		/// <returns></returns>
		private (double,curvepoint)? findCurvePoint(int dbh)
		{
			if (_sortedDbhs.Length == 0) return null; // Empty table - no entries.
			// Below the smallest dbh (or equal to it), the first point's base is returned with no
			// extrapolation.
			if (dbh <= _sortedDbhs[0]) return (0, _dbhcurve[_sortedDbhs[0]]);
			else
			{
				int lastdex = _sortedDbhs.Length - 1;
				// Above the largest dbh, the last point's base is returned with no extrapolation.
				if (dbh >= _sortedDbhs[lastdex])
				{
					return (0, _dbhcurve[_sortedDbhs[lastdex]]);
				}
				else
				{
					// Only reached when dbh lies strictly between the first and last keys, so the
					// scan below always stops in range.
					return derefCurvePoint(dbh);
				}
			}
		}
		/// <summary>
		/// Count through the sorted list of keys until we find one we know dbh is greater than.<br />
		/// The higher dbh index - 1 = the index of the lower curve point.  Using that
		/// external system, compute the delta-dbh of the parameter and hand back the
		/// lower-point and delta-dbh for lookups using an increment, added to it, for the
		/// curve points.
		/// </summary>
		/// <param name="dbh"></param>
		/// <returns></returns>
		private (double,curvepoint) derefCurvePoint(int dbh)
		{
			int index = 0;
			while (dbh >= _sortedDbhs[index]) ++index;
			// Steps back to the largest key not above dbh, which is 12 in that example, giving a
			// delta of 1.
			--index; // That one is now greater than this one.
			return ((dbh - _sortedDbhs[index]), _dbhcurve[_sortedDbhs[index]]);
		}

		/// <summary>
		/// Call once, after the finalize-averaging, to set each of the fitpoints with the metric values and the $-per-mbf values.
		/// </summary>
		/// <param name="cp"></param>
		private void assignFitPointBases(curvepoint cp)
		{
			CoreMetrics trem = cp.metrics;
			cp.FoFa._base = trem.FF ?? 0;
			cp.Logs._base = trem.Lpa ?? 0;
			cp.Hite._base = trem.ComputedHeight?? 0;
			cp.BdFt._base = trem.BdFtPa ?? 0;
			cp.CuFt._base = trem.CuFtPa ?? 0;
			cp.Tons._base = trem.TonsPa ?? 0;
			cp.GrBdFt._base = trem.GrossBdFtPa ?? 0;
			cp.GrCuFt._base = trem.GrossCuFtPa ?? 0;
			cp.GrTons._base = trem.GrossTonsPa ?? 0;
			// The revenue base comes from the finances rather than from the metrics.
			cp.RevPerMbf._base = cp.revnoos.PerMbf; // The finances held that directly.
		}

		private void computeFitPointIncrements(int dbh1, curvepoint cp1, int dbh2, curvepoint cp2)
		{
			// The keys are distinct and sorted, so this gap is always positive; the guard covers
			// only a zero gap.
			double dbhd = dbh2 - dbh1;
			if (Math.Abs(dbhd) < double.Epsilon) return;
			// The slope is stored on the lower point. Example: FF 0.4 at dbh 10 and 0.5 at dbh 12
			// gives 0.05 per inch.
			cp1.FoFa._increment = (cp2.FoFa._base - cp1.FoFa._base) / dbhd;
			cp1.Logs._increment = (cp2.Logs._base - cp1.Logs._base) / dbhd;
			cp1.Hite._increment = (cp2.Hite._base - cp1.Hite._base) / dbhd;
			cp1.BdFt._increment = (cp2.BdFt._base - cp1.BdFt._base) / dbhd;
			cp1.CuFt._increment = (cp2.CuFt._base - cp1.CuFt._base) / dbhd;
			cp1.Tons._increment = (cp2.Tons._base - cp1.Tons._base) / dbhd;
			cp1.GrBdFt._increment = (cp2.GrBdFt._base - cp1.GrBdFt._base) / dbhd;
			cp1.GrCuFt._increment = (cp2.GrCuFt._base - cp1.GrCuFt._base) / dbhd;
			cp1.GrTons._increment = (cp2.GrTons._base - cp1.GrTons._base) / dbhd;
			cp1.RevPerMbf._increment = (cp2.RevPerMbf._base - cp1.RevPerMbf._base) / dbhd;
		}
	}
}
