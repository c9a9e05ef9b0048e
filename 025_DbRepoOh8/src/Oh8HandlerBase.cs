/*
 * Holds an optional DbContext, disposes it at most once, and looks up reader properties by name
 * through reflection.
 */
using System;
using System.Data.Entity;
using System.Reflection;

using DbDrivers;

namespace DbRepo_Oh8
{
    public abstract class Oh8HandlerBase : IDisposable
    {
        protected DbContext _context;
        public Oh8HandlerBase( ) { }
        public Oh8HandlerBase(DbContext context){_context = context;}

        public void Dispose()
        {
            if(_context != null)
            {
                _context.Dispose();
            }
            _context = null;
        }

        /// <summary>
        /// GetProperty matches a public property of the runtime type by exact name. An unknown name
        /// yields null, and a property value that is not an IReader&lt;TEntity&gt; throws on the
        /// cast.
        /// </summary>
        public IReader<TEntity> GetRepoByName<TEntity>(string RepoName) where TEntity : class
        {
            return (IReader<TEntity>)this.GetType().GetProperty(RepoName)?.GetValue(this, null);
        }
        public void ToggleAutoDetect( bool onoff ) { _context.Configuration.AutoDetectChangesEnabled = onoff; }
    }
}
