using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Linq.Expressions;
using ObneBex;          // .Repository< >
using Db_Two2;           // .SuperAceDb
using Common;            // .WhichDb
using System.Data.Entity;
using DTOs;
using DbDrivers;
using System.Data.Common;
using System.Dynamic;
using System.CodeDom;
using System.Data.Entity.Core.Objects;

namespace ObneBex {
    /// <summary>
    /// Each copy builds a new set object holding the same id values, so the copy is not the
    /// instance EF already has bound.
    /// </summary>
    public static class CopyExtensions {
        public static ShadowSetForData copy (this ShadowSetForData orig) {
            return new ShadowSetForData {
                ClassesAdjustmentShadowId = orig.ClassesAdjustmentShadowId,
                ClassesCostCoreShadowId = orig.ClassesCostCoreShadowId,
                ClassesHaulingCostShadowId = orig.ClassesHaulingCostShadowId,
                ClassesLogDiaShadowId = orig.ClassesLogDiaShadowId,
                ClassesLogGradeShadowId = orig.ClassesLogGradeShadowId,
                ClassesLogLengthShadowId = orig.ClassesLogLengthShadowId,
                ClassesLogPricingShadowId = orig.ClassesLogPricingShadowId,
                // when ClassesLogSortShadowID was null (99.9% chance)
                //  the new values bound fine (as null) until use of
                //  this routine.  This routine  prevents EF6 from
                //  rebinding the values ( i.e., overcoming the bind N/V).
                ClassesLogSortShadowId = orig.ClassesLogSortShadowId,
                ClassesPilingGradeShadowId = orig.ClassesPilingGradeShadowId,
                ClassesPilingLengthShadowId = orig.ClassesPilingLengthShadowId,
                ClassesPilingPricingShadowId = orig.ClassesPilingPricingShadowId,
                ClassesPoleGradeShadowId = orig.ClassesPoleGradeShadowId,
                ClassesPoleLengthShadowId = orig.ClassesPoleLengthShadowId,
                ClassesPolePricingShadowId = orig.ClassesPolePricingShadowId,
                ClassesReforestGradeShadowId = orig.ClassesReforestGradeShadowId,
                ClassesStandSourceShadowId = orig.ClassesStandSourceShadowId,
                ClassesTreeSourceShadowId = orig.ClassesTreeSourceShadowId ,
                ClassesTreeSpeciesShadowId = orig.ClassesTreeSpeciesShadowId,
                ClassesTreeStatusShadowId = orig.ClassesTreeStatusShadowId,
                ClassesYardingSystemShadowId = orig.ClassesYardingSystemShadowId,
                PricesLogShadowId = orig.PricesLogShadowId
            };
        }

        /// <summary>
        /// Copies every rule table id into a new object.
        /// </summary>
        public static ShadowSetForRule copy (this ShadowSetForRule orig) {
            return new ShadowSetForRule {
                RulesASubOShadowId = orig.RulesASubOShadowId,
                RulesBarkFactorShadowId = orig.RulesBarkFactorShadowId,
                RulesBoardFootShadowId = orig.RulesBoardFootShadowId,
                RulesCubicFootShadowId = orig.RulesCubicFootShadowId,
                RulesFormFactorShadowId = orig.RulesFormFactorShadowId,
                RulesPrioritySelectorShadowId = orig.RulesPrioritySelectorShadowId,
                RulesYieldShadowId = orig.RulesYieldShadowId
            };
        }

