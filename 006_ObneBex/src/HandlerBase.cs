/*
 * Wraps one Entity Framework DbContext with a WhichDb tag and owns it, since Dispose disposes the
 * context. Subclasses add repositories. The base supplies save variants that differ in how they
 * treat failures, raw SQL helpers that mostly log and return 0, null or default, transaction and
 * in-memory rollback helpers, and repository lookup by property name or through a cached list.
 * That cache, RepoList, stays null until a subclass fills it. ClearAllTables empties every dbo
 * base table with one SQL Server batch.
 */
using Common;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.Entity;
using System.Data.Entity.Infrastructure;
using System.Data.Entity.Validation;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using System.Text;

namespace ObneBex
{
    public abstract class HandlerBase: IDisposable
    {
        protected readonly DbContext _context;
        public WhichDb Which { get; private set; }

        public HandlerBase(WhichDb which, DbContext context)
        {
            Which = which;
            _context = context;
        }

        public void Dispose()
        {
            _context.Dispose();
        }


        #region abstracts and genericized utilities
        /// <summary>
        /// Finds a public property by name through reflection. An unknown name gives null, and a
        /// value that is not an IRepository&lt;TEntity&gt; makes the cast throw
        /// InvalidCastException.
        /// </summary>
        public IRepository<TEntity> GetRepoByName<TEntity>(string RepoName) where TEntity : class, Ided
        {
            //http://stackoverflow.com/questions/2202493/c-sharp-reflection-pass-object-from-filtered-using-genericmethodtype
            //http://stackoverflow.com/questions/4308864/how-to-use-reflection-to-call-generic-method-with-type-known-only-at-runtime

            return (IRepository<TEntity>) this.GetType().GetProperty(RepoName)?.GetValue(this);
        }

        public void ToggleAutoDetect(bool onoff)
        {
            _context.Configuration.AutoDetectChangesEnabled = onoff;
        }

        public void ToggleLazyLoading(bool onoff)
        {
            _context.Configuration.LazyLoadingEnabled = onoff;
        }

        /// <summary>
        /// Returns the count from SaveChanges and rethrows every exception, validation or other,
        /// with its original stack.
        /// </summary>
        public int Save()
        {
            try
            {
                //in debug check errors that may not cause the save to abort
                IEnumerable<DbEntityEntry> errored = _context.ChangeTracker.Entries( )?.Where(x => x.State != EntityState.Unchanged);

                var nu = errored?.ToList();

                return _context.SaveChanges();
            }
            catch (DbEntityValidationException ex)
            {
                foreach (DbEntityValidationResult validationError in ex.EntityValidationErrors)
                {
                }
                throw;
            }
            catch(Exception ex)
            {
                throw;
            }
        }


        /// <summary>
        /// Any failure returns 0, so a 0 result cannot tell a failed save from one with nothing
        /// pending.
        /// </summary>
        public int SaveNoRethrow()
        {
            try
            {
                return _context.SaveChanges();
            }
            catch (DbEntityValidationException ex)
            {
                foreach (DbEntityValidationResult validationError in ex.EntityValidationErrors)
                {
                }
                return 0;
            }
            catch (Exception ex)
            {
                return 0;
            }
        }




        //this is tucked in under the abstract handler so that it can be called by all handlers (one as well as growth)
        public List<string> TrySave()
        {
            // Validation errors are gathered first, and the save is still attempted. When
            // SaveChanges also validates and throws, the same entity is reported again, so one bad
            // entity can give two messages. Other exceptions add the inner exception's message and
            // stack trace, which are empty text when there is none. The result is null on success,
            // never an empty list.
            var errors = new List<string>();
            var changeErrors = _context.GetValidationErrors();
            foreach(DbEntityValidationResult error in changeErrors)
            {
                errors.Add(packageDbErrorMessage(error));
            }

            try
            {
                _context.SaveChanges();
            }
            catch (DbEntityValidationException e)
            {
                foreach (var eve in e.EntityValidationErrors)
                {
                    errors.Add(packageDbErrorMessage(eve));
                }
            }
            catch (Exception ex)
            {
                errors.Add(ex.Message + "\r\n" + ex.InnerException?.Message + "\r\n" + ex.InnerException?.StackTrace);
            }


            if(errors.Count > 0)
            {
                return errors;
            }


            return null;
        }

