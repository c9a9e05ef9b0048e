using System;
using System.Collections.Generic;
using System.Linq;

using Common;
using Db_Two2;
using DTOs;
using ObneBex;

namespace BllComputeHelpers
{
	/// <summary>
	/// Do log-class and log-pricing matching for a given segment under a given dataset.
	/// </summary>
	public class HelperLogPricing
	{
		private int _shadowid;
		private Dictionary<int, RuleSet> _speciesrules = new Dictionary<int, RuleSet>();
		private ThreeSort<RuleSet> _pricing3sort = new ThreeSort<RuleSet>();
		private ThreeSort<string> _destination3sort = new ThreeSort<string>();

		public HelperLogPricing(int ShadowId)
		{
			_shadowid = ShadowId;
		}

		public bool Prepare(One8Handler db, int? StaticSpeciesId, int? LogLengthShadowId)
		{
			// A null species is stored under key 0, which is treated as "any species". Repeated
			// calls return true without reloading, even if the first load was bad.
			if (_speciesrules.ContainsKey(StaticSpeciesId ?? 0)) return true; // Been there done that.
			var Specs = db.LogPriceSpecs.LoadSpecs(_shadowid, StaticSpeciesId).ToList(); // Pin them down into a list.
			var _ruleset = new RuleSet(db.LogPriceSpecs.LoadPrices(_shadowid, StaticSpeciesId, LogLengthShadowId).ToList(), Specs);
			_speciesrules.Add(StaticSpeciesId ?? 0, _ruleset);
			return _ruleset._goodload;
		}

		/// <summary>
		/// Given species, sort, and grade, find the PnP destination for this segment.
		/// </summary>
		/// <param name="StaticSpeciesId"></param>
		/// <param name="seg"></param>
		/// <returns></returns>
		public string GetPnpDestination(int StaticSpeciesId, IComputeSegment seg)
		{
			int spid = StaticSpeciesId;
			int sortid = seg.Sort?.Id ?? 0;
			int gradeid = seg.Grade?.Id ?? 0;
			// Results are cached per species, sort and grade, including null results, so a miss is
			// not retried.
			var cacheval = _destination3sort.GetIfContains(spid, sortid, gradeid);
			if (cacheval.Item1) return cacheval.Item2;
			var specs = filterSpecs(StaticSpeciesId, seg);
			// filterSpecs orders the most specific rule first, so the first match wins.
			string val = specs?.Count > 0 ? specs[0].Destination : null;
			_destination3sort.Add(val, spid, sortid, gradeid);
			return val;
		}

		/// <summary>
		/// Locate the log-specifications for pricing.
		/// </summary>
		/// <param name="StaticSpeciesId"></param>
		/// <param name="seg"></param>
		/// <returns></returns>
		public PricesLog GetLogPrice(int StaticSpeciesId, IComputeSegment seg)
		{
			// Cull segments are never priced and get no warning.
			if (seg._SG.CullSegment == true) return null; // It's all merchant asel line.
			var ruleset = getRuleSet(StaticSpeciesId, seg);
			if (!(ruleset?._goodload == true))
			{
				seg.logWarning($"Did not find pricing for {seg.Tree.Species?.SpcsAbrv}, {seg.Sort?.InputCode}, {seg.Grade?.InputCode}", ErrorCategory.PricingRejects, SegmentErrorId.PRICING_NOT_FOUND);
				return null;
			}
			ComputeSegmentResults mets = seg._SG;
			int td_rnd = mets.TopDibRounded, bd_rnd = mets.ButtDibRounded;
			// A limit of zero or less is treated as unset. The bounds are inclusive and compare
			// rounded diameters.
			IEnumerable<ClassesLogPricing> spec = ruleset._specs.Where(x =>
				(!(x.MinimumDiameter > 0) || x.MinimumDiameter <= td_rnd) &&
				(!(x.MaximumDiameter > 0) || x.MaximumDiameter >= td_rnd) &&
				(!(x.MaximumButt > 0) || x.MaximumButt >= bd_rnd)
			);
			if (spec == null || spec.Count() <= 0)
			{
				seg.logWarning($"Segment diameters do not match prices for {seg.Tree.Species?.SpcsAbrv}, {seg.Sort?.InputCode}, {seg.Grade?.InputCode}", ErrorCategory.PricingRejects, SegmentErrorId.PRICING_DIAMETERS_NO_MATCH);
				return null;
			}
			var priceList = new List<PricesLog>();
			foreach (ClassesLogPricing specs in spec)
			{
				// Lower length bound is required and inclusive; a missing upper bound means no
				// ceiling.
				var pricelist = ruleset._prices.Where(x =>
					x.ClassesLogLength.Lower <= mets.Length &&
					(!x.ClassesLogLength.Upper.HasValue || x.ClassesLogLength.Upper >= mets.Length) &&
					x.ClassesLogPricingId == specs.Id);
				priceList.AddRange(pricelist); // Should only ever find one record - the pricing for this segment.
			}
			if (priceList == null || priceList.Count() <= 0)
			{
				seg.logWarning($"Segment lengths do not match prices for {seg.Tree.Species?.SpcsAbrv}, {seg.Sort?.InputCode}, {seg.Grade?.InputCode}", ErrorCategory.PricingRejects, SegmentErrorId.PRICING_LENGTHS_NO_MATCH);
				return null;
			}
			// When several prices match, the first wins: the most specific spec, in the order from
			// filterSpecs.
			return priceList.First();
		}