        /// <summary>
        /// Copies every supplemental table id into a new object.
        /// </summary>
        public static ShadowSetForSupple copy (this ShadowSetForSupple orig) {
            return new ShadowSetForSupple {
                SuppleAspectShadowId = orig.SuppleAspectShadowId,
                SuppleCategoryShadowId = orig.SuppleCategoryShadowId,
                SuppleComponentShadowId = orig.SuppleComponentShadowId,
                SuppleCrownPositionShadowId = orig.SuppleCrownPositionShadowId,
                SuppleCrownRatioShadowId = orig.SuppleCrownRatioShadowId,
                // omitted the longer supplemental tables
                SuppleDamageShadowId = orig.SuppleDamageShadowId,
                SuppleEnvironmentShadowId = orig.SuppleEnvironmentShadowId,
                SuppleLandformShadowId = orig.SuppleLandformShadowId,
                SuppleNonStockedShadowId = orig.SuppleNonStockedShadowId,
                SuppleNonTimberedShadowId = orig.SuppleNonTimberedShadowId,
                SuppleRoadShadowId = orig.SuppleRoadShadowId,
                SuppleSeedZoneShadowId = orig.SuppleSeedZoneShadowId,
                SuppleSlashDistributionShadowId = orig.SuppleSlashDistributionShadowId,
                SuppleSoilShadowId = orig.SuppleSoilShadowId,
                SuppleStatusShadowId = orig.SuppleStatusShadowId,
                SuppleStreamShadowId = orig.SuppleStreamShadowId,
                SuppleTaxShadowId = orig.SuppleTaxShadowId,
                SuppleTreatmentShadowId = orig.SuppleTreatmentShadowId,
                SuppleTreeSourceShadowId = orig.SuppleTreeSourceShadowId,
                SuppleVegetationShadowId = orig.SuppleVegetationShadowId,
                SuppleVigorShadowId = orig.SuppleVigorShadowId,
                SuppleWoodtypeShadowId = orig.SuppleWoodtypeShadowId
            };
        }
    }

    // New Price Rules with "pole pricing specs".
    public class PolePriceRulesRepo : Repository<ClassesPolePricing> {

        /// <summary>
        /// All queries run against the handler's context cast to SuperAceDb.
        /// </summary>
        public PolePriceRulesRepo (One8Handler one8) : base (one8) { }

        //
        //  Select on ShadowId > =====================
        //
        //  ShadowRead  vs.  shadowGet
        //    set AsNoTracking  vs. not
        //
        private IQueryable<ClassesPolePricing> query (int ShadowId, int LengthShadowId, int GradeShadowId) {
            // All three ids must match; a pricing row counts only for one shadow set, length set
            // and grade set together.
            return ((SuperAceDb)_context).ClassesPolePricings
                .Where (c => ( ( c.ShadowId == ShadowId )
                    && ( c.UnlinkedPoleGradeShadowId == GradeShadowId )
                    && ( c.UnlinkedPoleLengthShadowId == LengthShadowId ) ));
        }

        /// <summary>
        /// Untracked results; edits to them are not picked up by SaveChanges.
        /// </summary>
        public List<ClassesPolePricing> ShadowRead(int ShadowId, int LengthShadowId, int GradeShadowId) {
 
            return query(ShadowId, LengthShadowId, GradeShadowId)
                .AsNoTracking()
                .ToList();
        }

        /// <summary>
        /// Tracked results; edits are saved by the context.
        /// </summary>
        public List<ClassesPolePricing> ShadowGet(int ShadowId, int LengthShadowId, int GradeShadowId) {

            return query(ShadowId, LengthShadowId, GradeShadowId)
                .ToList();
        }


        //  Select on ShadowId ##############

        //   route level only, with join
        public List<MapSpeciesCombo> ReadPoleSpecies(int ShadowId, int LengthShadowId, int GradeShadowId) {

            // The join can repeat a species combo once per matching pricing row, so the list may
            // hold duplicates. AsNoTracking means changes to these objects are not saved by the
            // context.
            return ((SuperAceDb)_context).MapSpeciesComboes
                .Join(((SuperAceDb)_context).ClassesPolePricings,
                    m => m.SpecSpeciesComboId,
                    c => c.SpecSpeciesComboId,
                    (m, c) => new {m, c})
                .Where(h => (h.c.ShadowId == ShadowId)
                    && (h.c.UnlinkedPoleGradeShadowId == GradeShadowId)
                    && (h.c.UnlinkedPoleLengthShadowId == LengthShadowId) )
                .Select(h => h.m)
                .AsNoTracking()
                .ToList();
        }

