/*
 * Holds nullable minimum base and top Dib/Dob limits for a LowerLen to UpperLen range, plus a
 * separate pair of minimum top limits.
 */
using Db_Two2;

namespace DTOs
{
    public class PnpMinBaseSpec
    {
        public short? LowerLen { get; set; }
        public short? UpperLen { get; set; }
        public double? MinBaseDib { get; set; }
        public double? MinBaseDob { get; set; }
        public double? MinTopDib { get; set; }
        public double? MinTopDob { get; set; }
    }
    public class PnPMinTopSpecs
    {
        public double? MinTopDib { get; set; }
        public double? MinTopDob { get; set; }

    }
}
