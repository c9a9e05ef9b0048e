/*
 * Entity Framework 6 context exposing the import entities as DbSets. The parameterless constructor
 * looks up the connection string named Db_Importer in configuration, and the other constructor
 * takes one directly.
 */
namespace Db_Import
{
    using System.Data.Entity;
    using System.Data.Entity.Infrastructure;
    
    public class Db_Importer : DbContext
    {
        public Db_Importer(string connectionString)
            : base(connectionString)
        {
        }

        public Db_Importer()
            : base("name=Db_Importer")
        {
        }

        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            // Throwing here blocks code-first model building, so the model must come from metadata
            // named in the connection string.
            throw new UnintentionalCodeFirstException();
        }
    
        public virtual DbSet<CompanyMain> CompanyMains { get; set; }
        public virtual DbSet<ImportSession> ImportSessions { get; set; }
        public virtual DbSet<ImportStage> ImportStages { get; set; }
        public virtual DbSet<ImportSessionStatu> ImportSessionStatus { get; set; }
        public virtual DbSet<CompanyFolder> CompanyFolders { get; set; }
        public virtual DbSet<DataProjectMain> DataProjectMains { get; set; }
    }
}