        //this spits out errors and then commits the changes anyway
        public int TrySaveDiscardErrors()
        {
            // Entries that fail validation are detached, so their changes are dropped from the
            // context and never written while the valid ones are committed.
            var changeErrors = _context.GetValidationErrors();
            foreach (DbEntityValidationResult error in changeErrors)
            {
                // kill invalid changes
                error.Entry.State = EntityState.Detached;
            }


            try
            {
                return _context.SaveChanges();
            }
            catch (DbEntityValidationException e)
            {
                // Entries still reported by the save are detached too, and the save is tried once
                // more. A second validation failure is rethrown, and exceptions other than
                // validation ones are not caught in either attempt.
                foreach (var eve in e.EntityValidationErrors)
                {
                    // kill invalid changes
                    eve.Entry.State = EntityState.Detached;
                }

                // do the save again because some bad changes may have been left in (due to breaks out of loops inefficiencies)
                try
                {
                    return _context.SaveChanges();
                }
                catch (DbEntityValidationException em)
                {
                    foreach (DbEntityValidationResult validationError in em.EntityValidationErrors)
                    {
                    }
                    throw;
                }
            }
        }


        /// <summary>
        /// Each property error is appended straight after the header with no separator, e.g.
        /// "Entity [DataTreeSegment], state [Added] has validation errors.- Property: [Length],
        /// Error: [...]".
        /// </summary>
        private string packageDbErrorMessage(DbEntityValidationResult error)
        {
            var sb = new StringBuilder();
            sb.AppendFormat("Entity [{0}], state [{1}] has validation errors.", error.Entry.Entity.GetType().Name, error.Entry.State);
            foreach (var validationError in error.ValidationErrors)
            {
                sb.AppendFormat("- Property: [{0}], Error: [{1}]",
                                validationError.PropertyName, validationError.ErrorMessage);
            }
            return sb.ToString();
        }

        #endregion

        /// <summary>
        /// Returns the affected-row count. Entity Framework's ExecuteSqlCommand starts its own
        /// transaction by default when none is active. Any exception turns into a return of 0, so 0
        /// also means failure.
        /// </summary>
        public int ExecuteSqlTransactional( string sql, params object[] parameters )
        {
            try
            {
                return _context.Database.ExecuteSqlCommand(sql, parameters);
            }
            catch(Exception ex)
            {
                ErrorHandler.BuildErrorMessage(ex, "Error executing SqlQuery");
                return 0;
            }
        }



        /// <summary>
        /// This ExecuteSqlQuery is not anticipated to be partial transactions bad rollsback like
        /// returning primary keys or building IQuerable from its results
        /// it is intended to be used with SELECT statements that return object rows that don't affect AutoDetect
        /// </summary>
        /// <typeparam name="R"></typeparam>
        /// <param name="sql"></param>
        /// <param name="parameters"></param>
        /// <returns></returns>
        public List<R> ExecuteSqlQueryNonTransactional<R>(string sql, params object[] parameters)
        {
            try
            {
                // SqlQuery is deferred, so ToList runs the query inside the try and its errors are
                // caught here. The result is null on error and an empty list when no rows match.
                var x = _context.Database.SqlQuery<R>(sql, parameters);
                return x.ToList();
            }
            catch (Exception ex)
            {
                ErrorHandler.BuildErrorMessage(ex, "Error executing SqlQuery");
                return null;
            }
        }


        public R ExecuteSqlQueryScalarNonTransactional<R>(string sql, params object[] parameters)
        {
            try
            {
                // SingleOrDefault gives default(R) for no rows and throws for more than one, which
                // the catch also turns into default(R); for an int, a failed insert therefore
                // reads as 0.
                return _context.Database.SqlQuery<R>(sql, parameters).SingleOrDefault();
            }
            catch(Exception ex)
            {
                ErrorHandler.BuildErrorMessage(ex, "Error executing SqlQuery");
                return default(R);
            }
        }


        /// <summary>
        /// Opens the context's connection by hand and closes it again, on success and on an
        /// exception alike. An already-open connection makes Open throw.
        /// </summary>
        public object ExecuteScalarRethrow(string sql, params object[] parameters)
        {
            // Parameters are added as they are, so they must already be DbParameter objects of the
            // connection's provider. ExecuteScalar yields the first column of the first row, or
            // null for no rows. Failures are rethrown as an ApplicationException holding only the
            // message text from ErrorHandler.
            using (DbCommand command = _context.Database.Connection.CreateCommand())
            {
                try
                {
                    //convert from command to query, query has parameters, command does not
                    _context.Database.Connection.Open( );
                    command.CommandText = sql;
                    command.Parameters.AddRange(parameters);
                    var obj = command.ExecuteScalar();
                    _context.Database.Connection.Close();

                    return obj;
                }
                catch(Exception ex)
                {
                    _context.Database.Connection.Close();
                    throw new ApplicationException(ErrorHandler.BuildErrorMessage(ex, "Error executing SqlQuery"));
                }
            }
        }