        public List<MapSpeciesCombo> GetPoleSpecies(int ShadowId, int LengthShadowId, int GradeShadowId) {
            // Same join as ReadPoleSpecies, but tracked and with StaticsSpecy loaded, so results
            // can be edited and saved. Duplicates are possible for the same reason.
            return ((SuperAceDb)_context).MapSpeciesComboes
                .Join(((SuperAceDb)_context).ClassesPolePricings,
                    m => m.SpecSpeciesComboId,
                    c => c.SpecSpeciesComboId,
                    (m, c) => new { m, c })
                .Where(h => (h.c.ShadowId == ShadowId)
                    && (h.c.UnlinkedPoleGradeShadowId == GradeShadowId)
                    && (h.c.UnlinkedPoleLengthShadowId == LengthShadowId))
                .Select(h => h.m)
                .Include(x => x.StaticsSpecy)     
                .ToList();
        }


        /// <summary>Gets minimum outside bark base diameters per pole length range for a species combo, using SpecSpeciesComboId, LengthShadowId and GradeShadowId.</summary>
        /// <param name="SpecSpeciesComboId">The species combo the pole pricing rows belong to.</param>
        /// <param name="LengthShadowId">This is a filter to display minimum diameters based on the <code>ClassesPoleLength</code> model. Accepts int.</param>
        /// <param name="GradeShadowId">This is a filter to show minimum diameters based on the <code>ClassesPoleGrade</code> model. Accepts int.</param>
        /// <returns>One row per pole length range:
        /// <list type="bullet">
        /// <item>
        /// <term><strong>MinBaseDob</strong></term>
        /// <description>Is the smallest outside bark diameter at the base of a pole.</description>
        /// </item>
        /// <item>
        /// <term><strong>LowerLen</strong></term>
        /// <description>Is the lower limit of the pole length range.</description>
        /// </item>
        /// <item>
        /// <term><strong>UpperLen</strong></term>
        /// <description>Is the upper limit of the pole length range.</description>
        /// </item>
        /// </list>
        /// </returns>
        public List<PnpMinBaseSpec> GetPoleMinBaseDobs(int SpecSpeciesComboId, int LengthShadowId, int GradeShadowId) {

            // Rows are grouped by the length range's Lower and Upper values, not by length id, so
            // two length rows with the same bounds merge into one result row. The Dib and top
            // columns are selected as NULL so the row shape matches PnpMinBaseSpec; only
            // MinBaseDob and the bounds carry data.
            string sqlMinMaxBaseDob = @"
SELECT 
      lth.[Lower] AS LowerLen, lth.[Upper] AS UpperLen
	  , NULL AS MinBaseDib, MIN(dia.MinDob) AS MinBaseDob
      , NULL AS MinTopDib, NULL AS MinTopDob
FROM SpecPoleDia dia
INNER JOIN ClassesPolePricing cpp ON cpp.Id = dia.ClassesPolePricingId
INNER JOIN ClassesPoleLength lth ON lth.Id = dia.ClassesPoleLengthId
WHERE 
	(cpp.UnlinkedPoleLengthShadowId = @LengthShadowId)
AND (cpp.UnlinkedPoleGradeShadowId = @GradeShadowId)
AND (cpp.SpecSpeciesComboId = @SpecSpeciesComboId)
GROUP BY lth.[Lower], lth.[Upper];
";

            // Parameter names must match the @ names in the SQL text exactly.
            SqlParameter paramLengthShadowId = new SqlParameter("@LengthShadowId", LengthShadowId);
            SqlParameter paramGradeShadowId = new SqlParameter("@GradeShadowId", GradeShadowId);
            SqlParameter paramSpecSpeciesComboCode = new SqlParameter("@SpecSpeciesComboId", SpecSpeciesComboId);


            // The SqlParameters are passed through the Std connector's ConvertParameters before
            // execution, so the same named parameters must appear in the SQL text above.
            var sqlParams = ConnectorFactory._connectors.GetConnector(WhichDb.SuperAce22).ConvertParameters
            (
                paramLengthShadowId,
                paramGradeShadowId,
                paramSpecSpeciesComboCode
            );


            // A combo with no matching diameter rows yields an empty list.
            List<PnpMinBaseSpec> result = _one8.ExecuteSqlQueryNonTransactional<PnpMinBaseSpec>
            (
                sqlMinMaxBaseDob,
                        sqlParams
            ) .ToList();

            return result;

        }




