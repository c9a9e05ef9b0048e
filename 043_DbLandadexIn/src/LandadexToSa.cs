/*
 * Provides an Entity Framework 6 context exposing the three LANDADEX tables as sets. It is built
 * either from a given connection string or from the configured connection named LandadexToSa.
 */
using System.Data.Entity;
using System.Data.Entity.Infrastructure;
using Common;
using DbDrivers;
using System.ComponentModel.DataAnnotations;
using System.Data.Entity.ModelConfiguration;

namespace Db_LandadexIn
{
    public class LandadexToSa : DbContext
    {
        public LandadexToSa(string connectionString) : base(connectionString)
        {
        }

        /// <summary>
        /// Reads the connection string named LandadexToSa from the application configuration.
        /// </summary>
        public LandadexToSa() : base("name=LandadexToSa")
        {
        }
         
        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            // Throwing here means the model cannot be built by Code First conventions and must
            // come from mapping metadata supplied through the connection string.
            throw new UnintentionalCodeFirstException();
        }

        public virtual DbSet<LANDADEX_Cases> LANDADEX_Cases { get; set; }
        public virtual DbSet<LANDADEX_Summary2> LANDADEX_Summary2 { get; set; }
        public virtual DbSet<LANDADEX_TreeList> LANDADEX_TreeList { get; set; }
    }
}
