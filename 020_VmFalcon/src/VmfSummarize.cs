/*
 * Fills the footer and group summaries of DevExpress grids from footer sets computed elsewhere and
 * stored in the six properties. Each public Assign method checks the row type, picks the matching
 * set, and hands off to a private mapper. The mapper reads the summary item's Tag as a numeric
 * column code and copies the matching metric into TotalValue. Call Reset to drop every stored set,
 * after which the tract, input, PAI and growth handlers leave TotalValue null until new sets are
 * assigned.
 */
using System;
using System.Linq;

using DevExpress.XtraGrid;
using DevExpress.Data;

using Common;
using DTOs;

namespace VmFalcon {
	public class VmfSummarize {

		public ComboFooters<ReadStandView> TractSummaries { get; set; }
		public ComboFooters<ComboTreeForEdits> EditSummaries { get; set; }
		public ComboFooters<ComboTreeForEdits> GrownSummaries { get; set; }
		public ComboFooters<CoreMetrics> InputSummaries { get; set; }
		public ComboFooters<CoreMetrics> PaiSummaries { get; set; }
		public ComboFooters<CoreMetrics> GrowthSummaries { get; set; }

		public void Reset() {
			TractSummaries = null;
			EditSummaries = null;
			GrownSummaries = null;
			InputSummaries = null;
			PaiSummaries = null;
			GrowthSummaries = null;
			}

		public void AssignEditSummary(CustomSummaryEventArgs e, bool isPlotLevel) {
			assignTreeSummary(e, EditSummaries, isPlotLevel);
			}
		/// <summary>
		/// TotalValue is cleared first, so a row of another type shows no value. Rows flagged
		/// GrownTree read GrownSummaries; all other rows read EditSummaries.
		/// </summary>
		public void AssignGrownSummary(CustomSummaryEventArgs e, bool isPlotLevel) {
			e.TotalValue = null;
			if (!(e.Row is ComboTreeForEdits row))
				return;
			var summ = row.GrownTree ? GrownSummaries : EditSummaries;
			assignTreeSummary(e, summ, isPlotLevel);
			}

		public void AssignTractSummary(CustomSummaryEventArgs e) {
			e.TotalValue = null;
			if (TractSummaries == null)
				return;
			if (!(e.Row is ReadStandView sv))
				return;
			// A group row matches the inner entry whose SummaryKey text equals the row's
			// TractGroup. The grand total uses the outer set, and a missing match leaves the
			// footer empty.
			var tractrow = !e.IsTotalSummary
				? TractSummaries?.inner_sumry?.FirstOrDefault(x => x.Metrics?.SummaryKey?.ToString() == sv.TractGroup)
				: TractSummaries?.outer_sumry;
			if (tractrow == null)
				return;
			assignTractSummary(e, tractrow);
			}
		public void AssignInputSummary(CustomSummaryEventArgs e) {
			e.TotalValue = null;
			// The row must be a species summary, but the value comes from the outer set, so every
			// such row gets the project-wide figure for its column.
			if (!(e.Row is ComputesSpeciesSummary sp))
				return;
			if (InputSummaries?.outer_sumry == null)
				return;
			assignMetsSummary(e, InputSummaries.outer_sumry);
			}
		public void AssignPaiSummary(CustomSummaryEventArgs e) {
			e.TotalValue = null;
			if (!(e.Row is ComputesSpeciesSummary sp))
				return;
			if (PaiSummaries?.outer_sumry == null)
				return;
			assignMetsSummary(e, PaiSummaries.outer_sumry);
			}
		public void AssignGrowthSummary(CustomSummaryEventArgs e) {
			e.TotalValue = null;
			if (!(e.Row is ComputesSpeciesSummary sp))
				return;
			if (GrowthSummaries?.outer_sumry == null)
				return;
			assignMetsSummary(e, GrowthSummaries.outer_sumry);
			}

