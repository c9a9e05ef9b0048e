/*
 * Builds a project's timber cost report, its hauling cost table, a cost footer and a
 * profit-and-loss line from stand metrics and cost rules. Rule lists are keyed by stand id, with
 * key 0 holding the project-level rules. ComputeCosts drives every step in a fixed order. Annual,
 * project, stand and yarding rules add their amounts to one cost record per line item, found
 * through _quickFtc. Hauling comes from ComputeHaulingCosts, combined line items are then folded
 * into merged records, and the hauling line is replaced with the hauling footer. Totals are then
 * summed into the footer and subtracted from revenues.
 */
using BllCompute;
using BllComputeHelpers;
using BllSummarize;
using Common;
using DTOs;
using Db_Two2;
using ObneBex;
using System;
using System.Collections.Generic;
using System.Linq;

namespace BllComputeReports
{
	public class ComputeProjectCosts
	{
		/// <summary>
		/// Cost lines, one per line item id while rules are applied; combined lines are later
		/// merged, and the list is re-sorted at the end of ComputeCosts.
		/// </summary>
		private List<DTOs.FinanceTimberCostRecord> _results;
		private DTOs.FinanceTimberCostRecord       _footer;
		public  List<DTOs.FinanceHaulingCostRecord> _haulingresults;
		public  DTOs.FinanceHaulingCostRecord       _haulingfooter;
		private DTOs.FinanceTimberCostRecord       _pnl;
		/// <summary>
		/// Index from line item id (or negated combine id) to the record in _results; both
		/// collections must be changed together or lookups return detached records.
		/// </summary>
		private Dictionary<int, FinanceTimberCostRecord> _quickFtc;
		/// <summary>
		/// Project-wide sums of logs, proofed acres, Mbf, Ccf and tons over all stands, used for
		/// footer rates and for project-level rules that have no stand.
		/// </summary>
		private CoreMetrics _combinedMetrics;
		/// <summary>
		/// Mbf, Ccf and tons per species id across all stands; metrics whose species cannot be
		/// resolved are gathered under id 0.
		/// </summary>
		private Dictionary<int, CoreMetrics> _combinedSpeciesMetrics;

		public List<FinanceTimberCostRecord> Results        { get { return _results; } }
		public List<FinanceHaulingCostRecord> HaulingCosts { get { return _haulingresults; } }
		public FinanceTimberCostRecord       Footer         { get { return _footer; } }
		public FinanceHaulingCostRecord      HaulingFooter  { get { return _haulingfooter; } }
		public FinanceTimberCostRecord       PnL            { get { return _pnl; } }

		const bool ADDITIVE = false;

