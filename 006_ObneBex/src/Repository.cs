using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using System.Linq.Expressions;
using Db_Two2;
using Common;

using System.Collections;
using System.Reflection;


using System.Linq.Dynamic.Core;
using m = System.Reflection.MethodBase;
using System.Text;
using System.Data.Entity.Infrastructure;
using Db_Growth;

namespace ObneBex
{
    /// <summary>
    /// Though this is an implementation detail class (its interfaces should be simple),
    /// its name is also part of its interface because other classes which
    /// must initialize it in their constructors must name it.
    /// In fact the constructor to the base needs the class name twice.
    /// </summary>
    public class Repository<TEntity> : IRepository<TEntity>, IRepoAdmin
        where TEntity : class, Ided
    {
        protected readonly One8Handler _one8;
        protected readonly GrowthHandler _growth;
        protected readonly SaToLandadexHandler _fvsout;
        protected readonly LandadexToSaHandler _fvsin;

        protected readonly DbContext _context;
        protected DbSet<TResult> getSet<TResult>() where TResult : class
        {
            return _context.Set<TResult>();
        }
        /// <summary>
        /// sql preamble for splitting a comma-separated list of numbers to table of ints
        /// </summary>
        protected const string csv_preamble = "\r\nPRAGMA temp_store = 2;\r\nDROP TABLE IF EXISTS _Ids;\r\nCREATE TEMP TABLE IF NOT EXISTS _Ids (csv INTEGER);\r\n\r\nWITH split(word, str, hascomma) AS(\r\n    VALUES('', @id_list, 1)\r\n    UNION ALL SELECT\r\n    SUBSTR(str, 0,\r\n        CASE WHEN INSTR(str, ',')\r\n        THEN INSTR(str, ',')\r\n        ELSE LENGTH(str)+1 end),\r\n    LTRIM(SUBSTR(str, INSTR(str, ',')), ','),\r\n    INSTR(str, ',')\r\n    FROM split\r\n    WHERE hascomma\r\n)\r\n-- SELECT trim(word) FROM split WHERE word != '';\r\n    INSERT OR REPLACE INTO _Ids(csv)\r\n    SELECT CAST(trim(word) AS INTEGER) FROM split WHERE word != '';\r\n";


        /// <summary>
        /// on ctor, do meaningless calls into the property cache and entitytype definitions
        /// this encaches metadata, keeps late first caller from slow (docs claim not needed)
        /// </summary>
        public Repository(One8Handler one8)
        {
            _one8 = one8;
            // Every repository built from the same handler shares its context, so Add and Remove
            // from different repositories are committed together by one SaveChanges.
            _context = _one8.Context;
            // Warming the property cache here moves the first-use metadata cost from the first
            // caller into construction.
            PropertyCache.Encache<TEntity>();
        }
        /// <summary>
        /// on ctor, do meaningless calls into the property cache and entitytype definitions
        /// this encaches metadata, keeps late first caller from slow (docs claim not needed)
        /// </summary>
        public Repository(GrowthHandler growth)
        {
            _growth = growth;
            _context = _growth.Context;
            PropertyCache.Encache<TEntity>();
        }
        /// <summary>
        /// on ctor, do meaningless calls into the property cache and entitytype definitions
        /// this encaches metadata, keeps late first caller from slow (docs claim not needed)
        /// </summary>
        public Repository(SaToLandadexHandler fvsout)
        {
            _fvsout = fvsout;
            _context = fvsout.Context;
            PropertyCache.Encache<TEntity>();
        }

        /// <summary>
        /// on ctor, do meaningless calls into the property cache and entitytype definitions
        /// this encaches metadata, keeps late first caller from slow (docs claim not needed)
        /// </summary>
        public Repository(LandadexToSaHandler fvsin)
        {
            _fvsin = fvsin;
            _context = fvsin.Context;
            PropertyCache.Encache<TEntity>();
        }

        /// <summary>
        /// on ctor, do meaningless calls into the property cache and entitytype definitions
        /// this encaches metadata, keeps late first caller from slow (docs claim not needed)
        /// </summary>
        public Repository(DbContext context)
        {
            // Only this overload leaves all four handler fields null, so members must not assume
            // any handler is set.
            _context = context;
            PropertyCache.Encache<TEntity>();
        }

        public Type GetBaseType()
        {
            return typeof(TEntity);
        }

        public void DeleteAllRows()
        {
            var name = typeof(TEntity).Name;
            StringBuilder sb = new StringBuilder();
            // DELETE keeps the table, its schema and its constraints but logs every row, and any
            // foreign key that points at this table makes it fail while referencing rows exist.
            // The table name is the CLR type name under dbo, so the entity type must be named
            // after its table.
            sb.AppendFormat("DELETE FROM [dbo].[{0}];", name);
            // RESEED to 0 on a table that has held rows makes the next identity value 1, so ids
            // restart after the clear.
            sb.AppendFormat("DBCC CHECKIDENT ('[dbo].[{0}]', RESEED, 0);", name);
            // Both statements go in one batch and the call returns the total rows affected. This
            // runs straight against the database and never touches entities the context is already
            // tracking.
            _context.Database.ExecuteSqlCommand(sb.ToString());
        }

        // centralize dbset get (old name)
        private IQueryable<TEntity> underlyingQuery(Expression<Func<TEntity, bool>> filter)
        {
            return (filter != null) ?
                _context.Set<TEntity>().Where(filter)
                : _context.Set<TEntity>();
        }

        // --- IKeyAccess --- this is very inefficient for multiple calls. use readmany with anonymous list
        public TEntity GetOne(int id)
        {
            // Find looks in the context's tracked entities first and only queries the database on
            // a miss. It returns null when no row has that key.
            return _context.Set<TEntity>().Find(id);
        }
        /// <summary>
        /// table scan get:  use getone(key) when possible
        /// </summary>
        public TEntity GetOne(Expression<Func<TEntity, bool>> predicate)
        {
            return underlyingQuery(predicate)?
                .FirstOrDefault();
        }

        /// <summary>
        /// table scan get - avoid with get one(key) when possible
        /// </summary>
        public IEnumerable<TEntity> GetMany(Expression<Func<TEntity, bool>> predicate)
        {
            return underlyingQuery(predicate)?.ToList();
        }

        public IEnumerable<TEntity> GetAll()
        {
            return underlyingQuery(null)?.ToList(); // returns list of all rows in table. that is probably not what you want.
        }

        /// <summary>
        /// stating that we explicitly want to lose track of changes, revert in dbcontext to same as newly fetched
        /// </summary>
        public void DetachEntity(TEntity t)
        {
            // Once detached, changes to t are no longer saved by SaveChanges, and Find or a later
            // tracked query hands back a different instance.
            _context.Entry(t).State = EntityState.Detached;
        }

        /// <summary>
        /// stating that we explicitly want to lose track of changes, revert in dbcontext to same as newly fetched
        /// </summary>
        public void ReloadEntity(TEntity t)
        {
            // Reload overwrites t's current values with the database values and drops any pending
            // edits to it.
            _context.Entry(t).Reload();
        }

        /// <summary>
        /// provide a list of (id, name) tuples given a database entity that has an identifying 'ShadowId'
        /// In this usage, the shadow column is the name column in the foreigned table, but is can be any string
        /// Given that, return a list of (Id, dbn.Shadow) tuples for constructing a dropdown control object
        /// </summary>
        public virtual IEnumerable<object> ShadowGet(int? ShadowId, string ShadowColumn)
        {
            // A missing ShadowId gives an empty list rather than null, so callers can bind it
            // directly.
            if (!ShadowId.HasValue) return new List<IdName>();

            // ShadowColumn is pasted into the dynamic projection text, so it must be a property
            // name on TEntity. The rows are runtime-built objects with Id and Name members, not
            // IdName instances.
            var idxname = "new(Id AS Id, " + ShadowColumn + " AS Name)";

            var wherex = "ShadowId = @0";

            return (_context.Set<TEntity>().Where(wherex, ShadowId).Select(idxname) as IEnumerable<object>)?.ToList(); // this smells
        }

        /// <summary>
        ///  no cavalier read flavor - not much point to this
        /// </summary>
        public virtual IEnumerable<object> ShadowRead(int? ShadowId, string ShadowColumn)
        {
            if (!ShadowId.HasValue) return new List<IdName>();

            var idxname = "new(Id AS Id, " + ShadowColumn + " AS Name)";

            var wherex = "ShadowId = @0";

            // Unlike ShadowGet, this returns the deferred query, so every enumeration runs SQL
            // again and needs the context to still be alive.
            return _context.Set<TEntity>().Where(wherex, ShadowId).AsNoTracking().Select(idxname) as IEnumerable<object>; // this smells

        }

        /// <summary>
        /// for entities that have an identifier for work group membership, get all members of the workgroup group
        /// </summary>
        public virtual IEnumerable<TEntity> ShadowGet(int ShadowId)
        {
            string condition = "ShadowId = @0";
            // This is a deferred, tracked query. Entities it yields join the context and are saved
            // on the next SaveChanges.
            return _context.Set<TEntity>().Where(condition, ShadowId);
        }

        /// <summary>
        /// no ctx flavor
        /// </summary>
        public virtual IEnumerable<TEntity> ShadowRead(int ShadowId)
        {
            string wheresql = "ShadowId = @0";
            return _context.Set<TEntity>().Where(wheresql, ShadowId).AsNoTracking();
        }

        public virtual IEnumerable<TEntity> ReadFromParent(int ParentId)
        {
            throw new NotImplementedException();
        }
        public virtual IEnumerable<TEntity> GetFromParent(int ParentId)
        {
            throw new NotImplementedException();
        }

        public virtual IEnumerable<TEntity> GetFromParent<TParent>(int ParentId)
            where TParent : TEntity, IParent
        {
            throw new NotImplementedException();
        }

        public IEnumerable<object> ReadFolderedColumn<TShadowed>(int? FolderId, string columnname)
            where TShadowed : class, IFolder, TEntity
        {
            if (!FolderId.HasValue) return new List<object>();

            var dbn = _context.Set<TShadowed>();

            // The int? cast lets the comparison with a nullable FolderId translate. A null
            // FolderId returns earlier with an empty list.
            return (dbn.Where(x => (int?)x.CompanyFolderId == FolderId).Select(columnname) as IEnumerable<object>)?.ToList();
        }

        public IEnumerable<IdName> ReadFoldered<TShadowed>(int? FolderId, string columnname)
            where TShadowed : class, IFolder, TEntity
        {
            if (!FolderId.HasValue) return new List<IdName>();

            var idxname = $"new(Id AS Id, {columnname} AS Name)";
            var dbn = _context.Set<TShadowed>();

            return dbn.Where(x => (int?)x.CompanyFolderId == FolderId).Select<IdName>(
                idxname).ToList();
            // this smells.
            
        }

        public IQueryable<TShadowed> ReadFoldered<TShadowed>(int? FolderId)
            where TShadowed : class, IFolder, TEntity
        {
            // An empty queryable instead of null lets callers keep composing Where or Select
            // without a null check.
            if (!FolderId.HasValue) return Enumerable.Empty<TShadowed>().AsQueryable(); // weird but works


            var dbn = _context.Set<TShadowed>().AsNoTracking();

            return dbn.Where(x => (int?)x.CompanyFolderId == FolderId);
        }

        /// <summary>
        /// tracked get of all rows in the given folder
        /// </summary>
        public IEnumerable<TFoldered> GetFoldered<TFoldered>(int? FolderId)
            where TFoldered : class, IFolder, TEntity
        {
            if (!FolderId.HasValue) return new List<TFoldered>();

            // The query is deferred. Its rows are tracked only once the caller enumerates it.
            return _context.Set<TFoldered>().Where(x => (int?)x.CompanyFolderId == FolderId);
        }

        public int Count()
        {
            return underlyingQuery(null)?.Count() ?? 0;
        }

        public int Count(Expression<Func<TEntity, bool>> predicate)
        {
            // Count runs a COUNT query on the server, so no rows are loaded either way.
            return underlyingQuery(predicate)?.AsNoTracking().Count()
               ?? 0;
        }

        // heinous kludge - use readmany(predicate as object) or getmany(predicate)
        public TEntity ReadOne()
        {
            return underlyingQuery(null)?.AsNoTracking().FirstOrDefault();
        }

        /// <summary>
        /// read 1 row given its unique integer id
        /// </summary>
        public TEntity ReadOne(int id)
        {
            // This queries instead of using Find, so it always goes to the database and never sees
            // unsaved changes to a tracked entity with the same id.
            return underlyingQuery(x => x.Id == id)?.AsNoTracking().FirstOrDefault();
        }
        // heinous kludge - use readmany(predicate as object) or getmany(predicate)
        public TEntity ReadOne(Expression<Func<TEntity, bool>> predicate)
        {
            return underlyingQuery(predicate)?.AsNoTracking().FirstOrDefault();
        }
        // paged could be better here. takes more time to serialize/deser the whole mofo
        public IEnumerable<TEntity> ReadMany(Expression<Func<TEntity, bool>> predicate)
        {
            // The query is deferred and untracked. Each enumeration runs the SQL again.
            return underlyingQuery(predicate)?.AsNoTracking();
        }
        // heinous kludge - use readmany(predicate as object)
        public IEnumerable<TEntity> ReadAll()
        {
            return underlyingQuery(null)?.AsNoTracking();
        }

        public IEnumerable<TResult> SelectiveRead<TResult>(Expression<Func<TEntity, TResult>> converter)
        {
            // The converter is translated to SQL, so it may use only members and calls that Entity
            // Framework can translate.
            return underlyingQuery(null)?.AsNoTracking().Select(converter);
        }

        public IEnumerable<TResult> SelectiveRead<TResult>(
            Expression<Func<TEntity, bool>> filter,
            Expression<Func<TEntity, TResult>> converter)
        {
            return underlyingQuery(filter)?.AsNoTracking().Select(converter);
        }

        /// <summary>
        /// get in-memory uncommitted entities
        /// </summary>
        public ICollection<KeyValuePair<EntityState, TEntity>> GetLocal()
        {
            var local = new List<KeyValuePair<EntityState, TEntity>>();

            // Entries() covers every tracked entity in every state, including Unchanged and
            // Deleted, so the list holds more than new rows. The `is` test also keeps subclasses
            // of TEntity.
            foreach (var item in _context.ChangeTracker.Entries())
            {
                if (item.Entity is TEntity t)
                {
                    local.Add(new KeyValuePair<EntityState, TEntity>(item.State, t));
                }
            }
            return local;
        }
        #region IWrite

        public void Add(TEntity entity)
        {
            // Add only marks the entity as Added. Nothing reaches the database until SaveChanges
            // is called on the shared context.
            _context.Set<TEntity>().Add(entity);
        }
        public IEnumerable<TEntity> AddRange(IEnumerable<TEntity> entities)
        {
            // This returns the same entities it was given, now in the Added state.
            return _context.Set<TEntity>().AddRange(entities);
        }
        public void Remove(TEntity entity)
        {
            // The entity must be tracked by this context for Remove to mark it Deleted.
            _context.Set<TEntity>().Remove(entity);
        }
        public void RemoveRange(IEnumerable<TEntity> entities)
        {
            _context.Set<TEntity>().RemoveRange(entities);
        }
        #endregion

        public IQueryable<TEntity> QueryGet()
        {
            return _context.Set<TEntity>();
        }

        public IQueryable<TEntity> QueryRead()
        {
            return _context.Set<TEntity>().AsNoTracking();
        }


        public void BulkInsert(IEnumerable<TEntity> entities)
        {
        }

        public int CustomExecute(string sql)
        {
            // The SQL runs as given and returns the rows affected. Any values must already be
            // inside the text, since no parameters are passed.
            return _context.Database.ExecuteSqlCommand(sql);
        }

        /// <summary>
        /// forget the ids that copied rows keep of their source; tables without the column are left alone
        /// </summary>
        public void ClearCopyId()
        {
            if (typeof(TEntity).GetProperty("InternalCopyId") != null)
                _context.Database.ExecuteSqlCommand($"UPDATE {MappingExtensions.TableNameMapper(typeof(TEntity))} SET InternalCopyId = NULL");
        }
    }
}
