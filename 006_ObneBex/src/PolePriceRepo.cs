/*
 * Fetches pole prices in one unit for a pricing table, and the pole pricing table names of a
 * project. Prices reach their pricing row and unit type through the parent unit price row, so the
 * unit filter applies to that parent; Read ends the query untracked and Get tracked.
 */
using System.Collections.Generic;
using System.Linq;
using System.Data.Entity;
using System.Data.SqlClient;

using Db_Two2;

using Common;

namespace ObneBex
{
	public partial class PolePriceRepo : Repository<SpecPolePrice>
	{
		public PolePriceRepo(One8Handler one8) : base(one8)
		{
		}

		/// <summary>
		/// prices in the given unit of the pricing table with these length and grade tables
		/// </summary>
		private IQueryable<SpecPolePrice> query(int ShadowId, int LengthShadowId, int GradeShadowId, UnitType unit)
		{
			// Cast once so the lambda compares a plain int with EnumValue.
			int i_unit = (int)unit;
			return ((SuperAceDb)_context).SpecPolePrices.Where(x => x.SpecPoleUnitPrice.ClassesPolePricing.ShadowId == ShadowId
				&& x.SpecPoleUnitPrice.ClassesPolePricing.UnlinkedPoleGradeShadowId == GradeShadowId
				&& x.SpecPoleUnitPrice.ClassesPolePricing.UnlinkedPoleLengthShadowId == LengthShadowId
				&& x.SpecPoleUnitPrice.StaticsUnitType.EnumValue == i_unit);
		}

		public List<SpecPolePrice> ShadowRead(int ShadowId, int LengthShadowId, int GradeShadowId, UnitType unit)
		{
			return query(ShadowId, LengthShadowId, GradeShadowId, unit).AsNoTracking().ToList();
		}

		public List<SpecPolePrice> ShadowGet(int ShadowId, int LengthShadowId, int GradeShadowId, UnitType unit)
		{
			return query(ShadowId, LengthShadowId, GradeShadowId, unit).ToList();
		}

		public List<IdName> GetPricingTablenames(int ProjectId)
		{
			// Same shape as the piling table-name query but through ClassesPolePricingShadowId:
			// rows are kept when the shadow set or its stand belongs to the project, and Id is 0
			// where no stand joins.
			string qry =
				"\r\n" +
				"SELECT DISTINCT IFNULL(st.Id, 0) as 'Id', sh.Name AS 'Name'\r\n" +
				"FROM ShadowSetForData ssd\r\n" +
				"INNER JOIN Shadow sh ON sh.Id = ssd.ClassesPolePricingShadowId\r\n" +
				"LEFT OUTER JOIN DataStandMain st ON st.Id = ssd.DataStandMainId\r\n" +
				"WHERE \r\n" +
				"    (ssd.DataProjectMainId = @ProjectId) \r\n" +
				"    OR (st.DataProjectMainId = @ProjectId) \r\n" +
				"";

			var par_ProjectId = new SqlParameter("@ProjectId", ProjectId);

			// The SqlParameter is passed through the SuperAce22 connector's ConvertParameters
			// before the query runs.
			var parms = DbDrivers.ConnectorFactory._connectors.GetConnector(WhichDb.SuperAce22).ConvertParameters(
			  new[] { par_ProjectId }
			);

			return _one8.ExecuteSqlQueryNonTransactional<IdName>(qry, parms);
		}
	}
}
