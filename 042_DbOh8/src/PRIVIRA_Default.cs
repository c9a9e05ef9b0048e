/*
 * Entity Framework 6 context for seven tables, among them TCruInp, TLogStk, TReportFormat and
 * TStndTbl, opened from the PRIVIRA_Default config entry or from a connection string given by the
 * caller.
 */
namespace Db_Oh8
{
    using System.Data.Entity;
    using System.Data.Entity.Infrastructure;

    public class PRIVIRA_Default : DbContext
    {
        public PRIVIRA_Default(string connectionString)
            : base(connectionString)
        {
        }


    	/// <summary>
    	/// Uses the PRIVIRA_Default entry from the config file.
    	/// </summary>
    	public PRIVIRA_Default()
            : base("name=PRIVIRA_Default")
        {
        }

        /// <summary>
        /// Throws whenever EF would fall back to Code First, so the connection string must supply
        /// the model.
        /// </summary>
        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            throw new UnintentionalCodeFirstException();
        }

        public virtual DbSet<TCruInp> TCruInps { get; set; }
        public virtual DbSet<TLogStk> TLogStks { get; set; }
        public virtual DbSet<TReportFormat> TReportFormats { get; set; }
        public virtual DbSet<TSpSrGr> TSpSrGrs { get; set; }
        public virtual DbSet<TSTNDSIZ> TSTNDSIZs { get; set; }
        public virtual DbSet<TStndTbl> TStndTbls { get; set; }
        public virtual DbSet<TTable> TTables { get; set; }
    }
}
