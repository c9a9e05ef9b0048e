/*
 * Reads the import stage catalogue, seeds it with a SQL script the first time it is found empty,
 * and filters stages by import group.
 */
using Common;
using Db_Import;
using System;
using System.Collections.Generic;
using System.Linq;

namespace ObneBex
{
    public class RepoImportStages : Repository<ImportStage>
    {
        public RepoImportStages(Db_Importer context) : base(context)
        {
        }
        /// <summary>
        /// Runs the stored init script directly against the database; both public methods call it
        /// only when ImportStages has no rows.
        /// </summary>
        private void InitImporter()
        {
            _context.Database.ExecuteSqlCommand(SqlScripts.sql_InitImporterStage);
        }
        public IEnumerable<IdName> GetStageTables(ImportGroup grp, int Stage)
        {
            // app_data maps to IsData true and IsDefault false, system_defaults to the reverse,
            // and any other group to both false.
            bool isdata = grp.Equals(ImportGroup.app_data);
            bool isdefault = grp.Equals(ImportGroup.system_defaults);

            if (!((Db_Importer)_context).ImportStages.Any())
            {
                InitImporter();
            }
            return ((Db_Importer)_context).ImportStages.
                Where(x => x.Stage == Stage && x.IsData == isdata && x.IsDefault == isdefault)
                .Select(x => new IdName() { Id = x.Id, Name = x.TableName })
                .ToList();
        }

        /// <summary>
        /// Returns the highest Stage value among the group's rows, using the same group filter as
        /// GetStageTables.
        /// </summary>
        public int? GetMaxStages(ImportGroup grp)
        {
            bool isdata = grp.Equals(ImportGroup.app_data);
            bool isdefault = grp.Equals(ImportGroup.system_defaults);

            if (!((Db_Importer)_context).ImportStages.Any())
            {
                InitImporter();
            }
            return ((Db_Importer)_context).ImportStages
                .Where(x => x.IsData == isdata && x.IsDefault == isdefault)
                .Max(x => x.Stage);
        }
    }
}
