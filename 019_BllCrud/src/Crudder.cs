/*
 * Removes a project's import bookkeeping by staging the removal of its import status rows and then
 * its import session on the import handler, without saving.
 */
using DbAccess;
using ObneBex;
using Common;
using DbDrivers;
using DTOs;
using Db_Import;
using Db_Two2;
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Data.SqlClient;
using System.Linq;

namespace BllCrud
{
    public partial class Crudder
    {
        #region ImportSession and ImportStatus deletes

        public void DeleteImporting(ImportHandler dbi, int projectid)
        {
            // Status rows are found through their session's project and removed before the session
            // itself. When no session exists, only the status rows are removed.
            IEnumerable<ImportSessionStatu> imps = dbi.ImportStatus.GetMany(x => x.ImportSession.DataProjectMainId == projectid);
            if (imps != null)
            {
                if (imps.Count() > 0)
                {
                    dbi.ImportStatus.RemoveRange(imps);
                }
            }
            ImportSession s = dbi.ImportSessions.GetOne(x => x.DataProjectMainId == projectid);
            if (s != null)
            {
                dbi.ImportSessions.Remove(s);
            }
        }

        #endregion
    }
}
