/*
 * Holds one per-year summary row of a LANDADEX case. The row is tied to its run by CaseID and
 * StandID, and the class derives from Ided with an integer Id as its last member.
 */
using Common;
using System;
using System.Data.Entity;

namespace Db_LandadexIn
{
    public class LANDADEX_Summary2 : Ided
    {
        public string CaseID { get; set; }
        public string StandID { get; set; }
        /// <summary>
        /// Every numeric column except Id is nullable, so a missing database value arrives as null
        /// rather than zero, and arithmetic on these needs a HasValue check.
        /// </summary>
        public int? Year { get; set; }
        public int? RmvCode { get; set; }
        public int? Age { get; set; }
        public double? Tpa { get; set; }
        public double? TPrdTpa { get; set; }
        public double? BA { get; set; }
        public int? SDI { get; set; }
        public int? CCF { get; set; }
        public int? TopHt { get; set; }
        public double? QMD { get; set; }
        public double? TCuFt { get; set; }
        public double? TPrdTCuFt { get; set; }
        public double? MCuFt { get; set; }
        public double? TPrdMCuFt { get; set; }
        public double? BdFt { get; set; }
        public double? TPrdBdFt { get; set; }
        public double? RTpa { get; set; }
        public double? RTCuFt { get; set; }
        public double? RMCuFt { get; set; }
        public double? RBdFt { get; set; }
        public int? PrdLen { get; set; }
        public Double? Acc { get; set; }
        public Double? Mort { get; set; }
        public Double? MAI { get; set; }
        public int? ForTyp { get; set; }
        public int? SizeCls { get; set; }
        public int? StkCls { get; set; }
        /// <summary>
        /// Id is the only non-nullable member, and it is zero on a new instance until set.
        /// </summary>
        public int Id { get; set; }
    }
}
