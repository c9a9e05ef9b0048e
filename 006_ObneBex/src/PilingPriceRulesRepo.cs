/*
 * Reads piling pricing rows, the species mappings those rows point to, and minimum diameters per
 * length range. The LINQ queries filter pricing rows by shadow id and the unlinked grade and
 * length shadow ids, and each is ended untracked (Read) or tracked (Get). The diameter summary is
 * raw SQL run outside a transaction.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Data.Entity;

using Db_Two2;

using Common;
using DTOs;
using System.Data.SqlClient;

namespace ObneBex
{
	public class PilingPriceRulesRepo : Repository<ClassesPilingPricing>
	{
		public PilingPriceRulesRepo(One8Handler one8) : base(one8)
		{
		}

		/// <summary>
		/// Untracked, loads every pricing row of the shadow whatever its grade or length table,
		/// with its species combo eager-loaded.
		/// </summary>
		public IList<ClassesPilingPricing> LoadSpecsInclusive(int ShadowId)
		{
			return ((SuperAceDb)_context).ClassesPilingPricings.AsNoTracking().Include(t => t.SpecSpeciesCombo).Where(x => x.ShadowId == ShadowId).ToList();
		}

		private IQueryable<ClassesPilingPricing> query(int ShadowId, int LengthShadowId, int GradeShadowId)
		{
			var pri = ((SuperAceDb)_context).ClassesPilingPricings;

			var qry = pri
				// filter
				.Where(c =>
					c.ShadowId == ShadowId
					&& c.UnlinkedPilingGradeShadowId == GradeShadowId
					&& c.UnlinkedPilingLengthShadowId == LengthShadowId
				)
			;

			return qry;
		}

		public List<ClassesPilingPricing> ShadowRead(int ShadowId, int LengthShadowId, int GradeShadowId)
		{
			return query(ShadowId, LengthShadowId, GradeShadowId).AsNoTracking().ToList();
		}

		public List<ClassesPilingPricing> ShadowGet(int ShadowId, int LengthShadowId, int GradeShadowId)
		{
			return query(ShadowId, LengthShadowId, GradeShadowId).ToList();
		}

		private IQueryable<MapSpeciesCombo> speciesQuery(int ShadowId, int LengthShadowId, int GradeShadowId)
		{
			var MapSpeciesCombos = ((SuperAceDb)_context).MapSpeciesComboes;
			var ClassesPilingPricings = ((SuperAceDb)_context).ClassesPilingPricings;

			// Map rows are matched to pricing rows by species combo id, so a map row repeats once
			// per matching pricing row; grouping by Id keeps each id once, e.g. two pricing rows
			// on combo 5 with map rows 11 and 12 give 11, 11, 12, 12, reduced to 11 and 12.
			var msc = MapSpeciesCombos
				.Join(ClassesPilingPricings, m => m.SpecSpeciesComboId, c => c.SpecSpeciesComboId, (m, c) => new
				{
					m,
					c
				})
				.Where(h => 
					h.c.ShadowId == ShadowId
					&& h.c.UnlinkedPilingGradeShadowId == GradeShadowId
					&& h.c.UnlinkedPilingLengthShadowId == LengthShadowId
				)
				.Select(q => q.m)
				.GroupBy(x => x.Id)
				.Select(x => x.Key);

			// select return value
			var qry = MapSpeciesCombos
				.Join(msc, m => m.Id, l => l, (m, l) => m)
				.Include(x => x.StaticsSpecy)
			;

			// qry joins those distinct ids back to the map set, so the result is map entities
			// again with StaticsSpecy included.
			return qry;
		}

		public List<MapSpeciesCombo> ReadPilingSpecies(int ShadowId, int LengthShadowId, int GradeShadowId)
		{
			return speciesQuery(ShadowId, LengthShadowId, GradeShadowId).AsNoTracking().ToList();
		}

		public List<MapSpeciesCombo> GetPilingSpecies(int ShadowId, int LengthShadowId, int GradeShadowId)
		{
			return speciesQuery(ShadowId, LengthShadowId, GradeShadowId).ToList();
		}

		public List<PnpMinBaseSpec> GetPilingMinMaxDiameters(int SpecSpeciesComboId, int LengthShadowId, int GradeShadowId
		)
		{
			// Groups dimension rows by their length class bounds and takes the smallest of each
			// base and top diameter per range; it filters on the species combo and the two
			// unlinked shadow ids but not on a shadow id, and a length range with no dimension
			// rows gives no row.
			string qry =
				"SELECT\r\n" +
				"    lth.[Lower] as LowerLen, lth.[Upper] AS UpperLen\r\n" +
				"  , MIN(dia.MinH3Dib) AS MinBaseDib, MIN(dia.MinH3Dob) AS MinBaseDob\r\n" +
				"  , MIN(dia.MinTopDib) AS MinTopDib, MIN(dia.MinTopDob) AS MinTopDob\r\n" +
				"FROM SpecPilingDim dia\r\n" +
				"INNER JOIN ClassesPilingPricing cpp ON cpp.Id = dia.ClassesPilingPricingId\r\n" +
				"INNER JOIN ClassesPilingLength lth ON lth.Id = dia.ClassesPilingLengthId\r\n" +
				"WHERE\r\n" +
				"\t(cpp.UnlinkedPilingLengthShadowId = @LengthShadowId)\r\n" +
				"AND (cpp.UnlinkedPilingGradeShadowId = @GradeShadowId)\r\n" +
				"AND (cpp.SpecSpeciesComboId = @SpecSpeciesComboId)\r\n" +
				"GROUP BY lth.[Lower], lth.[Upper];\r\n" +
				"";

			var par_LengthShadowId = new SqlParameter("@LengthShadowId", LengthShadowId);
			var par_GradeShadowId = new SqlParameter("@GradeShadowId", GradeShadowId);
			var par_SpecSpeciesComboId = new SqlParameter("@SpecSpeciesComboId", SpecSpeciesComboId);

			var parms = DbDrivers.ConnectorFactory._connectors.GetConnector(WhichDb.SuperAce22).ConvertParameters(
			  new[] { par_LengthShadowId, par_GradeShadowId, par_SpecSpeciesComboId }
			);

			return _one8.ExecuteSqlQueryNonTransactional<PnpMinBaseSpec>(qry, parms);
		}
	}
}
