/*
 * Grades log segments as pilings and prices them from piling tables loaded once per computation.
 * init reads grade, length, pricing-spec, dimension and price rows for the chosen shadow-set ids,
 * plus species maps and per-species-combo diameter boundaries. init must run before any other
 * call, because every lookup reads those fields. GetPilingSpecs takes a segment through length
 * classification and then through the diameter rules for its species and length class.
 * ComputePilingValue turns the matched rule into net and gross revenue, and RetrieveGradeDetails
 * and RetrieveLowerLength turn the returned ids back into grade names, sort orders and length
 * bounds.
 */
using Common;
using Db_Two2;
using ObneBex;
using System.Collections.Generic;
using System.Linq;
using static DTOs.CoreFinances;

namespace BllComputeHelpers
{
    public class HelperPilingPricing
    {
        private UnitType _unit;
        /// <summary>
        /// Every species-to-combo mapping, used by getPilingRule to link a tree's static species id
        /// to pricing specs.
        /// </summary>
        private List<MapSpeciesCombo> _allSpeciesMaps;

        /// <summary>
        /// Only the mappings that appear in the loaded pricing specs; their distinct combo ids key
        /// _boundaries, and GetPilingBoundaries resolves species through this list.
        /// </summary>
        private List<MapSpeciesCombo> _pilingSpeciesMaps;

        private List<ClassesPilingGrade> _pilinggrades;
        private List<ClassesPilingLength> _pilinglengths;
        private short? _pilingminlen;
        private short? _pilingmaxlen;
        private List<ClassesPilingPricing> _pilingspecs;
        private List<SpecPilingDim> _pilingdims;

        private List<SpecPilingPrice> _pilingprices; 
        /// <summary>
        /// Minimum and maximum diameter rows per species combo id, each with a LowerLen to UpperLen
        /// range; rebuilt on every init.
        /// </summary>
        private Dictionary<int, List<DTOs.PnpMinBaseSpec>> _boundaries = new System.Collections.Generic.Dictionary<int, System.Collections.Generic.List<DTOs.PnpMinBaseSpec>>();

        public HelperPilingPricing(UnitType unit)
        {
            _unit = unit;
        }

        public void init(One8Handler db, ShadowSetForData pr_set, ShadowSetForData st_set)
        {
            // Each table id comes from st_set when it has one, otherwise from pr_set, and falls
            // back to 0.
            int grades_id = st_set?.ClassesPilingGradeShadowId ?? pr_set.ClassesPilingGradeShadowId ?? 0;
            int lengths_id = st_set?.ClassesPilingLengthShadowId ?? pr_set.ClassesPilingLengthShadowId ?? 0;
            int pricing_id = st_set?.ClassesPilingPricingShadowId ?? pr_set.ClassesPilingPricingShadowId ?? 0;

            _pilinggrades = db.PilingGrades.ShadowRead(grades_id)?.ToList();
            _pilinglengths = db.PilingLengths.ShadowRead(lengths_id)?.OrderBy(x => x.Lower)?.ToList();
            // Lengths are sorted by Lower, so the first entry holds the overall minimum and the
            // last the overall maximum. No lengths at all, a null or an empty list, leave both
            // null: no length table, nothing rejected.
            _pilingminlen = _pilinglengths?.FirstOrDefault()?.Lower;
            _pilingmaxlen = _pilinglengths?.LastOrDefault()?.Upper;
            _pilingspecs = db.PilingPriceSpecs.ShadowRead(pricing_id, lengths_id, grades_id);
            _pilingdims = db.PilingDims.ShadowRead(pricing_id, lengths_id, grades_id);
            // Prices are read for the unit given to the constructor.
            _pilingprices = db.PilingPrices.ShadowRead(pricing_id, lengths_id, grades_id, _unit);

            _allSpeciesMaps = db.SpeciesComboMaps.ReadAll().ToList();
            _pilingSpeciesMaps = db.PilingPriceSpecs.ReadPilingSpecies(pricing_id, lengths_id, grades_id);

            // Clearing first lets init run again on the same instance; Distinct keeps Add from
            // meeting a duplicate key.
            _boundaries.Clear();
            foreach (int i in _pilingSpeciesMaps.Select(x=>x.SpecSpeciesComboId).Distinct().ToList())

            {
                var lb = db.PilingPriceSpecs.GetPilingMinMaxDiameters(i, lengths_id,grades_id);
                _boundaries.Add(i, lb);
            }
        }