        /// <summary>Gets minimum top diameters for pole species using SpecSpeciesComboId, LengthShadowId and GradeShadowId.</summary>
        /// <param name="SpecSpeciesComboId">The species combo the pole pricing rows belong to.</param>
        /// <param name="LengthShadowId">This is a filter to display minimum diameters based on the <code>ClassesPoleLength</code> model. Accepts int.</param>
        /// <param name="GradeShadowId">This is a filter to show minimum diameters based on the <code>ClassesPoleGrade</code> model. Accepts int.</param>
        /// <returns>
        /// <list type="bullet">
        /// <item>
        /// <term><strong>MinTopDib</strong></term>
        /// <description>Is the smallest positive inside bark top diameter, or 999 when there is none.</description>
        /// </item>
        /// <item>
        /// <term><strong>MinTopDob</strong></term>
        /// <description>Is the smallest positive outside bark top diameter, or 999 when there is none.</description>
        /// </item>
        /// </list>
        /// </returns>
        public PnPMinTopSpecs GetPoleMinTopDiameters(int SpecSpeciesComboId, int LengthShadowId, int GradeShadowId) {

            // The inner query turns each zero or negative diameter into 999 separately per column,
            // so a row with a zero Dib still contributes its Dob and the reverse. With rows (Dib
            // 0, Dob 7) and (Dib 6, Dob 0), the result is MinTopDib 6 and MinTopDob 7. When a
            // column has no positive value at all the answer is 999; when no rows match, both MINs
            // are NULL, not 999.
            string sqlMinTopDob = @"
SELECT MIN (SafeMinTopDib) AS MinTopDib, MIN (SafeMinTopDob) AS MinTopDob
FROM (
    -- use sub-query to tolerate zeros in one AND not the other
	SELECT 
		  CASE WHEN t.MinTopDib > 0 THEN t.MinTopDib ELSE 999 END AS SafeMinTopDib
		, CASE WHEN t.MinTopDob > 0 THEN t.MinTopDob ELSE 999 END AS SafeMinTopDob
	FROM SpecPoleTop t
	INNER JOIN ClassesPolePricing cpp ON cpp.Id = t.ClassesPolePricingId
	WHERE 
        (cpp.UnlinkedPoleLengthShadowId = @LengthShadowId)
        AND (cpp.UnlinkedPoleGradeShadowId = @GradeShadowId)
        AND (cpp.SpecSpeciesComboId = @SpecSpeciesComboId)
) AS specs;
";
            // Parameter names must match the @ names in the SQL text exactly.
            SqlParameter paramLengthShadowId = new SqlParameter("@LengthShadowId", LengthShadowId);
            SqlParameter paramGradeShadowId = new SqlParameter("@GradeShadowId", GradeShadowId);
            SqlParameter paramSpecSpeciesComboCode = new SqlParameter("@SpecSpeciesComboId", SpecSpeciesComboId);


            var sqlParams = ConnectorFactory._connectors.GetConnector(WhichDb.SuperAce22).ConvertParameters
            (
                paramLengthShadowId,
                paramGradeShadowId,
                paramSpecSpeciesComboCode
            );


            // The aggregate query always returns exactly one row, so a single-object result fits
            // here.
            PnPMinTopSpecs result = _one8.ExecuteSqlQueryScalarNonTransactional<PnPMinTopSpecs>
            (
                sqlMinTopDob,
                        sqlParams
            );

            return result;

        }
    }