		/// <summary>
		/// Runs the whole costing in a fixed order: annual rules, project rules, stand rules,
		/// hauling, yarding, combination merging, per-unit expansion, hauling replacement, footer,
		/// profit and loss, then sorting. Every collection is rebuilt at the start, so the instance
		/// can be run again. Hauling and yarding problems are shown but do not stop the run, and
		/// the method returns true on every path that completes.
		/// </summary>
		public bool ComputeCosts(One8Handler one8, ComputeProject project, List<ComputeStand> stands, FinanceRevenueRecord totalRevenues, bool AddProjectCosts, int? YearFrom, int? YearTo, UnitType Pole_units, UnitType Piling_units, bool bRunPnpRejectsAsLogs, bool bTreatPnpAsLogs = false)
		{
			_results = new List<FinanceTimberCostRecord>();
			_haulingresults = new List<FinanceHaulingCostRecord>();
			_quickFtc = new Dictionary<int, FinanceTimberCostRecord>();
			_combinedMetrics = sumMetrics(stands);
			_combinedSpeciesMetrics = sumSpeciesMetrics(stands);

			var topAcres = _combinedMetrics.ProofedAcres;
			var acreage  = (topAcres != null ? (float)topAcres : 0f);

			// getRules returns null when the project has no cost shadow, and key 0 may hold null,
			// so both are replaced with empty lists; later steps read rules[0] without checking.
			var rules    = getRules(one8, project._DbData.Id) ?? new Dictionary<int, List<Db_Two2.ClassesCost>>();
			if (!rules.ContainsKey(0) || rules[0] == null) rules[0] = new List<Db_Two2.ClassesCost>();

			var today    = DateTime.Now;
			int nTodayYear = today.Year;
			// A missing bound defaults to the current year. An inverted range collapses onto
			// YearFrom: 2025 to 2020 becomes 2025 to 2025.
			var yearFrom = YearFrom == null ? nTodayYear : (int)YearFrom;
			var yearTo   = YearTo == null ? nTodayYear : (int)YearTo;
			if (yearTo < yearFrom) yearTo = yearFrom;

			if (AddProjectCosts)
			{
				// Year-unit project rules are charged once for the whole project against the
				// combined metrics; processProjectRules and processStandRules skip them, so
				// leaving them out here means they are never charged.
				processAnnuals(rules[0], yearFrom, yearTo);
			}

			processProjectRules(rules, stands, yearFrom, yearTo);
			processStandRules(rules, stands, yearFrom, yearTo);
			var cptHaul = new ComputeHaulingCosts();

			// A missing hauling destination is reported, but the hauling that was found still
			// counts.
			string errorText = processHaulingRules(one8, rules, stands, yearFrom, yearTo, cptHaul, Pole_units, Piling_units, bRunPnpRejectsAsLogs, bTreatPnpAsLogs);
			if (errorText != null)
			{
				ErrorHandler.ShowErrorMessage(errorText);
			}

			errorText = processYarding(one8, rules, stands);
			if (errorText != null)
			{
				ErrorHandler.ShowErrorMessage(errorText);
			}

			_haulingresults = cptHaul.BuildResults(acreage);
			// Merging runs before ExplodeFromTotal, so the merged records, which only receive
			// totals, are expanded the same way as the others.
			processCombinations();

			_haulingresults = _haulingresults?.OrderBy(x => x.SummaryKey).ThenBy(x => x.Destination).ThenBy(x => x.LineItem).ToList();

			foreach (var tc in _results)
			{
				tc.costs.ExplodeFromTotal(_combinedMetrics, null, null);
			}

			_haulingfooter = ComputeHaulingCosts.BuildHaulFooter(_haulingresults, _combinedMetrics);
			if (_haulingfooter != null)
			{
				// Unlike processYarding's exact "YARDING" match, hauling is found
				// case-insensitively by substring in the description.
				var haulingRule = rules[0].FirstOrDefault(x => x.StaticsLineItem.Description.ToUpper().Contains("HAULING"));
				if (haulingRule == null)
				{
					var error = "Project costs table is missing entry for HAULING\nCannot report hauling costs without project level entry";
					ErrorHandler.LogError(error);
					ErrorHandler.ShowErrorMessage(error);
				}
				else
				{
					var avgPerPiece = buildBackdoorHaulingPerLog(haulingRule);
					replaceHaulingLineItemFromDetails(_haulingfooter, haulingRule, acreage, avgPerPiece);
				}
			}
			// The footer is built after the hauling line is replaced, so it sums the new hauling
			// total and not the rule-based one.
			_footer = buildCostFooter(_results, _combinedMetrics, acreage);
			_pnl = buildProfitAndLoss(totalRevenues, _footer, acreage);			
			// Sorting comes last because merged and replaced records were appended at the end of
			// the list.
			_results = _results.OrderBy(x => x.CostTypeId).ThenBy(y => y.PrintOrder).ToList();

			return true;
		}

