/*
 * Returns the piling dimension rows whose pricing row matches a shadow id and its unlinked grade
 * and length shadow ids. One shared query backs an untracked read and a tracked get, so edits to
 * the get result can be saved through the context.
 */
using System.Collections.Generic;
using System.Linq;
using System.Data.Entity;

using Db_Two2;

using Common;

namespace ObneBex
{
	public class PilingDimRepo : Repository<SpecPilingDim>
	{
		public PilingDimRepo(One8Handler one8)
			: base(one8)
		{
		}

		/// <summary>
		/// Inner join on ClassesPilingPricingId, so a dimension row comes back only when its
		/// pricing row exists and all three ids match.
		/// </summary>
		private IQueryable<SpecPilingDim> query(int ShadowId, int LengthShadowId, int GradeShadowId)
		{
			var pol = ((SuperAceDb)_context).SpecPilingDims;
			var pri = ((SuperAceDb)_context).ClassesPilingPricings;

			var qry = pol
				// join together the price and pricing records
				.Join(pri, p => p.ClassesPilingPricingId, c => c.Id, (p, c) => new
				{
					p,
					c
				})
				// filter
				.Where(h => h.c.ShadowId == ShadowId && h.c.UnlinkedPilingGradeShadowId == GradeShadowId && h.c.UnlinkedPilingLengthShadowId == LengthShadowId)
				// select return value
				.Select(h => h.p)
			;

			return qry;
		}

		public List<SpecPilingDim> ShadowRead(int ShadowId, int LengthShadowId, int GradeShadowId)
		{
			return query(ShadowId, LengthShadowId, GradeShadowId).AsNoTracking().ToList();
		}

		public List<SpecPilingDim> ShadowGet(int ShadowId, int LengthShadowId, int GradeShadowId)
		{
			return query(ShadowId, LengthShadowId, GradeShadowId).ToList();
		}
	}
}
