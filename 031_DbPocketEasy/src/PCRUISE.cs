/*
 * Holds one tree record built by PCruiseParser from a "C" row: location and plot keys, tree
 * measurements kept as raw text apart from Dbh, twelve decoded log segments, and the tract name of
 * the master row before it.
 */
using Common;
using DbDrivers;
using System;
using static Common.ConvertExtensions;

namespace Db_PocketEasy
{
    public class PCRUISE
    {
        public string Project { get; set; }
        public string Township { get; set; }
        public string Range { get; set; }
        public string Section { get; set; }
        public string Type { get; set; }
        public string PlotNo { get; set; }
        public string TreeNo { get; set; }
        public string Baf { get; set; }
        public string AgeCode { get; set; }
        public string Species { get; set; }
        public string Status { get; set; }
        public string RecordType { get; set; }
        public string TreeCount { get; set; }
        /// <summary>
        /// Dbh is the only numeric field and is null when its cell is null.
        /// </summary>
        public float? Dbh { get; set; }
        public string FormPoint { get; set; }
        public string FormFactor { get; set; }
        public string TDF { get; set; }
        public string BoleLength { get; set; }
        public string TotalHeight { get; set; }
        public string T1 { get; set; }
        public string T2 { get; set; }
        public string T3 { get; set; }
        public string T4 { get; set; }
        public string T5 { get; set; }
        /// <summary>
        /// PCruiseParser fills exactly twelve entries here, in the order of row[25] to row[36].
        /// </summary>
        public PSEGMENT[] Segments { get; set; }
        public string Tractname { get; set; }
        public int Id { get; set; }
    }
}
