/*
 * Holds one stand-run row: the text columns in the order FVSTAND_Parser reads them, a parsed run
 * timestamp, and the caller's row number as Id.
 */
using System;

namespace Db_CsvLandadexIn
{
    class FVSTAND
    {
        public int Id { get; set; }
        public string CaseID { get; set; }
        public string StandCN { get; set; }
        public string StandID { get; set; }
        public string MgmtID { get; set; }
        public string RunTitle { get; set; }
        public string KeywordFile { get; set; }
        public string SamplingWt { get; set; }
        public string Variant { get; set; }
        public string Version { get; set; }
        public string RV { get; set; }
        public string Groups { get; set; }
        public DateTime RunDateTime { get; set; }
    }
}
