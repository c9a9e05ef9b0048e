/*
 * Creates the named cost shadow when it is missing: it removes duplicate cost tables, renames
 * them, then looks up the shadow's Id and fills its baseline cost table with that Id as a
 * parameter. An existing shadow skips all of this, so a rerun changes nothing.
 */
using System.Data.SqlClient;
using Common;
using DbAccess;
using DbDrivers;
using ObneBex;

namespace JalteZa
{
    internal class V4_UpdateCostTables
    {
        public bool process()
        {
            using (var db = new DbHandler(WhichDb.SuperAce22)._One8Handler) {

                string sql = "SELECT COUNT(Id) FROM Shadow WHERE Name = 'NORLETEC-2023';";
                var shadowCount = db.ExecuteSqlQueryScalarNonTransactional<int>(sql);
                // The shadow already existing means this step has run before.
                if (shadowCount > 0) {
                    return true;
                }

				// Patch V3_RelinkPricingTables connects Pricing to NORLETEC-2023, so the NORLETEC-2023 shadows must be predefined
                sql = SqlScripts.Dbfixes__02_04_2023_RemoveCostTableDuplicates;
                if (!SqlScripts.Execute(db, sql)) {
                    return false;
                }

                sql = SqlScripts.Dbfixes__02_08_2023_ChangeCostTableNames;
                if (!SqlScripts.Execute(db, sql)) {
                    return false;
                }

                sql = "SELECT Id FROM Shadow WHERE Name = 'NORLETEC-2023';";
                // Read after both scripts have run, and passed to the populate script as
                // @ShadowId.
                int shadowId = db.ExecuteSqlQueryScalarNonTransactional<int>(sql);
                var p1 = new SqlParameter("@ShadowId", shadowId);
                var parms = ConnectorFactory._connectors.GetConnector(WhichDb.SuperAce22).ConvertParameters(new SqlParameter[] { p1 });
                
                sql = SqlScripts.Dbfixes__02_04_2023_PopulateBaselineCostTable;
                // Unlike the scripts above, this one goes through the logging helper, so its
                // failure is logged before returning false.
                if (!SqlScripts.ExecuteTransactional(db, sql, parms)) {
                    return false;
                }

            }

			return true;
        }
    }
}
