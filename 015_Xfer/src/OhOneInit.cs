using Common;

using DbAccess;

using Db_Import;

using ObneBex;

using System;
using System.Collections.Generic;
using System.Linq;

namespace Xfer
{
    /// <summary>
    /// a standardized 3-stage process for standard init data
    /// 1.common setup data, 2. views of FWData setup data, 3. intervoice Main setup data
    /// 
    /// 1. Get any dataset from sql
    /// 2. Get derived data from two FWData databases; put up to sql; get sql data down to intervoice 
    /// 3. Get any server setup data
    /// </summary>
    /// <typeparam name="TEntity"></typeparam>
    public abstract class OhOneInit<TEntity> : XferImporter<TEntity> where TEntity : class, ITableName, Common.Ided
    {
        protected override abstract List<TEntity> get(DbHandler ohOne, int id_ImporterStatus);

        /// <summary>
        /// The read count is the count of what was written, so the written and read totals match by
        /// construction.
        /// </summary>
        protected override int getcount(DbHandler ohOne, int id_ImporterStatus)
        {
            return base.putcount(ohOne, id_ImporterStatus);
        }
        protected override Func<TEntity, string> getTrackingPredicate()
        {
            // A null tracking predicate means rows of this type are not tracked item by item.
            return null;
        }

    }
    /// <summary>
    /// a standardized 3-stage process for standard init data
    /// 1.common setup data, 2. views of FWData setup data, 3. intervoice Main setup data
    /// 
    /// 1. Get any dataset from sql
    /// 2. Get derived data from two FWData databases; put up to sql; get sql data down to intervoice 
    /// 3. Get any server setup data
    /// </summary>
    /// <typeparam name="TEntity"></typeparam>
    public abstract class ImportEmpty<TEntity> : XferImporter<TEntity> where TEntity : class, ITableName, Common.Ided
    {
        protected override Func<TEntity, string> getTrackingPredicate()
        {
            return null;
        }

        /// <summary>
        /// Every step returns null or 0 and moves no data; a stage table with nothing to move can
        /// use this.
        /// </summary>
        protected override int? put(DbHandler ohOne, List<TEntity> data)
        {
            return null;
        }

        protected override int? putAlternate(DbHandler ohOne, List<TEntity> data)
        {
            return null;
        }

        protected override List<TEntity> get(DbHandler ohOne, int id_ImporterStatus)
        {
            return null;
        }

        protected override int getcount(DbHandler ohOne, int id_ImporterStatus)
        {
            return 0;
        }
    }
    /// <summary>
    /// a standardized 2-stage process for standard init data
    /// 1.common setup data, 2. outputs (xml) of init data
    /// 
    /// 1. Get any dataset from sql
    /// 2. Output to xml file
    /// </summary>
    /// <typeparam name="TEntity"></typeparam>
    public abstract class ExportEmpty<TEntity> : XferExporter<TEntity> where TEntity : class, ITableName, Common.Ided
    {
        protected override int getcount(DbHandler ohOne, int session_id, int id_ImporterStatus)
        {
            return 0;
        }

        /// <summary>
        /// Returning false reports that no stream was prepared, so there is nothing to export.
        /// </summary>
        protected override bool streamprep(DbHandler ohOne, int session_id, int id_ImporterStatus)
        {
            return false;
        }

        protected override IEnumerable<string> get(DbHandler ohOne, int session_id, int id_ImporterStatus)
        {
            return null;
        }
    }
}