		/// <summary>
		/// Subtracts footer costs from footer revenues unit by unit. Per-ton profit is only
		/// computed when revenue has a positive per-ton figure, otherwise it is 0. Per-acre profit
		/// is recomputed from the total: 50000 revenue less 30000 cost over 100 acres gives 200.
		/// </summary>
		private FinanceTimberCostRecord buildProfitAndLoss(FinanceRevenueRecord revenuefooter, FinanceTimberCostRecord costfooter, float acreage)
		{
			var results = new DTOs.CoreFinances();
			results.PerPiece = revenuefooter.revenues.PerPiece - costfooter.costs.PerPiece;
			results.PerMbf   = revenuefooter.revenues.PerMbf   - costfooter.costs.PerMbf  ;
			results.Total    = revenuefooter.revenues.Total    - costfooter.costs.Total   ;
			results.PerCcf   = revenuefooter.revenues.PerCcf   - costfooter.costs.PerCcf  ;
			results.PerTon   = revenuefooter.revenues.PerTon > 0 ? revenuefooter.revenues.PerTon - costfooter.costs.PerTon : 0;
			results.PerAcre  = (acreage > 0) && (results.Total != 0) ? (float)(results.Total / (double)acreage) : 0;
			return new FinanceTimberCostRecord() { costs = results } ;
		}

		/// <summary>
		/// Sums the totals of all lines and divides by project metrics. A null metric makes the
		/// nullable division null, which the ?? turns into 0: 12000 total over 40 Mbf gives 300 per
		/// Mbf, but with TotalMbf null it gives 0.
		/// </summary>
		private FinanceTimberCostRecord buildCostFooter(List<FinanceTimberCostRecord> deets, CoreMetrics prj_mets, float acreage)
		{
			var total = 0.0;
			foreach (var x in deets)
			{
				total += x.costs.Total;
			}
			var results = new DTOs.FinanceTimberCostRecord();
			results.costs = new CoreFinances();
			results.costs.PerPiece = (float)(total / prj_mets.nLogs)             ;
			results.costs.PerTon   = (float)(total / (double?)prj_mets.TotalTons ?? 0);
			results.costs.PerMbf   = (float)(total / (double?)prj_mets.TotalMbf  ?? 0);
			results.costs.PerCcf   = (float)(total / (double?)prj_mets.TotalCcf  ?? 0);
			results.costs.PerAcre  = (float)(acreage > 0 ? total / acreage : 0);
			results.costs.Total     = total;
			return results;
		}

		/// <summary>
		/// Averages PerPiece/Total over the cost lines other than the existing hauling line,
		/// skipping zero and NaN ratios. It relies on ExplodeFromTotal having already filled
		/// PerPiece. Ratios 0.001 and 0.003 average to 0.002, and a hauling total of 5000 then
		/// gives 10 per piece.
		/// </summary>
		private double buildBackdoorHaulingPerLog(ClassesCost haulingRule)
		{
			var oldHauling = _results.FirstOrDefault(x => x.LineItemDescription == haulingRule.StaticsLineItem.Description);
			double totalUnitCost = 0;
			int unitCount = 0;

			foreach (var x in _results)
			{
				// The hauling record is matched by description, the same way
				// replaceHaulingLineItemFromDetails matches it.
				if (x == oldHauling) continue; //<< we don't want to count the double-hauled that is already in the cost table, we just wanted to net the old values
				var uc = x.costs.PerPiece / x.costs.Total;
				if (uc == 0 || double.IsNaN(uc)) continue;
				else
				{
					totalUnitCost += uc;
					++unitCount;
				}
			}
			return totalUnitCost == 0 ? 0 : totalUnitCost / unitCount;
		}