		/// <summary>
		/// Given a species-id and a sort and grade of a segment, whether merch or asel, find the most 
		/// specific pricing unit/sort/grade category for the segment, assuming that such a thing is mapped into the
		/// data of this unit.
		/// </summary>
		/// <param name="spid"></param>
		/// <param name="seg"></param>
		/// <returns></returns>
		private RuleSet getRuleSet(int spid, IComputeSegment seg)
		{
			var cacheval = _pricing3sort.GetIfContains(spid, seg.Sort?.Id ?? 0, seg.Grade?.Id ?? 0);
			if (cacheval.Item1) return cacheval.Item2;
			var specs = filterSpecs(spid, seg);
			var ruleset = filterRules(spid, specs);
			_pricing3sort.Add(ruleset, spid, seg.Sort?.Id ?? 0, seg.Grade?.Id ?? 0);
			return ruleset;
		}

		/// <summary>
		/// Find the log-specifications that match the sort and grade of the segment, most specific first.
		/// </summary>
		/// <param name="spid"></param>
		/// <param name="seg"></param>
		/// <returns></returns>
		private List<ClassesLogPricing> filterSpecs(int spid, IComputeSegment seg)
		{
			// Falls back to the species-0 rules when this species was never prepared.
			int useid = _speciesrules.ContainsKey(spid) ? spid : 0; // If there is a specific spid use that: else, use zilch, which is "any species".
			var rules = _speciesrules.ContainsKey(useid) ? _speciesrules[useid] : null; // Now pick the smoothed spid.
			if (rules == null) return null;
			string sortcode = seg.Sort?.InputCode;
			string gradecode = seg.Grade?.InputCode;
			return rules._specs
				.Where(x => ((sortcode != null && x.SortCodeGroup?.Contains(sortcode) == true) || string.IsNullOrEmpty(x.SortCodeGroup) || x.SortCodeGroup == "*")
						&& ((gradecode != null && x.GradeCodeGroup?.Contains(gradecode) == true) || string.IsNullOrEmpty(x.GradeCodeGroup) || x.GradeCodeGroup == "*"))
				.OrderByDescending(x => string.IsNullOrEmpty(x.SpcsAbrvGroup) ? 0 : 1)
				.ThenByDescending(x => x.SortCodeGroup == "*" || string.IsNullOrEmpty(x.SortCodeGroup) ? 0 : 1)
				.ThenByDescending(x => x.GradeCodeGroup == "*" || string.IsNullOrEmpty(x.GradeCodeGroup) ? 0 : 1)
				.ThenByDescending(x => x.MinimumDiameter)
				.ThenByDescending(x => x.MaximumDiameter)
				.ThenByDescending(x => x.MaximumButt)
				.ToList();
		}
		private RuleSet filterRules(int spid, List<ClassesLogPricing> specs)
		{
			int useid = _speciesrules.ContainsKey(spid) ? spid : 0; // If there is a specific spid use that: else, use zilch, which is "any species".
			var rules = _speciesrules.ContainsKey(useid) ? _speciesrules[useid] : null; // Now pick the smoothed spid.
			if (rules == null) return null;
			// Builds a narrowed rule set: only prices whose spec passed the sort and grade filter.
			return new RuleSet(rules._prices
				.Join(specs, r => r.ClassesLogPricingId, s => s.Id, (r, s) => r)
				.ToList(),
				specs
			);
		}

		/// <summary>
		/// Given a segment, and its tree, and given its project, compute the brute-valuation of the segment.<br />
		/// Return the price in one field, the gross and net segment-values in the others.
		/// </summary>
		/// <param name="seg"></param>
		/// <param name="project"></param>
		/// <returns></returns>
		public (PricesLog plog, double? net, double? gross)? ComputeLogValue(IComputeSegment seg, IComputeProject project)
		{
			// Throws if the tree has no species or no static species id.
			var pl = GetLogPrice(seg.Tree.Species.StaticsSpeciesId.Value, seg);
			if (pl == null) return null;
			// Without a unit type on the price or without a project, no value is computed.
			UnitType? tunit = (pl.ClassesLogPricing.StaticsUnitTypeId == null || project == null) ? null : project.GetCommonUnit((int)pl.ClassesLogPricing.StaticsUnitTypeId); // Whatever this unit type-price is mapped to.
			if (tunit == null) return null;
			UnitType tu = (UnitType)tunit;
			double? netrev = CoreFinances.ComputeRevenue(tu, seg._SG.Volumes.Nett, null, pl.Price ?? 0);
			// Gross revenue uses the TotalNett volume at the same price as net.
			double? grossrev = CoreFinances.ComputeRevenue(tu, seg._SG.Volumes.TotalNett, null, pl.Price ?? 0);
			return (pl, netrev, grossrev);
		}
	}
}
