/*
 * Like TCPYTRST but with Type added on both sides: each row pairs an Orig Township, Range,
 * Section, Tract and Type with the matching Dest fields.
 */
namespace Db_Oh8
{
    public class TCPYTRSTT
    {
        public string OrigTownship { get; set; }
        public string OrigRange { get; set; }
        public string OrigSection { get; set; }
        public string OrigTract { get; set; }
        public string OrigType { get; set; }
        public string DestTownship { get; set; }
        public string DestRange { get; set; }
        public string DestSection { get; set; }
        public string DestTract { get; set; }
        public string DestType { get; set; }
        public int Id { get; set; }
    }
}