        public object ExecuteScalarRethrow(string sql)
        {
            using (DbCommand command = _context.Database.Connection.CreateCommand())
            {
                try
                {
                    //convert from command to query, query has parameters, command does not
                    _context.Database.Connection.Open( );
                    command.CommandText = sql;
                    var obj = command.ExecuteScalar();
                    _context.Database.Connection.Close();

                    return obj;
                }
                catch(Exception ex)
                {
                    _context.Database.Connection.Close();
                    throw new ApplicationException(ErrorHandler.BuildErrorMessage(ex, "Error executing SqlQuery"));
                }
            }
        }

        /// <summary>
        /// The caller keeps the returned transaction and ends it with DoneTransaction or
        /// AbortTransaction. SaveChanges and ExecuteSqlCommand calls made while it is open on this
        /// context join it.
        /// </summary>
        public DbContextTransaction BeginTransaction()
        {
            return _context.Database.BeginTransaction();
        }

        public void DoneTransaction(DbContextTransaction txn)
        {
            txn.Commit();
        }

        public void AbortTransaction(DbContextTransaction txn)
        {
            txn.Rollback();
        }

        /// <summary>
        /// Find returns an entity the context already tracks without a query; otherwise it loads by
        /// primary key, and it returns null when no row has that key.
        /// </summary>
        public TEntity GetOne<TEntity>(int id) where TEntity : class
        {
            return _context.Set<TEntity>().Find(id);
        }

        /// <summary>
        /// Attach tracks the entity as Unchanged and returns the same instance, so later edits to
        /// it are saved as updates.
        /// </summary>
        public TEntity Reattach<TEntity>(TEntity entity) where TEntity : class
        {
            return _context.Set<TEntity>().Attach(entity);
        }


        public int? Insert<T>(T item) where T: class, Ided, ITableName
        {
            SqlInserter inserter = new SqlInserter();
            return inserter.Insert(this, item);
        }


        public int? Insert<T>(IEnumerable<T> list) where T: class, Ided, ITableName
        {
            SqlInserter inserter = new SqlInserter();
            return inserter.Insert(this, list);
        }

        /// <summary>
        /// Undoes pending changes in memory only. Modified entries get their original values back
        /// without reloading. Deleted entries are reloaded from the database. Added
        /// entries are detached.
        /// </summary>
        public void RollBack()
        {
            // https://stackoverflow.com/questions/9217024/is-it-possible-to-undo-the-changes-in-db-context
            var changedEntries = _context.ChangeTracker.Entries( );
            foreach (var entry in changedEntries)
            {
                switch (entry.State)
                {
                    case EntityState.Modified:
                        // Copying the original values back and then marking the entry Unchanged
                        // drops the pending update. Unchanged and Detached entries fall through
                        // the switch untouched.
                        entry.CurrentValues.SetValues(entry.OriginalValues);
                        entry.State = EntityState.Unchanged;
                        break;
                    case EntityState.Deleted:
                        entry.Reload();
                        break;
                    case EntityState.Added:
                        entry.State = EntityState.Detached;
                        break;
                }
            }
        }



        //use of repository cache is typically the wrong way to go about this
        //building lists of repos after the fact gives partial execution benefit and not full at this time
        //use this if you need to build a list of all Repositories on a one1handler
        protected List<IRepoAdmin> buildListOfAllRepos<THandler>(THandler t) where THandler: class
        {
            // Reads every public property of t and keeps the values that are IRepoAdmin; null
            // values fail the is test and are skipped.
            var cache = new List<IRepoAdmin>();

            foreach (var prop in t.GetType( ).GetProperties())
            {
                var v = prop.GetValue(t);
                if (v is IRepoAdmin) cache.Add((IRepoAdmin) v);
            }
            return cache;
        }


        /// <summary>
        /// Null until a subclass assigns it, as ImportHandler.BuildRepoCache does, so the lookups
        /// below check it first.
        /// </summary>
        protected List<IRepoAdmin> RepoList { get; set; }

        public IRepository<TEntity> GetRepoForEntityFromCache<TEntity>() where TEntity : class, Ided
        //i tried adding where TCtx : DbContext but then use of this handler forced You to specify the context, naturally I don't want that.Specifying TEntity is all you ought to have to do
        {
            // Returns the first cached repository whose GetBaseType is exactly TEntity, so a
            // subclass of TEntity does not match. The result is null when the cache is unbuilt or
            // nothing matches.
            if (RepoList == null) return null;
            Type t = typeof(TEntity);
            foreach (IRepoAdmin repo in RepoList)
            {
                Type o = repo.GetBaseType();
                if (o.Equals(t)) return (IRepository<TEntity>) repo;
            }

            return null;
        }

