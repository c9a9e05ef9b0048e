/*
 * Holds one tree record of a LANDADEX case for a given year, matched to its run and stand by
 * CaseID, StandID and Year like the summary rows. The class derives from Ided through its integer
 * Id.
 */
using Common;
using System.Data.Entity;

namespace Db_LandadexIn
{
    public class LANDADEX_TreeList : Ided
    {
        public string CaseID { get; set; }
        public string StandID { get; set; }
        public int? Year { get; set; }
        public int? PrdLen { get; set; }
        /// <summary>
        /// TreeId is a string while TreeIndex and PtIndex are nullable integers, so a tree can
        /// carry both an identifier and separate position indexes.
        /// </summary>
        public string TreeId { get; set; }
        public int? TreeIndex { get; set; }
        /// <summary>
        /// The same species is stored under three coding schemes as independent strings, and
        /// nothing here keeps them consistent.
        /// </summary>
        public string SpeciesLANDADEX { get; set; }
        public string SpeciesPLANTS { get; set; }
        public string SpeciesFIA { get; set; }
        public int? TreeVal { get; set; }
        public int? SSCD { get; set; }
        public int? PtIndex { get; set; }
        /// <summary>
        /// The per-tree measures below are nullable, so an absent value is null rather than zero,
        /// and sums across trees must handle nulls.
        /// </summary>
        public double? TPA { get; set; }
        public double? MortPA { get; set; }
        public double? DBH { get; set; }
        public double? DG { get; set; }
        public double? Ht { get; set; }
        public double? HtG { get; set; }
        public int? PctCr { get; set; }
        public double? CrWidth { get; set; }
        public int? MistCD { get; set; }
        public double? BAPctile { get; set; }
        public double? PtBAL { get; set; }
        public double? TCuFt { get; set; }
        public double? MCuFt { get; set; }
        public double? BdFt { get; set; }
        public int? MDefect { get; set; }
        public int? BDefect { get; set; }
        public int? TruncHt { get; set; }
        public double? EstHt { get; set; }
        public int? ActPt { get; set; }
        public double? Ht2TDCF { get; set; }
        public double? Ht2TDBF { get; set; }
        public double? TreeAge { get; set; }
        public int Id { get; set; }
    }
}
