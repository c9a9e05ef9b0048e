/*
 * Declares the StaticsUnitType importer, with all behaviour inherited from ImportEmpty.
 */
namespace XferImportSa22
{
    using DbAccess;
    using Db_Two2;
    using Xfer;

    public class TwoOhStaticsUnitType : ImportEmpty<StaticsUnitType>
    {
    }
}