		/// <summary>
		/// Removes the rule-based hauling line from both _results and _quickFtc, so
		/// findOrAddFinanceCostRecord allocates a fresh record. If the index entry were left, the
		/// old, now unlisted record would be returned and filled instead. The new line takes the
		/// hauling footer's total and rates, its per-piece cost from the average ratio, and its
		/// per-acre cost from the project acreage.
		/// </summary>
		private void replaceHaulingLineItemFromDetails(FinanceHaulingCostRecord hauling, ClassesCost rule, float acreage, double perPieceAverage)
		{
			var oldHauling = _results.FirstOrDefault(x => x.LineItemDescription == rule.StaticsLineItem.Description);
			_results.Remove(oldHauling);
			_quickFtc.Remove((int)rule.StaticsLineItemId);
			//no headaches with this, just rip it out.
			var newHaul = findOrAddFinanceCostRecord(rule, (int)rule.StaticsLineItemId);
			if (newHaul == null) return;
			newHaul.costs.Total    = hauling.costs.Total;
			newHaul.costs.PerPiece = (float)(perPieceAverage * hauling.costs.Total);
			newHaul.costs.PerTon   = hauling.costs.PerTon  ;
			newHaul.costs.PerMbf   = hauling.costs.PerMbf  ;
			newHaul.costs.PerCcf   = hauling.costs.PerCcf  ;

			newHaul.costs.PerAcre  = acreage > 0 ? (float)(hauling.costs.Total / acreage) : 0;
		}

		/// <summary>
		/// Adds each stand's counts and volume totals into a new CoreMetrics; only the fields
		/// listed here are carried into _combinedMetrics.
		/// </summary>
		private CoreMetrics sumMetrics(List<ComputeStand> stands)
		{
			//Anything not in this list is not retrieved from the core table
			//Add items here if you need more total information
			var coresub = new CoreMetrics(doInit: true);
			foreach (var x in stands)
			{
				var other = x.StandMetrics;
				coresub.nLogs += other.nLogs;
				coresub.ProofedAcres += other.ProofedAcres;
				coresub.SetTotalMbf(coresub.TotalMbf + other.TotalMbf);
				coresub.SetTotalCcf(coresub.TotalCcf + other.TotalCcf);
				coresub.SetTotalTons(coresub.TotalTons + other.TotalTons);
			}

			return coresub;
		}

		/// <summary>
		/// Walks every species storage key of every stand and adds that key's Mbf, Ccf and tons to
		/// the entry for its species id, so the same species in several stands lands in one entry.
		/// </summary>
		private Dictionary<int, CoreMetrics> sumSpeciesMetrics(List<ComputeStand> stands)
		{
			var results = new Dictionary<int, CoreMetrics>();
			//go into each stand
			//go into each species in each stand
			//add citemetric according to spid

			foreach (var stand in stands)
			{
				var keydups = stand.StandSpeciesStorageKeys;
				foreach (var key in keydups)
				{
					var item   = stand.GetMetricsForKey(key);
					var spid   = stand.StandSpeciesStorage.GetStaticSpid(key) ?? 0;
					if (item != null)
					{
						var cm = findOrAddMetric(results, spid);
						cm.SetTotalMbf(cm.TotalMbf + item.TotalMbf);
						cm.SetTotalCcf(cm.TotalCcf + item.TotalCcf);
						cm.SetTotalTons(cm.TotalTons + item.TotalTons);
					}
				}
			}
			return results;
		}

		/// <summary>
		/// Returns the entry for the key, creating and storing a new one on first use so later
		/// calls add to the same object.
		/// </summary>
		private CoreMetrics findOrAddMetric(Dictionary<int, CoreMetrics> d, int key)
		{
			if (d.ContainsKey(key))
			{
				return d[key];
			}
			var cm = new CoreMetrics(doInit: true);
			d.Add(key, cm);
			return cm;
		}

		/// <summary>
		/// Returns rule lists keyed by stand id, with key 0 for the shadow whose project id matches
		/// pid. Shadows with no project id are stand-level and are keyed by their stand id, but
		/// only when their list is non-empty, so a stand with an empty list falls back to project
		/// rules. Returns null when no project shadow exists.
		/// </summary>
		private Dictionary<int, List<Db_Two2.ClassesCost>> getRules(One8Handler one8, int pid)
		{
			var shadows = one8.DataShadows.GetShadowSetForData(pid);
			//any empty stands, project level approach
			var core = shadows.FirstOrDefault(x => x.DataProjectMainId == pid);
			if (core == null) return null;
			var pRules  = core.ShadowCostCore?.ClassesCosts?.ToList();
			var results = new Dictionary<int, List<Db_Two2.ClassesCost>>();
			results[0] = pRules;
			foreach (var x in shadows)
			{
				if (x.DataProjectMainId == null)
				{
					var rule = x.ShadowCostCore?.ClassesCosts?.ToList();
					if (rule?.Count > 0) results[(int)x.DataStandMainId] = rule;
				}
			}
			return results;
		}

