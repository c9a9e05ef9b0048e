/*
 * Reads species combinations collapsed to one row per SpcsAbrvGroup, outside any transaction.
 */
using Common;
using Db_Two2;
using System.Collections.Generic;
using DbDrivers;
using System.Data.Common;
using System.Data.SqlClient;
using System.Data.Entity;

namespace ObneBex
{
    public class SpeciesComboRepo : Repository<SpecSpeciesCombo>
    {
        public SpeciesComboRepo(One8Handler one8) : base(one8) { }

        public List<SpecSpeciesCombo> ReadWithoutDuplicates()
        {
            // Each group keeps its smallest Id, and InternalCopyId is always null in the result.
            var sql = @"
SELECT MIN(Id) AS Id, SpcsAbrvGroup, null AS InternalCopyId
  FROM SpecSpeciesCombo
  GROUP BY SpcsAbrvGroup;
";
            return _one8.ExecuteSqlQueryNonTransactional<SpecSpeciesCombo>(sql);
        }
    }
}
