/*
 * Classifies a log segment as a pole and prices it from pole tables read once per project or
 * stand. init must run first. It loads grades, length classes sorted by lower bound, pricing rows,
 * diameter and top minimums, unit prices, prices and all species combo maps, and every other
 * member reads these lists. GetPoleSpecs picks a length class and the first rule whose minimums
 * the segment meets. ComputePoleValue turns that rule id into a price and revenue, and the
 * Retrieve methods map ids back to grade details and lower lengths.
 */
using Common;
using Db_Two2;
using ObneBex;
using System.Collections.Generic;
using System.Linq;

namespace BllComputeHelpers
{
    /// <summary>
    /// Classifies a log segment as a pole by length class, the diameters 6 above the butt and the
    /// top diameters, and prices it; the pole counterpart of HelperPilingPricing. A rule id is the
    /// id of the SpecPoleDia row, which carries the pricing row, grade and length.
    /// </summary>
    public class HelperPolePricing
    {
        private UnitType _unit;
        private List<MapSpeciesCombo> _allSpeciesMaps;
        private List<ClassesPoleGrade> _polegrades;
        private List<ClassesPoleLength> _polelengths;
        private short? _poleminlen;
        private short? _polemaxlen;
        private List<ClassesPolePricing> _polespecs;
        private List<SpecPoleDia> _poledias;
        private List<SpecPoleTop> _poletops;
        private List<SpecPoleUnitPrice> _poleunitprices;
        private List<SpecPolePrice> _poleprices;

        public HelperPolePricing(UnitType unit)
        {
            _unit = unit;
        }

        public void init(One8Handler db, ShadowSetForData pr_set, ShadowSetForData st_set)
        {
            // The stand set's shadow id wins over the project set's, as for pilings.
            int grades_id = st_set?.ClassesPoleGradeShadowId ?? pr_set.ClassesPoleGradeShadowId ?? 0;
            int lengths_id = st_set?.ClassesPoleLengthShadowId ?? pr_set.ClassesPoleLengthShadowId ?? 0;
            int pricing_id = st_set?.ClassesPolePricingShadowId ?? pr_set.ClassesPolePricingShadowId ?? 0;

            _polegrades = db.PoleGrades.ShadowRead(grades_id)?.ToList();
            // Sorting by Lower lets the next two lines take the table's span from its ends, and
            // lets getPoleLength return the last class as the longest one.
            _polelengths = db.PoleLengths.ShadowRead(lengths_id)?.OrderBy(x => x.Lower)?.ToList();
            _poleminlen = _polelengths?.FirstOrDefault()?.Lower;
            _polemaxlen = _polelengths?.LastOrDefault()?.Upper;
            _polespecs = db.PolePriceSpecs.ShadowRead(pricing_id, lengths_id, grades_id);
            _poledias = db.PoleDiams.ShadowRead(pricing_id, lengths_id, grades_id);
            _poletops = db.PoleTops.ShadowRead(pricing_id, lengths_id, grades_id);
            _poleunitprices = db.PoleUnitPrices.ShadowRead(pricing_id, lengths_id, grades_id, _unit);
            _poleprices = db.PolePrices.ShadowRead(pricing_id, lengths_id, grades_id, _unit);
            _allSpeciesMaps = db.SpeciesComboMaps.ReadAll().ToList();
        }

        // Pricing rows whose species combo holds the species, with their diameter and top rows.
        private IEnumerable<(ClassesPolePricing p, SpecPoleDia d, SpecPoleTop t)> rules(int StaticSpeciesId)
        {
            // The query is deferred, so it re-runs on each call. It yields rules in pricing-row
            // order, then species-map order, then diameter-row order. Each diameter row pairs with
            // the top rows of its own pricing row and grade, and a species found in no combo gets
            // no rules.
            return from p in _polespecs
                   join s in _allSpeciesMaps on p.SpecSpeciesComboId equals s.SpecSpeciesComboId
                   where s.StaticsSpeciesId == StaticSpeciesId
                   join d in _poledias on p.Id equals d.ClassesPolePricingId
                   join t in _poletops on new { a = p.Id, g = d.ClassesPoleGradeId } equals new { a = t.ClassesPolePricingId, g = t.ClassesPoleGradeId }
                   select (p, d, t);
        }

        public DTOs.PnpMinBaseSpec GetPoleBoundaries(int StaticSpeciesId, short seglen)
        {
            // Least diameters over the grades of the length class holding the length (both bounds
            // inclusive, as for pilings).
            var inlen = (from r in rules(StaticSpeciesId)
                         join l in _polelengths on r.d.ClassesPoleLengthId equals l.Id
                         where l.Lower <= seglen && l.Upper >= seglen
                         select new { r, l }).ToList();
            // A length in no class, or a species with no rules, gives no boundaries. Otherwise the
            // length bounds come from the first match, and each minimum is the least over all
            // grades: minimum base dibs of 9 and 11 give 9.
            if (inlen.Count == 0) return null;
            return new DTOs.PnpMinBaseSpec
            {
                LowerLen = inlen[0].l.Lower, UpperLen = inlen[0].l.Upper,
                MinBaseDib = inlen.Min(x => x.r.d.MinDib), MinBaseDob = inlen.Min(x => x.r.d.MinDob),
                MinTopDib = inlen.Min(x => x.r.t.MinTopDib), MinTopDob = inlen.Min(x => x.r.t.MinTopDob)
            };
        }

