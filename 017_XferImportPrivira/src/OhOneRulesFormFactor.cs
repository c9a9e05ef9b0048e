/*
 * Imports form factor rules for the folder tied to an import status. get builds them from legacy
 * form rows and skips shadows that already own form factors, while copy takes already shadowed
 * rules and relinks them. Both return null when no folder id is found.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Xfer;
using Db_One2 = Db_Two2;
using Db_Ono8 = Db_Oh8;
using Db_Oh8;
using Db_Two2;
using DbAccess;
using DbDrivers;
using Common;

namespace XferImportPrivira {
	class OhOneRulesFormFactor: XferImporter<RulesFormFactor> {
		protected override int getcount(DbHandler ohOne, int id_ImporterStatus) {
			return ohOne._FlipHandler.T_Form.Count();
		}

		/// <summary>
		/// The key joins shadow, species abbreviation and description with colons; for example,
		/// ShadowId 3, SpcsAbrv DF and Description Std give 3:DF:Std.
		/// </summary>
		protected override Func<RulesFormFactor, string> getTrackingPredicate() {
			return x => x.ShadowId.ToString() + ":" + x.SpcsAbrv + ":" + x.Description;
		}

		/// <summary>
		/// Returns null without a folder, which copy treats as nothing to import; otherwise it
		/// lists the folder's species groups with Abbrev placed in Name, so they can be matched on
		/// abbreviation.
		/// </summary>
		IEnumerable<Common.IdName> getGroupSpecies(DbHandler ohOne, int? folderid) {
			if (!folderid.HasValue) {
				return null;
			}

			return ohOne._One8Handler.FormFactorSpeciesGroups.SelectiveRead(x => x.CompanyFolderId == folderid, y => new Common.IdName { Id = y.Id, Name = y.Abbrev });
		}

		protected override List<RulesFormFactor> copy(DbHandler ohOne, int id_ImporterStatus) {
			var formFactors_Shadow = copyShadowed<Db_Two2.RulesFormFactor>(ohOne, id_ImporterStatus);
			var folderid = getNooFolderId(ohOne, id_ImporterStatus);
			var groupSpecies = getGroupSpecies(ohOne, folderid);
			if (groupSpecies is null) {
				return null;
			}

			// The left join keeps every copied rule, and a rule whose abbreviation matches no
			// group gets a null GroupSpeciesFormFactorId.
			return (from c in formFactors_Shadow
					join oj in groupSpecies on c.SpcsAbrv equals oj.Name into gj
					from spc in gj.DefaultIfEmpty()
					select new { Data = c, Noo = spc?.Id }
				   ).ToList()
				   .Select(r => r.Update(x => {
					   x.Data.GroupSpeciesFormFactorId = x.Noo;
					   // Clearing the object reference leaves the id just set as the only link to
					   // the species group.
					   x.Data.GroupSpeciesFormFactor = null;
				   }))
				   .Select(x => x.Data)
				   .ToList();
		}

		protected override List<RulesFormFactor> get(DbHandler ohOne, int id_ImporterStatus) {
			var FolderId = ohOne._ImportHandler.ImportStatus.FolderId(id_ImporterStatus);
			if (!FolderId.HasValue) {
				return null;
			}

			// Distinct ids of this folder's shadows that already have form factor rows.
			var dostuff = (
					from e in ohOne._One8Handler.FormFactor.ReadAll()
					join s in ohOne._One8Handler.Shadows.Read(FolderId.Value) on e.ShadowId equals s.Id
					select (int?) e.ShadowId
				).GroupBy(x => x).Select(x => x.Key);

			var shdNames = ohOne._One8Handler.Shadows.Read(FolderId.Value);
			var groupSpecies = ohOne._One8Handler.FormFactorSpeciesGroups.ReadMany(x => x.CompanyFolderId == FolderId);
			var forms = ohOne._FlipHandler.T_Form.ReadAll().ToList();
			// Each form is matched to a shadow by table name, and the left join with the null test
			// keeps only forms whose shadow has no form factors yet; the inner join on Species
			// drops forms with no matching group, unlike the left join in copy.
			var joined = from src in forms
						 join shd in shdNames on src.Table_Name equals shd.Name
						 join lj in dostuff on (int?) shd.Id equals lj into gj
						 from ex in gj.DefaultIfEmpty()
						 where !ex.HasValue
						 join spc in groupSpecies on src.Species equals spc.Abbrev
						 select new
							RulesFormFactor {
								ShadowId = shd.Id,
								SpcsAbrv = src.Species,
								GroupSpeciesFormFactorId = spc.Id,
								Description = src.Description,
								Avalue = src.A,
								Bvalue = src.B,
							};

			List<RulesFormFactor> readRules = joined.ToList();

			return readRules;
		}
	}
}