		/// <summary>
		/// Applies each project rule to each stand that has no rule set of its own, using that
		/// stand's metrics and proofed acres, or 0 acres when those are missing. A rule with no
		/// cost type counts as non-yarding.
		/// </summary>
		private bool? processProjectRules(Dictionary<int, List<Db_Two2.ClassesCost>> rules, List<ComputeStand> stands, int yearfrom, int yearto)
		{
			var projectrules = rules[0];
			foreach (var rule in projectrules)
			{
				foreach (var stand in stands)
				{
					var sid = stand?._DbData?.Id ?? 0;
					// Project rules only apply to stands that have no rule set of their own.
					// Yarding-system rules are skipped for stands with a yarding system, which
					// processYarding charges from the system's own rate.
					if ((stand?._DbData?.Id != null) && (!rules.ContainsKey(sid)) && ((stand._DbData.ClassesYardingSystemId == null) || (!rule.StaticsCostType?.compare(Common.CostType.Yarding) ?? true)))
					{
						if (!(rule.StaticsUnitType?.compare(Common.UnitType.Year) ?? false))
						{
							var a = stand?.StandMetrics?.ProofedAcres;
							float acreage = (float)(a != null ? a : 0F);
							processRule(rule, yearfrom, yearto, acreage, stand                    );
						}
					}
				}
			}
			return true;
		}

		/// <summary>
		/// A stand with its own rule list gets only those rules; project rules were already
		/// withheld from it. Rule lists whose key matches no stand in the list are ignored.
		/// </summary>
		private bool? processStandRules(Dictionary<int, List<Db_Two2.ClassesCost>> rules, List<ComputeStand> stands, int yearfrom, int yearto)
		{
			foreach (var entry in rules)
			{
				if (entry.Key == 0) continue;
				var standreqs = entry.Value;
				var stand     = stands.FirstOrDefault(x => (x?._DbData?.Id ?? 0) == entry.Key);
				if (stand == null) continue;
				foreach (var rule in standreqs)
				{
					if ((stand._DbData.ClassesYardingSystemId == null) || (!rule.StaticsCostType?.compare(Common.CostType.Yarding) ?? true))
					{
						if (!(rule.StaticsUnitType?.compare(Common.UnitType.Year) ?? false))
						{
							var a = stand?.StandMetrics?.ProofedAcres;
							float acreage = (float)(a != null ? a : 0F);
							processRule(rule, yearfrom, yearto, acreage, stand                    );
						}
					}
				}
			}
			return true;
		}