		void assignTreeSummary(CustomSummaryEventArgs e, ComboFooters<ComboTreeForEdits> summary, bool isPlotLevel) {
			if (!(e.Row is ComboTreeForEdits tc))
				return;

			// At plot level, the values come from the inner entry whose key matches the tree's
			// PlotNumberGroup. If no plot matches, codes 3 and 4 give null and code 5 gives 0.0.
			// At tree level only codes 1, 2, 5 and 6 are set.
			var col = Convert.ToInt16((e.Item as GridSummaryItem).Tag);
			if (isPlotLevel) {
				var plotrow = summary?.inner_sumry?.FirstOrDefault(x => x.Metrics?.SummaryKey?.ToString() == tc.PlotNumberGroup);
				switch (col) {
					case 1: e.TotalValue = Common.ComputeCore.Cvt2Bdft(plotrow?.t_computes.TotalMbf); break;
					case 2: e.TotalValue = Common.ComputeCore.Cvt2Cuft(plotrow?.t_computes.TotalCcf); break;
					case 3: e.TotalValue = plotrow?.t_computes.PlotTpa; break;
					case 4: e.TotalValue = plotrow?.t_computes.Bapa; break;
					case 5: e.TotalValue = plotrow?.TreeRevenue ?? 0.0; break;
					default: break;
					}
				} else {
				switch (col) {
					case 1: e.TotalValue = tc?.t_computes?.BdFt ?? 0f; break;
					case 2: e.TotalValue = tc?.t_computes?.CuFt ?? 0f; break;
					case 5: e.TotalValue = tc?.TreeRevenue ?? 0.0; break;
					case 6: e.TotalValue = tc?.AccumulatedLen; break;
					}
				}
			}
		void assignTractSummary(CustomSummaryEventArgs e, ReadStandView tractrow) {
			var col = Convert.ToInt32((e.Item as GridSummaryItem).Tag);
			switch (col) {
				case 0:
					// For example, 40 acres with 35 proofed gives "TOT: 40.00, NET: 35.00" here
					// and "TOT:" under code 18. With 40 and 40, this gives "40.00" and code 18
					// stays empty.
					e.TotalValue =
						tractrow.Acres > tractrow.Metrics.ProofedAcres
						? $"TOT: {tractrow.Acres:#.00}, NET: {tractrow.Metrics?.ProofedAcres:#.00}"
						: $"{tractrow.Acres:#.00}";
					return;
				case 18:
					e.TotalValue = tractrow.Acres > tractrow.Metrics.ProofedAcres
						? $"TOT:"
						: null;
					return;
				default:
					break;
				}
			// Codes 19 and 20 always stay blank. All other codes go to the metrics mapper, where
			// codes with no case keep the null set by AssignTractSummary.
			switch (col) {
				case 19:
				case 20:
					e.TotalValue = null;
					return;
				default:
					break;
				}
			assignMetsSummary(e, tractrow.Metrics);
			}
		void assignMetsSummary(CustomSummaryEventArgs e, CoreMetrics mets) {
			var col = Convert.ToInt32((e.Item as GridSummaryItem).Tag);
			switch (col) {
				case 1: e.TotalValue = mets.Age; break;
				case 2: e.TotalValue = mets.Stocking; break;
				case 3: e.TotalValue = mets.StandTpa; break;
				case 4: e.TotalValue = mets.Bapa; break;
				case 5: e.TotalValue = mets.TonsPa; break;
				case 6: e.TotalValue = mets.CuFtPa; break;
				case 7: e.TotalValue = mets.BdFtPa; break;
				case 8: e.TotalValue = mets.TotalCcf; break;
				case 9: e.TotalValue = mets.TotalMbf; break;
				case 11: e.TotalValue = mets.Lpa; break;
				case 12: e.TotalValue = mets.GrossCuFtPa; break;
				case 13: e.TotalValue = mets.GrossBdFtPa; break;
				case 15: e.TotalValue = mets.SiteIndex; break;
				case 16: e.TotalValue = mets.Plots; break;
				// Code 17 is not stored in the metrics. It is computed from Bapa and StandTpa each
				// time the footer is drawn.
				case 17: e.TotalValue = Common.ComputeCore.ComputeQuadraticMeanDbh(mets.Bapa, mets.StandTpa); break;
				default: break;
				}
			}

		}
}
