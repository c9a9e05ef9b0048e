/*
 * Static lookups that each open a short-lived database handler per call. They read folders,
 * sessions and per-table status from the import database, and folder names from a second database.
 */
namespace Xfer
{
    using Common;

    using Db_Growth;

    using Db_Import;

    using Db_Two2;

    using DbAccess;

    using System.Collections.Generic;
    using System.Linq;

    using d = Db_Growth;
    using u = System.Data.Entity;

    public class ImportReader
    {
        /// <summary>
        /// Returns the folder whose company id and name both match, as ReadOne resolves it.
        /// </summary>
        public static Db_Import.CompanyFolder FindFolder(int companyId, string foldername)
        {
            using (var oh = new DbHandler(WhichDb.Import)._ImportHandler)
            {
                return oh.Folders.ReadOne(x => x.CompanyMainId == companyId && x.Name == foldername);
            }
        }


        public static IList<string> GetFolderNamesForCompany(int CompanyId)
        {
            using (var oh = new DbHandler(WhichDb.SuperAce22)._One8Handler)
            {
                return oh.Folders.ReadAll().Where(x => x.CompanyMainId == CompanyId).Select(y => y.Name).ToList();
            }
        }

        public static ImportSession GetSession(int sid)
        {
            using (var oh = new DbHandler(WhichDb.Import)._ImportHandler)
            {
                return oh.ImportSessions.GetOne(sid);
            }
        }

        /// <summary>
        /// Finds the status row of a session whose stage names the given table; this is the record
        /// that Export updates with ImportedCount.
        /// </summary>
        public static ImportSessionStatu GetTableInfo(int SessionId, string tablename)
        {
            using (var oh = new DbHandler(WhichDb.Import)._ImportHandler)
            {
                return oh.ImportStatus.GetOne(x => x.ImportSessionId == SessionId && x.ImportStage.TableName == tablename);
            }
        }
    }
}