		/// <summary>
		/// Hands each stand to ComputeHaulingCosts, which gathers the amounts itself. The second
		/// item of each result lists destination keys missing from the hauling table, and these are
		/// joined into one message per stand and key. Returns null when nothing is missing.
		/// </summary>
		private string processHaulingRules(One8Handler one8, Dictionary<int, List<Db_Two2.ClassesCost>> rules, List<ComputeStand> stands, int yearfrom, int yearto, ComputeHaulingCosts cptHaul, UnitType Pole_units, UnitType Piling_units, bool bRunPnpRejectsAsLogs, bool bTreatPnpAsLogs = false)
		{
			var errors     = new List<string>();
			var projectrules = rules[0];
			//add hauling going from destinations, switching between project and stand level
			//find the standlevel hauling
			var standrules = from x in stands
							 let standname = x.DbData().StandName
							 let standid   = x.DbData().Id
							 let standlevel = rules.ContainsKey(standid) ? rules[standid] : projectrules
							 select new { x, y = standname, z = standlevel };
			foreach (var stand in standrules)
			{
				var n = stand.y;
				var a = stand.x?.StandMetrics?.ProofedAcres;
				float acreage = (float)(a != null ? a : 0F);
				var add = cptHaul.ProcessHauling(one8, stand.x, (float)acreage, Pole_units, Piling_units, bRunPnpRejectsAsLogs, bTreatPnpAsLogs);
				if (add.Item2?.Count > 0)
				{
					foreach (var missingKey in add.Item2)
					{
						var error = "Stand: " + n + ". Hauling table is missing dest: " + missingKey;
						errors.Add(error);
					}
				}
			}
			if (errors.Count > 0)
			{
				return "Missing destinations for project costs.\n" + string.Join("\n", errors);
			}
			return null;
		}

		/// <summary>
		/// Needs a project line item whose description is exactly "YARDING". Without it the error
		/// is logged and returned, and no stand yarding is charged. Each stand with a yarding
		/// system is charged into that project line item.
		/// </summary>
		private string processYarding(One8Handler one8, Dictionary<int, List<Db_Two2.ClassesCost>> rules, List<ComputeStand> stands)
		{
			var projectrules = rules[0];
			var projectyard  = projectrules.FirstOrDefault(x => x.StaticsLineItem.Description == "YARDING");
			if (projectyard == null)
			{
				var error = "Project costs table is missing entry for YARDING\nCannot report stand yarding costs without project level entry";
				ErrorHandler.LogError(error);
				return error;
			}
			foreach (var stand in stands)
			{
				if (stand._DbData.ClassesYardingSystemId != null)
				{
					int sid = stand._DbData.Id;
					if (!rules.ContainsKey(sid))
					{
						var standrules = projectrules;
					}
					else
					{
						var standrules = rules[sid];
					}
					processStandYarding(one8, (int)stand._DbData.ClassesYardingSystemId, stand, projectyard);
				}
			}
			return null;
		}

		/// <summary>
		/// Selects the project rules whose unit type is Year and charges each once with no stand,
		/// so their metrics come from the project-wide sums.
		/// </summary>
		private void processAnnuals(List<ClassesCost> projectrules, int YearFrom, int YearTo)
		{
			var annuals = projectrules.Where(x => x.StaticsUnitType?.compare(Common.UnitType.Year) ?? false).ToList();
			foreach (var each in annuals)
			{
				processRuleOnBatch(each, YearFrom, YearTo);
			}
		}

		private void processRuleOnBatch(Db_Two2.ClassesCost rule, int YearFrom, int YearTo)
		{
			processRule(rule, YearFrom, YearTo);
		}

		/// <summary>
		/// The year range is inclusive, so 2022 to 2024 counts 3 years. A rule only applies when
		/// its YearsApplied, or the current year if unset, lies in the range. The rule is skipped
		/// when its species has no metrics or it has no line item; otherwise its cost is added to
		/// the line item's running total.
		/// </summary>
		private void processRule(Db_Two2.ClassesCost rule, int yearfrom, int yearto, float? acreage = null, ComputeStand stand = null)
		{
			var YearRange = yearto - yearfrom + 1;
			var dte       = rule.YearsApplied ?? System.DateTime.Now.Year;
			if (dte < yearfrom || dte > yearto) return;

			var mets = pullMetrics(rule, stand);
			if (mets == null)
			{
				return;
			}

			if (rule.StaticsLineItemId == null) return;
			var LineItemId = (int)rule.StaticsLineItemId;
			var ftc = findOrAddFinanceCostRecord(rule, LineItemId);
			if (ftc == null) return;

			ftc.costs.Total += computeCost(rule, YearRange, acreage, mets);
		}

