/*
 * Exports MapSpeciesSortGradeGroup through TwoOhAll, with no session scoping.
 */
using Common;
using DbAccess;
using ObneBex;
using Db_Two2;

namespace XferExportSa22
{
    public class TwoOhMapSpeciesSortGradeGroup : TwoOhAll<MapSpeciesSortGradeGroup>
    {
        
    }
}
