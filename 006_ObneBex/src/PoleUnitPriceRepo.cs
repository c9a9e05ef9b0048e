/*
 * Fetches pole unit price rows whose pricing row has the given shadow id and unlinked grade and
 * length shadow ids, optionally only those in one unit type. Every overload builds the same joined
 * query; Read ends it untracked and Get tracked.
 */
using System.Collections.Generic;
using System.Linq;
using System.Data.Entity;

using Db_Two2;

using Common;

namespace ObneBex
{
	public class PoleUnitPriceRepo : Repository<SpecPoleUnitPrice>
	{
		public PoleUnitPriceRepo(One8Handler one8)
			: base(one8)
		{
		}

		/// <summary>
		/// Inner join on ClassesPolePricingId, so unit prices without a matching pricing row never
		/// appear.
		/// </summary>
		private IQueryable<SpecPoleUnitPrice> query(int ShadowId, int LengthShadowId, int GradeShadowId)
		{
			var pol = ((SuperAceDb)_context).SpecPoleUnitPrices;
			var pri = ((SuperAceDb)_context).ClassesPolePricings;

			var qry = pol
				// join together the price and pricing records
				.Join(pri, p => p.ClassesPolePricingId, c => c.Id, (p, c) => new
				{
					p,
					c
				})
				// filter
				.Where(h => h.c.ShadowId == ShadowId && h.c.UnlinkedPoleGradeShadowId == GradeShadowId && h.c.UnlinkedPoleLengthShadowId == LengthShadowId)
				// select return value
				.Select(h => h.p)
			;

			return qry;
		}

		public List<SpecPoleUnitPrice> ShadowRead(int ShadowId, int LengthShadowId, int GradeShadowId)
		{
			return query(ShadowId, LengthShadowId, GradeShadowId).AsNoTracking().ToList();
		}

		public List<SpecPoleUnitPrice> ShadowGet(int ShadowId, int LengthShadowId, int GradeShadowId)
		{
			return query(ShadowId, LengthShadowId, GradeShadowId).ToList();
		}

		public List<SpecPoleUnitPrice> ShadowRead(int ShadowId, int LengthShadowId, int GradeShadowId, UnitType unit)
		{
			int i_unit = (int)unit;
			// Rows with no unit type are excluded before the EnumValue comparison; the tracked
			// overload below applies the same filter.
			return query(ShadowId, LengthShadowId, GradeShadowId)
			.Where(x => x.StaticsUnitType != null && x.StaticsUnitType.EnumValue == i_unit).AsNoTracking().ToList();
		}

		public List<SpecPoleUnitPrice> ShadowGet(int ShadowId, int LengthShadowId, int GradeShadowId, UnitType unit)
		{
			int i_unit = (int)unit;
			return query(ShadowId, LengthShadowId, GradeShadowId)
			.Where(x => x.StaticsUnitType != null && x.StaticsUnitType.EnumValue == i_unit).ToList();
		}
	}
}
