/*
 * Declares the data-access contracts. IRepoAdmin exposes an entity's base type and a call that
 * deletes every row. IRepository<TEntity> is the generic per-table contract for classes
 * implementing Ided. It pairs Get-prefixed and Read-prefixed lookups by id, predicate, parent id
 * or shadow id, and adds queryable entry points, add and remove calls, and a view of the locally
 * held entities with their EntityState. ImportGroup names two groups, app_data and
 * system_defaults.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Data.Entity;
using System.Data.SqlClient;
using System.Linq;
using System.Linq.Expressions;
using Common;

namespace ObneBex {
    // ----------------------------------------------------------------------------------
    //                   admin
    // ----------------------------------------------------------------------------------

    public enum ImportGroup {
        app_data,
        system_defaults,
    }

    /// <summary>
    /// Being non-generic, this lets callers handle repositories of different entity types through
    /// one interface.
    /// </summary>
    public interface IRepoAdmin {
        Type GetBaseType();
        void DeleteAllRows();
    }
    
    // ----------------------------------------------------------------------------------
    //                   Repository - tables
    // ----------------------------------------------------------------------------------

    public interface IRepository<TEntity> where TEntity : class, Ided {
        void DetachEntity(TEntity t);
        void ReloadEntity(TEntity t);
        
        TEntity GetOne(int id);
        TEntity GetOne(Expression<Func<TEntity, bool>> predicate);
        IEnumerable<TEntity> GetAll();
        IEnumerable<TEntity> GetMany(Expression<Func<TEntity, bool>> predicate);
        /// <summary>
        /// Each implementation chooses which foreign key counts as the parent; TreesRepo matches it
        /// against a tree's DataPlotMainId.
        /// </summary>
        IEnumerable<TEntity> GetFromParent(int ParentId);
        Int32 Count();
        Int32 Count(Expression<Func<TEntity, bool>> predicate);
        IEnumerable<object> ShadowGet(int? ShadowId, string ShadowColumn);
        IEnumerable<TEntity> ShadowGet(int ShadowId);
        IEnumerable<object> ShadowRead(int? ShadowId, string ShadowColumn);
        IEnumerable<TEntity> ShadowRead(int ShadowId);

        TEntity ReadOne();
        TEntity ReadOne(int id);
        TEntity ReadOne(Expression<Func<TEntity, bool>> predicate);
        IEnumerable<TEntity> ReadAll();
        IEnumerable<TEntity> ReadMany(Expression<Func<TEntity, bool>> predicate);
        IEnumerable<TResult> SelectiveRead<TResult>(Expression<Func<TEntity, TResult>> converter);   // non-tracking, partial
        IEnumerable<TResult> SelectiveRead<TResult>(Expression<Func<TEntity, bool>> filter,     Expression<Func<TEntity, TResult>> converter);   // non-tracking, partial
        IEnumerable<TEntity> ReadFromParent(int ParentId);
        /// <summary>
        /// Returns an unexecuted query, so callers such as TreesRepo.QueryTrees can add filters
        /// that run in the database.
        /// </summary>
        IQueryable<TEntity> QueryGet();
        IQueryable<TEntity> QueryRead();

        void Add(TEntity entity);
        IEnumerable<TEntity> AddRange(IEnumerable<TEntity> entities);
        void Remove(TEntity entity);
        void RemoveRange(IEnumerable<TEntity> entities);

        /// <summary>
        /// Uses a collection of pairs rather than a dictionary, so many entities can share the same
        /// EntityState key.
        /// </summary>
        ICollection<KeyValuePair<EntityState, TEntity>> GetLocal();
        void ClearCopyId();

     }
}