		/// <summary>
		/// Charges the yarding system's own cost and unit against the stand's metrics. A system
		/// missing its cost or unit adds nothing, and units other than Mbf, Ccf or Ton give 0.
		/// </summary>
		private void processStandYarding(One8Handler db, int yardingid, ComputeStand stand, Db_Two2.ClassesCost yarding_rule)
		{
			var mets  = stand.StandMetrics;
			if (mets == null) return;
			var reqs  = db.YardingSystems.ReadOne(yardingid);
			if (reqs == null || reqs.CostAmount == null || reqs.StaticsUnitType == null) return;
			var cost  = reqs.CostAmount;
			var units = (Common.UnitType)reqs.StaticsUnitType.EnumValue;
			var ftc   = findOrAddFinanceCostRecord(yarding_rule, (int)yarding_rule.StaticsLineItemId);
			ftc.costs.Total += computeCost((double)cost, units, mets);
		}

		/// <summary>
		/// With no species, returns the stand metrics, or the project sums when there is no stand.
		/// With a species but no stand, returns the project-wide entry for it, or null. With both,
		/// a single matching storage entry is returned as is, while several are summed into a new
		/// object holding only Ccf, Mbf and tons. Null means the species is absent and the rule is
		/// skipped.
		/// </summary>
		private CoreMetrics pullMetrics(ClassesCost spec, ComputeStand stand)
		{
			if (spec.StaticsSpeciesId == null)
			{
				if (stand == null) return _combinedMetrics;
				return stand.StandMetrics;
			}
			int spid = (int)spec.StaticsSpeciesId;
			if (stand == null)
			{
				if (_combinedSpeciesMetrics.ContainsKey(spid))
				{
					return _combinedSpeciesMetrics[spid];
				}
				return null;
			}
			var yuss = stand.StandSpeciesStorage?.Values()?.Where(x => x.spid == spid)?.ToList();
			if (!(yuss?.Count > 0)) return null;
			if (yuss.Count == 1) return yuss?.ElementAt(0)?._net;
			var iuss = new CoreMetrics(doInit: false);
			iuss.SetTotalCcf( yuss.Sum(x => x._net.TotalCcf ));
			iuss.SetTotalMbf( yuss.Sum(x => x._net.TotalMbf ));
			iuss.SetTotalTons(yuss.Sum(x => x._net.TotalTons));
			return iuss;
		}

		/// <summary>
		/// Scales the rule's cost by CombinePercent/100 (25 gives 0.25, unset gives 1) and by the
		/// unit's quantity. At 50 per Mbf on 200 Mbf the cost is 10000. Year: once if YearsApplied
		/// is positive, else once per year in the range. Acre: AcresPerYear overrides stand
		/// acreage, so 20 per acre on 100 acres over 3 years is 6000. Any other or missing unit
		/// gives 0.
		/// </summary>
		private double computeCost(Db_Two2.ClassesCost rule, int yearrange, float? acreage, CoreMetrics mets)
		{
			var ratio = (double)(rule.CombinePercent == null ? 1 : rule.CombinePercent.Value / 100.0);
			var cost  = rule.CostAmount ?? 0;
			if ((Common.UnitType?)rule.StaticsUnitType?.EnumValue is Common.UnitType x)
			{
				switch (x)
				{
					case UnitType.Mbf:
						return (ratio * cost) * (double)( mets.TotalMbf ?? 0);
					case UnitType.Ccf:
						return (ratio * cost) * (double)( mets.TotalCcf ?? 0);
					case UnitType.Ton:
						return (ratio * cost) * (double)( mets.TotalTons ?? 0);
					case UnitType.Year:
						var i = (float)(rule.YearsApplied > 0 ? 1 : yearrange);
						return ratio * cost * i;
					case UnitType.Acre:
						var j = (double)(rule.AcresPerYear != null ? rule.AcresPerYear : ((float)( acreage != null ? acreage : 0F)));
						return ratio * cost * j * yearrange;
				}
			}
			return 0;
		}

