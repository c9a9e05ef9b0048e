/*
 * Answers questions about one import session's per-table status rows. A null ImportedCount means
 * the table has not been imported yet, and a set count means it has. Lookups by status id return
 * the linked session, the stage or the session's ids. The session-based queries pick the next
 * pending stage and list the pending, all or finished tables.
 */
using Common;
using Db_Import;
using System.Collections.Generic;
using System.Linq;

namespace ObneBex
{
    public class RepoImportSessionStatus : Repository<ImportSessionStatu>
    {
        public RepoImportSessionStatus(Db_Importer context) : base(context)
        {
        }

        /// <summary>
        /// Find looks the row up by key, and the ?. yields null when no status row has this id; the
        /// same holds for the id lookups below.
        /// </summary>
        public ImportSession Session(int id)
        {
            return ((Db_Importer)_context).ImportSessionStatus.Find(id)?.ImportSession;
        }

        public ImportStage Stage(int id)
        {
            return ((Db_Importer)_context).ImportSessionStatus.Find(id)?.ImportStage;
        }

        public int? CompanyId(int id)
        {
            return ((Db_Importer)_context).ImportSessionStatus.Find(id)?.ImportSession.CompanyMainId;
        }

        public int? ProjectId(int id)
        {
            return ((Db_Importer)_context).ImportSessionStatus.Find(id)?.ImportSession.DataProjectMainId;
        }

        public int? FolderId(int id)
        {
            return ((Db_Importer)_context).ImportSessionStatus.Find(id)?.ImportSession.CompanyFolderId;
        }

        /// <summary>
        /// Takes the lowest stage among rows that still have no count; if stage 1 is done and
        /// stages 2 and 3 are pending, the result is 2.
        /// </summary>
        public int? GetStageToDo(int SessionId)
        {
            var query = ((Db_Importer)_context).ImportSessionStatus
                .Where(x => x.ImportSession.Id == SessionId)
                .Where(x => x.ImportedCount == null);

            return (query != null) ? query.Min(x => x.ImportStage.Stage) : (int?)null;
        }

        /// <summary>
        /// Includes every row of that stage whether imported or not; each Id is the status row id,
        /// not the stage id.
        /// </summary>
        public IEnumerable<IdName> GetTablesToDo(int SessionId, int Stage)
        {
            return ((Db_Importer)_context).ImportSessionStatus
                .Where(x => x.ImportSession.Id == SessionId)
                .Where(x => x.ImportStage.Stage == Stage)
                .Select(x => new IdName() { Id = x.Id, Name = x.ImportStage.TableName }).ToList();
        }

        public IEnumerable<IdName> GetTablesToDo(int SessionId)
        {
            return ((Db_Importer)_context).ImportSessionStatus
                .Where(x => x.ImportSession.Id == SessionId)
                .Select(x => new IdName() { Id = x.Id, Name = x.ImportStage.TableName }).ToList();
        }

        public IEnumerable<IdName> GetDoneTables(int SessionId)
        {
            return ((Db_Importer)_context).ImportSessionStatus
                .Where(x => x.ImportSession.Id == SessionId)
                .Where(x => x.ImportedCount != null)
                .Select(x => new IdName() { Id = x.Id, Name = x.ImportStage.TableName }).ToList();
        }
    }
}
