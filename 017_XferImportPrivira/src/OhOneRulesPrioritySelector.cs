/*
 * Imports priority selector rules for the folder of an import status, either by copying shadowed
 * rules or by building them from report format rows. get turns each report format row into five
 * selectors, one per ranked metric, all placed on the folder's GENERAL shadow. getcount reports
 * one pending item until the folder holds any priority rule.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Db_One2 = Db_Two2;
using Db_Ono8 = Db_Oh8;
using Db_Oh8;
using Db_Two2;
using DbAccess;
using Xfer;

using Common;

namespace XferImportPrivira {
	class OhOneRulesPrioritySelector: XferImporter<RulesPrioritySelector> {
		protected override int getcount(DbHandler ohOne, int id_ImporterStatus) {
			// Returns 0 once the folder holds a priority rule and 1 otherwise.
			var FolderId = ohOne._ImportHandler.ImportStatus.FolderId(id_ImporterStatus);
			return ohOne._One8Handler.PriorityRules.QueryRead().Count(x => x.Shadow.CompanyFolderId == FolderId) > 0
				? 0
				: 1;
		}

		protected override List<RulesPrioritySelector> copy(DbHandler ohOne, int id_ImporterStatus) {
			return copyShadowed<Db_Two2.RulesPrioritySelector>(ohOne, id_ImporterStatus);			
		}

		/// <summary>
		/// Shadow id and item are joined with no separator, so ShadowId 12 and Normality give
		/// 12Normality.
		/// </summary>
		protected override Func<RulesPrioritySelector, string> getTrackingPredicate() {
			return x => x.ShadowId.ToString() + x.Item;
		}


		protected override List<RulesPrioritySelector> get(DbHandler ohOne, int id_ImporterStatus) {
			var FolderId = ohOne._ImportHandler.ImportStatus.FolderId(id_ImporterStatus);
			if (!FolderId.HasValue) {
				return null;
			}

			// If the folder has no GENERAL shadow, every rule gets ShadowId 0.
			int  shadowId = ohOne._One8Handler.Shadows.GetId(FolderId.Value, "GENERAL") ?? 0;
			var data = ohOne._DefaultHandler.T_ReportFormat.ReadAll().ToList();
			var ris = new List<RulesPrioritySelector>();
			foreach (var d in data) {
				var item1 = new RulesPrioritySelector();
				var item2 = new RulesPrioritySelector();
				var item3 = new RulesPrioritySelector();
				var item4 = new RulesPrioritySelector();
				var item5 = new RulesPrioritySelector();

				item1.Item = "TreesPerAcre";		
				item2.Item = "Normality";
				item3.Item = "NetCuFtPerAcre";
				item4.Item = "NetBdFtPerAcre";
				item5.Item = "BasalAreaPerAcre";

				// A missing metric value becomes priority 0 and the selector is still added, so N
				// report format rows yield 5N selectors.
				item1.Priority = (short) (d.TreesPerAcre ?? 0);
				item2.Priority = (short) (d.NormalityPerAcre ?? 0); 
				item3.Priority = (short) (d.NetCuFtPerAcre ?? 0);
				item4.Priority = (short) (d.NetBdFtPerAcre ?? 0);
				item5.Priority = (short) (d.BasalAreaPerAcre ?? 0);

				// Only the board-foot selector gets a minimum, taken from DomBdFtMin; the other
				// four leave Minimum unassigned.
				item4.Minimum = (int?) d.DomBdFtMin;

				item1.ShadowId = shadowId;
				item2.ShadowId = shadowId;
				item3.ShadowId = shadowId;
				item4.ShadowId = shadowId;
				item5.ShadowId = shadowId;
				ris.Add(item1);
				ris.Add(item2);
				ris.Add(item3);
				ris.Add(item4);
				ris.Add(item5);
			}
			return ris;
		}
	}
}
