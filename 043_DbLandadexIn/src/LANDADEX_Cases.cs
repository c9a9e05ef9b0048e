/*
 * Holds one LANDADEX run case row. Its CaseID also appears on summary and tree-list rows, but
 * unlike those rows it derives from no base type and has no integer Id.
 */
namespace Db_LandadexIn
{
    public class LANDADEX_Cases
    {
        public string CaseID { get; set; }
        public string Stand_CN { get; set; }
        public string StandID { get; set; }
        public string MgmtID { get; set; }
        public string RunTitle { get; set; }
        public string KeywordFile { get; set; }
        public double? SamplingWt { get; set; }
        public string Variant { get; set; }
        public string Version { get; set; }
        public string RV { get; set; }
        public string Groups { get; set; }
        public string RunDateTime { get; set; }
    }
}
