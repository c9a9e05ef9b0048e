/*
 * Fetches piling prices, the unit types they use and a project's pricing table names. Price
 * queries reach the pricing row through each price's dimension row and filter on the shadow, grade
 * and length shadow ids. The unit overloads narrow that same query, and each public method ends it
 * either untracked (Read) or tracked (Get). Table names come from a raw SQL query run outside a
 * transaction.
 */
using System.Collections.Generic;
using System.Linq;
using System.Data.Entity;
using System.Data.SqlClient;

using Db_Two2;

using Common;

namespace ObneBex
{
	public partial class PilingPriceRepo : Repository<SpecPilingPrice>
	{
		public PilingPriceRepo(One8Handler one8) : base(one8)
		{
		}

		/// <summary>
		/// prices whose dimension row belongs to the pricing table with these length and grade tables
		/// </summary>
		private IQueryable<SpecPilingPrice> query(int ShadowId, int LengthShadowId, int GradeShadowId)
		{
			return ((SuperAceDb)_context).SpecPilingPrices.Where(x => x.SpecPilingDim.ClassesPilingPricing.ShadowId == ShadowId
				&& x.SpecPilingDim.ClassesPilingPricing.UnlinkedPilingGradeShadowId == GradeShadowId
				&& x.SpecPilingDim.ClassesPilingPricing.UnlinkedPilingLengthShadowId == LengthShadowId);
		}

		private IQueryable<SpecPilingPrice> query(int ShadowId, int LengthShadowId, int GradeShadowId, UnitType unit)
		{
			// The enum is cast to its int once, outside the lambda, and compared with the unit
			// type's EnumValue column.
			int i_unit = (int)unit;
			return query(ShadowId, LengthShadowId, GradeShadowId).Where(x => x.StaticsUnitType.EnumValue == i_unit);
		}

		/// <summary>
		/// the units the table's prices are given in
		/// </summary>
		public List<StaticsUnitType> GetPilingsUnits(int ShadowId, int LengthShadowId, int GradeShadowId)
		{
			// Distinct keeps each unit type once even when many prices share it; a table with no
			// matching prices gives an empty list.
			return query(ShadowId, LengthShadowId, GradeShadowId).Select(x => x.StaticsUnitType).Distinct().ToList();
		}

		public List<SpecPilingPrice> ShadowRead(int ShadowId, int LengthShadowId, int GradeShadowId)
		{
			return query(ShadowId, LengthShadowId, GradeShadowId).AsNoTracking().ToList();
		}

		public List<SpecPilingPrice> ShadowGet(int ShadowId, int LengthShadowId, int GradeShadowId)
		{
			return query(ShadowId, LengthShadowId, GradeShadowId).ToList();
		}

		public List<SpecPilingPrice> ShadowRead(int ShadowId, int LengthShadowId, int GradeShadowId, UnitType unit)
		{
			return query(ShadowId, LengthShadowId, GradeShadowId, unit).AsNoTracking().ToList();
		}

		public List<SpecPilingPrice> ShadowGet(int ShadowId, int LengthShadowId, int GradeShadowId, UnitType unit)
		{
			return query(ShadowId, LengthShadowId, GradeShadowId, unit).ToList();
		}

		public List<IdName> GetPricingTablenames(int ProjectId)
		{
			// Each shadow set row of the project, or of a stand in the project, gives its piling
			// pricing shadow's name; where no stand joins, the Id is 0, and DISTINCT drops
			// repeated pairs.
			string qry =
				"\r\n" +
				"SELECT DISTINCT IFNULL(st.Id, 0) AS Id, sh.Name --, *\r\n" +
				"FROM ShadowSetForData ssd\r\n" +
				"INNER JOIN Shadow sh ON sh.Id = ssd.ClassesPilingPricingShadowId\r\n" +
				"LEFT OUTER JOIN DataStandMain st ON st.Id = ssd.DataStandMainId\r\n" +
				"WHERE \r\n" +
				"    (ssd.DataProjectMainId = @ProjectId) \r\n" +
				"    OR (st.DataProjectMainId = @ProjectId) \r\n" +
				"";

			var par_ProjectId = new SqlParameter("@ProjectId", ProjectId);

			var parms = DbDrivers.ConnectorFactory._connectors.GetConnector(WhichDb.SuperAce22).ConvertParameters(
			  new[] { par_ProjectId }
			);

			return _one8.ExecuteSqlQueryNonTransactional<IdName>(qry, parms);
		}
	}
}
