/*
 * Base for whole-table exporters: getData calls the handler's ReadAll for the entity type,
 * ignoring the session's company, project and stand ids.
 */
using System.Collections.Generic;

using Common;
using DbAccess;
using ObneBex;
using Db_Two2;

namespace XferExportSa22
{
    public abstract class TwoOhAll<T> : BaseExportSa20<T> where T : class
    {
        protected override IEnumerable<T> getData(DbHandler ohOne, int session_id, int id_ImporterStatus)
        {
            return ohOne._One8Handler.ReadAll<T>();
        }
    }
}
