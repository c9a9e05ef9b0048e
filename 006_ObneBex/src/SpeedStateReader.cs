/*
 * Reads every row of the State table, ordered by Id, as IdName pairs whose Name holds the Abbr
 * column, through the parent SpeedReader's shared connection.
 */
using System.Linq;
using Common;
using DbDrivers;
using System.Data.Common;

namespace ObneBex
{
    public class SpeedStateReader : SpeedDriver<IdName>
    {
        public SpeedStateReader(SpeedReader parent, DbBase connect):base(parent, connect) { }

        protected override string DefaultSql
            => "select Id, Abbr from [State] order by Id";

        protected override IdName parseRow(System.Data.Common.DbDataReader row, int rownumber)
            => new IdName { Id = row.safeGetInt_zi( 0 ), Name = row.safeGetString( 1 ) };
    }
}