        public bool ClearTableForEntity<TEntity>() where TEntity : class
        {
            // Returns true after DeleteAllRows runs on the first matching repository; false means
            // the cache is unbuilt or no repository matched.
            if (RepoList == null) return false;
            Type t = typeof(TEntity);
            foreach (IRepoAdmin repo in RepoList)
            {
                Type o = repo.GetBaseType();
                if (o.Equals(t))
                {
                    repo.DeleteAllRows( );
                    return true;
                }
            }

            return false;
        }


        public void ClearAllTables( )
        {
            // https://stackoverflow.com/questions/2792413/delete-all-rows-in-mysql
            // https://stackoverflow.com/questions/5452760/how-to-truncate-a-foreign-key-constrained-table
            // https://stackoverflow.com/questions/39731014/how-to-truncate-all-tables-with-foreign-keys-at-once

            StringBuilder sql = new StringBuilder();

            // Only base tables whose names do not start with sys are listed. Every later command
            // is built from this temporary list, which is dropped at the end.
            sql.Append( "SELECT* INTO #TEMP FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_TYPE='BASE TABLE' AND (TABLE_NAME NOT LIKE 'sys%');" );

            sql.Append( "DECLARE @CmdAlterPre VARCHAR(255), @CmdCheckPost VARCHAR(255), @CmdNoCheckPost VARCHAR(255)" );
            sql.Append( "SET @CmdAlterPre = 'ALTER TABLE [dbo].[';" );
            sql.Append( "SET @CmdNoCheckPost = '] NOCHECK CONSTRAINT ALL;';" );
            sql.Append( "SET @CmdCheckPost = '] WITH CHECK CHECK CONSTRAINT ALL;';" );

            sql.Append( "DECLARE @CmdSeedPre VARCHAR(255), @CmdSeedPost VARCHAR(255);" );
            sql.Append( "SET @CmdSeedPre = 'DBCC CHECKIDENT (''[dbo].[';" );
            sql.Append( "SET @CmdSeedPost = ']'', RESEED, 0);';" );

            sql.Append( "DECLARE @CmdNoCheck VARCHAR(MAX);" );
            sql.Append( "DECLARE @CmdDelete VARCHAR(MAX);" );
            sql.Append( "DECLARE @CmdSeed VARCHAR(MAX);" );
            sql.Append( "DECLARE @CmdCheck VARCHAR(MAX);" );

            // Each SELECT appends one command per listed table to a single string, with COALESCE
            // starting from empty text; for a table Stand this one gains "ALTER TABLE
            // [dbo].[Stand] NOCHECK CONSTRAINT ALL;". Reseed commands are built only for tables
            // with an identity column.
            sql.Append( "SELECT @CmdNoCheck = COALESCE(@CmdNoCheck, '') + @CmdAlterPre + TABLE_NAME + @CmdNoCheckPost FROM #TEMP;" );
            sql.Append( "SELECT @CmdDelete = COALESCE(@CmdDelete, '') + 'DELETE FROM ' + TABLE_NAME + ';' FROM #TEMP;" );
            sql.Append( "SELECT @CmdSeed = COALESCE(@CmdSeed, '') + @CmdSeedPre + TABLE_NAME + @CmdSeedPost FROM #TEMP WHERE OBJECTPROPERTY(OBJECT_ID('[dbo].[' + TABLE_NAME + ']'), 'TableHasIdentity') = 1;" );
            sql.Append( "SELECT @CmdCheck = COALESCE(@CmdCheck, '') + @CmdAlterPre + TABLE_NAME + @CmdCheckPost FROM #TEMP;" );

            // The order matters. Constraints are turned off so rows can be deleted without regard
            // to foreign-key order. After the deletes, identity tables are reseeded to 0, and
            // constraints come back WITH CHECK, which validates the remaining data.
            sql.Append( "EXECUTE(@CmdNoCheck);" );
            sql.Append( "EXECUTE(@CmdDelete);" );
            sql.Append( "EXECUTE(@CmdSeed);" );
            sql.Append( "EXECUTE(@CmdCheck);" );

            sql.Append( "DROP TABLE #TEMP;" );

            // The batch bypasses change tracking, so entities already loaded in the context are
            // left as they were.
            _context.Database.ExecuteSqlCommand( sql.ToString() );
        }
    }//end class
}//end namespace