        /// <summary>
        /// Classes here include the lower bound and exclude the upper. With classes 30–35 and
        /// 35–40, a length of 35 falls in the second. Below 30 logs a warning and gives null. At 40
        /// or more a too-long warning is logged but the last class is still returned. A length in a
        /// gap between classes gives null with no warning.
        /// </summary>
        private ClassesPoleLength getPoleLength(float length, IComputeTree tree, int segnum)
        {
            float rnd_length = ComputeCore.Round(length, 100);
            if (rnd_length < _poleminlen) {
                tree.logWarning($"Seg {segnum} rejected. Length {rnd_length} too short",
                    ErrorCategory.PolesAndPilingsValidation, TreeErrorId.PRICING_LENGTH_SHORT); return null; }
            if (rnd_length >= _polemaxlen) {
                tree.logWarning($"Seg {segnum} rejected. Length {rnd_length} too long",
                    ErrorCategory.PolesAndPilingsValidation, TreeErrorId.PRICING_LENGTH_LONG); return _polelengths.Last(); }
            return _polelengths.FirstOrDefault(x => x.Lower <= rnd_length && x.Upper > rnd_length);
        }

        public (bool, float, float, float, int, int)  //valid, dibf6, dobf6, topdob, length class, rule
            GetPoleSpecs(IComputeSegment seg)
        {
            IComputeTree tree = seg.Tree;
            int StaticSpeciesId = tree.Species.StaticsSpeciesId ?? 0;
            byte segnum = seg._SG.SegmentNumber ?? 0;
            (float dibf6, float dobf6, float topdib, float topdob) = HelperPnpCommon.GetDiameters(true, seg);

            var lth = getPoleLength(seg._SG.Length ?? 0f, tree, segnum);
            // Invalid results still carry the diameters so callers can report them; length class
            // and rule are 0 when no class was found.
            if (lth == null) return (false, dibf6, dobf6, topdob, 0, 0);
            float b_dib = ComputeCore.Round(dibf6, 100), b_dob = ComputeCore.Round(dobf6, 100);
            float t_dib = ComputeCore.Round(topdib, 100), t_dob = ComputeCore.Round(topdob, 100);
            // The first rule whose four minimums are all met wins, as for pilings.
            var rule = rules(StaticSpeciesId).FirstOrDefault(x => x.d.ClassesPoleLengthId == lth.Id &&
                x.d.MinDib <= b_dib && x.d.MinDob <= b_dob && x.t.MinTopDib <= t_dib && x.t.MinTopDob <= t_dob);
            // FirstOrDefault on a value tuple gives the default tuple, so a null diameter row is
            // how "no rule met" shows.
            if (rule.d == null)
            {
                tree.logWarning($"Pole reject. Seg {segnum}. Nonconformant diams [{dibf6:#.00}, {dobf6:#.00} @6' & {topdib:#.00}, {topdob:#.00} @ Top] ",
                    ErrorCategory.PolesAndPilingsValidation, TreeErrorId.PNP_DIAMETERS);
                return (false, dibf6, dobf6, topdob, lth.Id, 0);
            }
            return (true, dibf6, dobf6, topdob, lth.Id, rule.d.Id);
        }

        public (string, int?)?  //grade name, sort order
            RetrieveGradeDetails(int rule_id)
        {
            // An unknown rule id gives null; the grade is the one named on the diameter row.
            var pspec = _poledias.FirstOrDefault(x => x.Id == rule_id);
            if (pspec == null) return null;
            var grade = _polegrades.FirstOrDefault(x => x.Id == pspec.ClassesPoleGradeId);
            return (grade.ClassName, grade.SortOrder);
        }

        public int? RetrieveLowerLength(int id)
        {
            return _polelengths.FirstOrDefault(x => x.Id == id)?.Lower;
        }

        public double? ComputePoleValue(DTOs.IBaseVolumes vols, DTOs.CoreCounts cts, int rule_id, UnitType unit)
        {
            var dia = _poledias.FirstOrDefault(x => x.Id == rule_id);
            if (dia == null) return null;
            // These are the unit-price ids of the rule's pricing row. A price counts only if it
            // belongs to one of them and matches the diameter row's grade and length class; the
            // first such row wins.
            var units = _poleunitprices.Where(x => x.ClassesPolePricingId == dia.ClassesPolePricingId).Select(x => (int?)x.Id).ToList();
            var res = _poleprices.FirstOrDefault(x => units.Contains(x.SpecPoleUnitPriceId)
                && x.ClassesPoleGradeId == dia.ClassesPoleGradeId && x.ClassesPoleLengthId == dia.ClassesPoleLengthId)?.Price;
            // A missing, zero or negative price gives no value rather than zero revenue.
            if ((res ?? 0) <= 0) return null;
            return DTOs.CoreFinances.ComputeRevenue(unit, vols, cts, res.Value);
        }

        public (int?, int?, double?, double?)? ComputePoleValue(IComputeSegment seg)
        {
            (bool valid, float dibf6, float dobf6, float topdob, int lth_id, int rule_id) = GetPoleSpecs(seg);
            if (!valid) return null;
            // Counts for the revenue computation: the segment length and the tree's nTrees metric,
            // each 0 when absent.
            DTOs.CoreCounts counts = new DTOs.CoreCounts {
                Length = seg._SG.Length ?? 0f,
                nLogs = seg.Tree.Results?.Metrics?.nTrees ?? 0f
            };
            // Both values price the same rule in the tree's pole units. The first uses the
            // segment's Nett volumes, the second its TotalNett volumes. Either may be null when no
            // positive price exists.
            var res_value_net = ComputePoleValue(seg._SG.Volumes.Nett, counts, rule_id, seg.Tree.PolesUnits);
            var res_value_gross = ComputePoleValue(seg._SG.Volumes.TotalNett, counts, rule_id, seg.Tree.PolesUnits);
            return (lth_id, rule_id, res_value_net, res_value_gross);
        }
    }
}
