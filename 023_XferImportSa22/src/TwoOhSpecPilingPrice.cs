using System.Collections.Generic;
using System.Linq;
using Common;
using Db_Two2;
using DbAccess;

namespace XferImportSa22 {

	/// <summary>
	/// This will use the new dim remaps for the updated dims only
	/// and all the statics unit types so to fill out all the configs
	/// </summary>

	public class TwoOhSpecPilingPrice : BaseImportSa20<SpecPilingPrice> {

		/// <summary>
		/// Returns null when prep fails, but an empty list when no dims were remapped, so callers
		/// can tell a failed preparation from an empty result.
		/// </summary>
		protected override List<SpecPilingPrice> get(DbHandler ohOne, int id_ImporterStatus) {
			if (!prep(ohOne, id_ImporterStatus)) return null;
			var someIds = pullNewRemaps<SpecPilingDim>(ohOne);
			if (!(someIds?.Count > 0)) return new List<SpecPilingPrice>();

			// Inner joins drop any price whose dim was not remapped or whose unit type has no
			// mapping; a price matching several remaps yields one row per match.
			return
			(from c in ohOne._One8CsvHandler.Get<SpecPilingPrice>()
			 join d in someIds on c.SpecPilingDimId equals d.Parent
			 join t in getMappedStaticsUnitType(ohOne) on c.StaticsUnitTypeId equals t.Parent // this is a join to make the plural always
			 select new SpecPilingPrice {
				 SpecPilingDimId = d.Id,
				 StaticsUnitTypeId = t.Id,
				 Price = c.Price,
				 InternalCopyId = c.Id
			 }).ToList();
		}
	}
}