        public DTOs.PnpMinBaseSpec GetPilingBoundaries(int StaticSpeciesId, short seglen)
        {
            // The first piling mapping for the species gives the combo id; if any step from
            // mapping to boundary list finds nothing, the result is null.
            var spcombo = _pilingSpeciesMaps?.FirstOrDefault(x=>x.StaticsSpeciesId == StaticSpeciesId)?.SpecSpeciesComboId;

            if (!spcombo.HasValue) return null;
            if (!(_boundaries?.ContainsKey(spcombo.Value) ?? false)) return null;
            var blist = _boundaries[spcombo.Value];
            if (blist == null) return null;
            // Both length bounds are inclusive: with a row covering 20 to 40, a seglen of 40
            // matches it.
            return blist.FirstOrDefault(x => x.LowerLen <= seglen && x.UpperLen >= seglen);

        }

        private ClassesPilingLength getPilingLength(float length, IComputeTree tree, int segnum)
        {
            // Both checks use the length after ComputeCore.Round with 100; with a null bound the
            // lifted comparison is false, so that check passes.
            float rnd_length = ComputeCore.Round(length, 100);
            if (rnd_length < _pilingminlen) {
                tree.logWarning(
                    $"Seg {segnum} rejected. Length {rnd_length} too short",
                    ErrorCategory.PolesAndPilingsValidation, TreeErrorId.PRICING_LENGTH_SHORT); return null; }
            // At or above the maximum a warning is logged, but the last, highest class is returned
            // instead of null, so GetPilingSpecs still goes on to the diameter rules.
            if (rnd_length >= _pilingmaxlen) { 
                tree.logWarning(
                    $"Seg {segnum} rejected. Length {rnd_length} too long",
                    ErrorCategory.PolesAndPilingsValidation, TreeErrorId.PRICING_LENGTH_LONG); return _pilinglengths.Last(); }
            // Classes are half-open, Lower inclusive and Upper exclusive: with classes 30 to 40
            // and 40 to 50, a length of 40 lands in the second. A length falling in a gap gives
            // null with no warning.
            return _pilinglengths.FirstOrDefault(x => x.Lower <= rnd_length && x.Upper > rnd_length);
        }

        private SpecPilingDim getPilingRule(
            float dxdib, float dxdob, float topdib, float topdob, int StaticSpeciesId,
            int lthClassId, IComputeTree tree, int segnum)
        {
            float rnd_dxdib = ComputeCore.Round(dxdib, 100);
            float rnd_dxdob = ComputeCore.Round(dxdob, 100);
            float rnd_topdib = ComputeCore.Round(topdib, 100);
            float rnd_topdob = ComputeCore.Round(topdob, 100);
            // Specs join their dimension rows by pricing id and all species maps by combo id. The
            // first joined row for this species and length class whose four minimum diameters are
            // all at or below the rounded measurements wins, so when several grades qualify, the
            // order of the loaded specs and dims decides.
            var match = (from p in _pilingspecs
                       join d in _pilingdims
                       on p.Id equals d.ClassesPilingPricingId
                       join s in _allSpeciesMaps
                       on p.SpecSpeciesComboId equals s.SpecSpeciesComboId
                       select new { p, d, s })?.FirstOrDefault(x => x.s.StaticsSpeciesId == StaticSpeciesId &&
                               x.d.ClassesPilingLengthId == lthClassId &&
                               x.d.MinH3Dib <= rnd_dxdib && x.d.MinH3Dob <= rnd_dxdob &&
                               x.d.MinTopDib <= rnd_topdib && x.d.MinTopDob <= rnd_topdob);

            if (match == null)
            {
                // The message shows the unrounded diameters to two decimals.
                string s = $"Piling reject. Seg {segnum}. " +
                    $"Nonconformant diams [{dxdib:#.00}, {dxdob:#.00} @3' & {topdib:#.00}, {topdob:#.00} @ Top] ";
                    tree.logWarning(s, ErrorCategory.PolesAndPilingsValidation, TreeErrorId.PNP_DIAMETERS); return null; }
            return match.d;
        }

