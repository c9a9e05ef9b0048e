/*
 * Row of PRIVIRA_Client.TCPYTRSTs pairing one set of Township, Range, Section and Tract strings,
 * the Orig fields, with a second set, the Dest fields.
 */
namespace Db_Oh8
{
    public class TCPYTRST
    {
        public string OrigTownship { get; set; }
        public string OrigRange { get; set; }
        public string OrigSection { get; set; }
        public string OrigTract { get; set; }
        public string DestTownship { get; set; }
        public string DestRange { get; set; }
        public string DestSection { get; set; }
        public string DestTract { get; set; }
        public int Id { get; set; }
    }
}