    /// <summary>
    /// Repository for pole top specs, read by the shadow, length and grade ids of their pricing
    /// row.
    /// </summary>
    public class PoleTopRepo : Repository<SpecPoleTop> {

        public PoleTopRepo(One8Handler one8) : base(one8) { }

        //
        //  Select on ShadowId > =====================
        //
        //  ShadowRead  vs.  shadowGet
        //    set AsNoTracking  vs. not
        //
        private IQueryable<SpecPoleTop> query(int ShadowId, int LengthShadowId, int GradeShadowId) {
            // Tops are selected through their pricing row, so the shadow, length and grade filters
            // apply to the parent ClassesPolePricing.
            return ((SuperAceDb)_context).SpecPoleTops
                .Join(((SuperAceDb)_context).ClassesPolePricings,
                    p => p.ClassesPolePricingId,
                    c => c.Id,
                    (p, c) => new { p, c })
                .Where(h => ((h.c.ShadowId == ShadowId)
                    && (h.c.UnlinkedPoleGradeShadowId == GradeShadowId)
                    && (h.c.UnlinkedPoleLengthShadowId == LengthShadowId)))
                .Select(h => h.p);
        }

        /// <summary>
        /// Untracked results; edits to them are not picked up by SaveChanges.
        /// </summary>
        public List<SpecPoleTop> ShadowRead(int ShadowId, int LengthShadowId, int GradeShadowId) {

            return query(ShadowId, LengthShadowId, GradeShadowId)
                .AsNoTracking()
                .ToList();
        }

        /// <summary>
        /// Tracked results; edits are saved by the context.
        /// </summary>
        public List<SpecPoleTop> ShadowGet(int ShadowId, int LengthShadowId, int GradeShadowId) {

            return query(ShadowId, LengthShadowId, GradeShadowId)
                .ToList();
        }
    }

    /// <summary>
    /// Repository for pole diameter specs, read by the shadow, length and grade ids of their
    /// pricing row.
    /// </summary>
    public class PoleDiaRepo : Repository<SpecPoleDia> {

        public PoleDiaRepo(One8Handler one8) : base(one8) { }

        //
        //  Select on ShadowId > =====================
        //
        //  ShadowRead  vs.  shadowGet
        //    set AsNoTracking  vs. not
        //
        private IQueryable<SpecPoleDia> query(int ShadowId, int LengthShadowId, int GradeShadowId) {
            // Diameter rows are selected through their pricing row, so the shadow, length and
            // grade filters apply to the parent ClassesPolePricing.
            return ((SuperAceDb)_context).SpecPoleDias
                .Join(((SuperAceDb)_context).ClassesPolePricings,
                    p => p.ClassesPolePricingId,
                    c => c.Id,
                    (p, c) => new { p, c })
                .Where(h => ((h.c.ShadowId == ShadowId)
                    && (h.c.UnlinkedPoleGradeShadowId == GradeShadowId)
                    && (h.c.UnlinkedPoleLengthShadowId == LengthShadowId)))
                .Select(h => h.p);
        }

        /// <summary>
        /// Untracked results; edits to them are not picked up by SaveChanges.
        /// </summary>
        public List<SpecPoleDia> ShadowRead(int ShadowId, int LengthShadowId, int GradeShadowId) {

            return query(ShadowId, LengthShadowId, GradeShadowId)
                .AsNoTracking()
                .ToList();
        }

        /// <summary>
        /// Tracked results; edits are saved by the context.
        /// </summary>
        public List<SpecPoleDia> ShadowGet(int ShadowId, int LengthShadowId, int GradeShadowId) {

            return query(ShadowId, LengthShadowId, GradeShadowId)
                .ToList();
        }

    }

}    // end of  namespace ObneBex