        /// <summary>
        /// The length class is checked first and its id narrows the diameter rules. Diameters come
        /// back even when invalid so callers can report them; a 0 id means that stage found
        /// nothing.
        /// </summary>
        public (bool, float, float, float, int, int)  //valid, dibf3, dobf3, topdob, length class, rule
            GetPilingSpecs(IComputeSegment seg)
        {
            IComputeTree tree = seg.Tree;
            int StaticSpeciesId = tree.Species.StaticsSpeciesId ?? 0;
            byte segnum = seg._SG.SegmentNumber ?? 0;
            float length = seg._SG.Length ?? 0f;
           (float dibf3, float dobf3, float topdib, float topdob) = HelperPnpCommon.GetDiameters(false, seg);

            var lth = getPilingLength(length, tree, segnum);
            if (lth == null) return (false, dibf3, dobf3, topdob, 0, 0);
            var rule = getPilingRule(dibf3, dobf3, topdib, topdob, StaticSpeciesId,
                lth.Id, tree, segnum);
            if (rule == null) return (false, dibf3, dobf3, topdob, lth.Id, 0);
 
            return (true, dibf3, dobf3, topdob, lth.Id, rule.Id);
        }

        public (string, int?)?  //grade name, sort order
            RetrieveGradeDetails(int rule_id)
        {
            // rule_id is a SpecPilingDim id as returned by GetPilingSpecs; its grade id leads to
            // the grade row.
            var pspec = _pilingdims.FirstOrDefault(x=>x.Id == rule_id);
            if (pspec == null) return null;
            var grade = _pilinggrades.FirstOrDefault(x => x.Id == pspec.ClassesPilingGradeId);
            return (grade.ClassName, grade.SortOrder);
        }

        public int? RetrieveLowerLength(int id)
        {
            // Gives the lower bound of the length class, or null when no class has that id.
            short? res = _pilinglengths.FirstOrDefault(x => x.Id == id)?.Lower;
            if (!res.HasValue) return null;
            return res.Value;
        }

        public double? ComputePilingValue(DTOs.IBaseVolumes vols, DTOs.CoreCounts cts, int rule_id, UnitType unit)
        {
            var res = _pilingprices.FirstOrDefault(x => x.SpecPilingDimId == rule_id)?.Price;
            // A missing, zero or negative price gives null rather than zero revenue.
            if ((res??0) <= 0) return null;
            return DTOs.CoreFinances.ComputeRevenue(unit, vols, cts, res.Value);
        }


        public (int?, int?, double?, double?)? ComputePilingValue(IComputeSegment seg)
        {
            (bool valid, float dibf3, float dobf3, float topdob, int lth_id,int rule_id) =
                GetPilingSpecs(seg);
            if (!valid) return null;
            // nLogs takes the tree's nTrees metric, or 0 when results or metrics are absent.
            DTOs.CoreCounts counts = new DTOs.CoreCounts {
                Length = seg._SG.Length??0f,
                nLogs = seg.Tree.Results?.Metrics?.nTrees ?? 0f
            };

            // Net value uses Nett volumes and gross value uses TotalNett, both at the same rule
            // price and in the tree's PolesUnits.
            var res_value_net = ComputePilingValue(
                seg._SG.Volumes.Nett, counts,rule_id, seg.Tree.PolesUnits);
            var res_value_gross = ComputePilingValue(
                seg._SG.Volumes.TotalNett, counts, rule_id, seg.Tree.PolesUnits);

            return (lth_id, rule_id, res_value_net, res_value_gross);
        }
    }
}
