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

		/// <summary>
		/// Lists the piling pricing tables a project uses, directly or through one of its stands.
		/// </summary>
		public List<IdName> GetPricingTablenames(int ProjectId)
		{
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

			// The project id is bound as a parameter and turned into the connector's own type
			// before running.
			var par_ProjectId = new SqlParameter("@ProjectId", ProjectId);

			var parms = DbDrivers.ConnectorFactory._connectors.GetConnector(WhichDb.SuperAce22).ConvertParameters(
			  new[] { par_ProjectId }
			);

			return _one8.ExecuteSqlQueryNonTransactional<IdName>(qry, parms);
		}
	}
}