		/// <summary>
		/// Same volume cases as the rule-based overload, with no percent scaling and no year or
		/// acre units.
		/// </summary>
		private double computeCost(double cost, UnitType unit, CoreMetrics mets)
		{
			switch (unit)
			{
				case UnitType.Mbf:
					return ( cost) * (double)( mets.TotalMbf ?? 0);
				case UnitType.Ccf:
					return ( cost) * (double)( mets.TotalCcf ?? 0);
				case UnitType.Ton:
					return ( cost) * (double)( mets.TotalTons ?? 0);
			}
			return 0;
		}

		/// <summary>
		/// Keeps one record per line item id, so every rule and stand charging the same line item
		/// adds to the same total.
		/// </summary>
		private FinanceTimberCostRecord findOrAddFinanceCostRecord(Db_Two2.ClassesCost rule, int LineItemId)
		{
			if (_quickFtc.ContainsKey(LineItemId))
			{
				return _quickFtc[LineItemId];
			}
			var ftc = allocateFtc(rule);
			_results.Add(ftc);
			_quickFtc.Add(LineItemId, ftc);
			return ftc;
		}

		/// <summary>
		/// PrintOrder and StaticsCostTypeId must be set, since .Value throws when they are null. A
		/// combined rule takes the target line item's description, so the merged record shows that
		/// name.
		/// </summary>
		private FinanceTimberCostRecord allocateFtc(Db_Two2.ClassesCost rule)
		{
			var ftc   = new FinanceTimberCostRecord() { costs = new CoreFinances()};
			ftc.CostTypeId = rule.StaticsCostTypeId.Value;
			ftc.PrintOrder = (int)rule.PrintOrder.Value;
			ftc.CostTypeName = rule.StaticsCostType.Name;
			ftc.CombineId = rule.StaticsCostCombineId;
			ftc.LineItemDescription = rule.StaticsCostCombineId == null ? rule.StaticsLineItem.Description : rule.StaticsCostCombine.StaticsLineItem.Description;
			return ftc;
		}

		/// <summary>
		/// A CombineId of 7 is stored under -7, keeping merged records apart from the positive line
		/// item keys in the same index.
		/// </summary>
		private FinanceTimberCostRecord findOrAddFinanceCostRecordForCombineItem(FinanceTimberCostRecord old, int CombineId)
		{
			var id = -CombineId; //Use negatives for combine id, we won't actually key on that, but we need something to cross reference the quickftc lookup
			if (_quickFtc.ContainsKey(id))
			{
				return _quickFtc[id];
			}
			var ftc = allocateFtc(old);
			_results.Add(ftc);
			_quickFtc.Add(id, ftc);
			return ftc;
		}

		/// <summary>
		/// The copy clears CombineId and starts with empty costs; processCombinations then adds
		/// only totals to it.
		/// </summary>
		private FinanceTimberCostRecord allocateFtc(FinanceTimberCostRecord old)
		{
			return new FinanceTimberCostRecord() { costs = new CoreFinances(), CostTypeId = old.CostTypeId, PrintOrder = old.PrintOrder, CostTypeName = old.CostTypeName, CombineId = null, LineItemDescription = old.LineItemDescription };
		}

		/// <summary>
		/// Walking from the end means merged records appended during the loop are never visited,
		/// and the indexes to delete are gathered in descending order. Removing in that order
		/// leaves the lower indexes still to be removed unchanged. Source records are taken out of
		/// _results but stay in _quickFtc.
		/// </summary>
		private bool? processCombinations()
		{
			var todelete = new List<int>();
			for (int i = _results.Count - 1; i >= 0; --i)
			{
				var x = _results[i];
				if (x.CombineId != null)
				{
					var combineline = findOrAddFinanceCostRecordForCombineItem(x, (int)x.CombineId);
					combineline.costs.Total += x.costs.Total;
					todelete.Add(i);
				}
			}
			foreach (var i in todelete)
			{
				_results.RemoveAt(i);
			}
			return true;
		}
	}
}
