/*
 * Upgrade steps for major version 1: step 1 registers a hauling-cost data table for import at
 * stage 6, and step 2 runs two embedded scripts in order on the main database, stopping at the
 * first that fails.
 */
using Common;
using Db_Import;
using DbAccess;
using ObneBex;

namespace JalteZa
{
    internal class V1_Upgrades : UpgradesBase
    {
        public V1_Upgrades(IMainform main, string path)
            : base(main, path)
        {
        }

        /// <summary>
        /// Read by the coordinator to know where major 1 ends.
        /// </summary>
        public static int MAX_MINOR_VERSION { get; } = 2;

        public bool upgrade(int minor)
        {
            switch (minor) {
            case 1:
                return upgrade_001();
            case 2:
                return upgrade_002();
            // An unknown minor returns false, which the coordinator treats as a failed step.
            default:
                return false;
            }
        }

        public bool upgrade_001()
        {
            using (ImportHandler importerHandler = new DbHandler(WhichDb.Import)._ImportHandler) {
                if (! addImportTable(importerHandler, "DataStandHaulingCost", 6, true)) {
                    return false;
                }
                // Save is needed because addImportTable only adds the stage in memory.
                importerHandler.Save();
            }

            return true;
        }

        public bool upgrade_002()
        {
            using (var db = new DbHandler(WhichDb.SuperAce22)._One8Handler) {

                string sql = SqlScripts.Dbfixes__Retro_v1_002_AddGrowthSortEntriesToClassesLogSort;
                if (!SqlScripts.Execute(db, sql)) {
                    return false;
                }

                sql = SqlScripts.Dbfixes__Retro_v1_002_AddPricingEntries;
                if (!SqlScripts.Execute(db, sql)) {
                    return false;
                }

                return true;
            }
        }

    }
}
