/*
 * Builds the tree records to import: reads tree rows from the CSV handler, swaps each of their
 * foreign keys for the new id found in a remap list, and fills a missing plot factor with a
 * default chosen from the row's plot factor input text. Returns null when prep fails and an empty
 * list when the CSV holds no rows.
 */
using Common;
using Db_Two2;
using DbAccess;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using XferImportPrivira;

namespace XferImportSa22 {
	public class TwoOhDataTreeMain : BaseImportSa20<DataTreeMain> {
		protected override List<DataTreeMain> get(DbHandler ohOne, int id_ImporterStatus) {
			if (!prep(ohOne, id_ImporterStatus)) { return null; }

			var mainXferData = ohOne._One8CsvHandler.Get<DataTreeMain>();
			if (mainXferData?.Count > 0) {
				// Each remap pairs an old id (Parent) with its new id (Id); the query below
				// matches on Parent and copies Id.
				var mainJoin = pullNewRemaps<DataPlotMain>(ohOne);
				var tageJoin = pullNewRemaps<DataStandTreeAge>(ohOne);
				var factJoin = pullNewRemaps<DataStandPlotFactor>(ohOne);

				// The shadow map is shared by the species and status remaps, which match on
				// SpcsAbrv and Code respectively.
				var shadowJoin = getMappedShadows(ohOne);
				var specJoin = getGenericRemapsShadowed<ClassesTreeSpecy>(ohOne, shadowJoin, x => x.SpcsAbrv);
				var statJoin = getGenericRemapsShadowed<ClassesTreeStatu>(ohOne, shadowJoin, x => x.Code);

				var staticsJoin = getMappedStaticsSpecies(ohOne);

				// The plot main join is inner, so a tree whose plot has no remap is dropped; every
				// other key is a left join and becomes null when unmatched.
				var joined = from c in mainXferData
						join mp in mainJoin on c.DataPlotMainId equals mp.Parent
						join mf_lj in factJoin on c.DataStandPlotFactorId equals (int?)mf_lj.Parent into mf_gj
						from mf in mf_gj.DefaultIfEmpty()
						join ma_lj in tageJoin on c.DataStandTreeAgeId equals (int?)ma_lj.Parent into ma_gj
						from ma in ma_gj.DefaultIfEmpty()
						join mspc_lj in specJoin on c.ClassesTreeSpeciesId equals (int?)mspc_lj.Parent into mspc_gj
						from mspc in mspc_gj.DefaultIfEmpty()
						join mtst_lj in statJoin on c.ClassesTreeStatusId equals (int?)mtst_lj.Parent into mtst_gj
						from mtst in mtst_gj.DefaultIfEmpty()
						join ms_lj in staticsJoin on c.StaticsSpeciesId equals (int?)ms_lj.Parent into ms_gj
						from ms in ms_gj.DefaultIfEmpty()
						select new DataTreeMain() {
							DataPlotMainId = mp.Id,
							DataStandPlotFactorId = mf?.Id,
							DataStandTreeAgeId = ma?.Id,
							ClassesTreeSpeciesId = mspc?.Id,
							ClassesTreeStatusId = mtst?.Id,
							StaticsSpeciesId = ms?.Id,

							BoleHeight = c.BoleHeight,
							DamageCode = c.DamageCode,
							Dbh = c.Dbh,
							FormFactor = c.FormFactor,
							FormPoint = c.FormPoint,
							IsCountTree = c.IsCountTree,
							PlotFactorInput = c.PlotFactorInput,
							SpcsAbrv = c.SpcsAbrv,
							T1CrownPos = c.T1CrownPos,
							T2CrownRatio = c.T2CrownRatio,
							T3Vigor = c.T3Vigor,
							T4Damage = c.T4Damage,
							T5UserDefined = c.T5UserDefined,
							TopDiameterFractionCode = c.TopDiameterFractionCode,
							TotalHeight = c.TotalHeight,
							TreeCount = c.TreeCount,
							TreeNumber = c.TreeNumber,
							TreeType = c.TreeType,

							InternalCopyId = c.Id
						};

				var factsColl = ohOne._One8Handler.PlotFactors;
				// Default plot factors are those with no stand; FirstOrDefault picks the first per
				// PfType, so any of o, p, s can be null.
				var defaultFacts = factsColl.ReadMany(x => x.DataStandMainId == null);
				var o = defaultFacts.FirstOrDefault(x => x.PfType == 1);//BAF
				var p = defaultFacts.FirstOrDefault(x => x.PfType == 0);//Size
				var s = defaultFacts.FirstOrDefault(x => x.PfType == 7);//unknown

				// Materialised once so the assignments below stick; enumerating the deferred query
				// again would build new objects without them.
				var y = joined.ToList();
				foreach (var x in y) {
					if (x.DataStandPlotFactorId == null) {
						if (!string.IsNullOrEmpty(x.PlotFactorInput)) {
							// A parse of BasalNumeric takes o's id, StandAlone100 takes p's,
							// VariableRadius takes s's; null or any other type leaves the factor
							// null.
							var pft = ParseCore.parsePfType(x.PlotFactorInput, null, null);
							if (pft != null) {
								switch (pft.GetValueOrDefault()) {
									case Common.ParseCore.PfType.BasalNumeric:
										x.DataStandPlotFactorId = o.Id;
										break;
									case Common.ParseCore.PfType.StandAlone100:
										x.DataStandPlotFactorId = p.Id;
										break;
									case Common.ParseCore.PfType.VariableRadius:
										x.DataStandPlotFactorId = s.Id;
										break;
								}
							}
						}
					}
				}

				return y;
			} else {
				return new List<DataTreeMain>();
			}
		}
	}
}
