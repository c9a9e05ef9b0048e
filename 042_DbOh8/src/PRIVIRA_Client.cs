/*
 * Entity Framework 6 context opened from a caller's connection string or the PRIVIRA_Client config
 * entry, exposing eighteen entity sets such as QMaster, TMASTER and TCRUISE through which callers
 * query rows and stage changes for SaveChanges.
 */
namespace Db_Oh8
{
    using System.Data.Entity;
    using System.Data.Entity.Infrastructure;

    public class PRIVIRA_Client : DbContext
    {
        /// <summary>
        /// DbContext takes this as either "name=Key" or a full connection string; it must also
        /// carry the model mapping, or OnModelCreating throws.
        /// </summary>
        public PRIVIRA_Client(string connectionString)
            : base(connectionString)
        {
        }

    	/// <summary>
    	/// Uses the PRIVIRA_Client entry from the config file.
    	/// </summary>
    	public PRIVIRA_Client()
            : base("name=PRIVIRA_Client")
        {
        }

        /// <summary>
        /// EF calls this only when it has to build a Code First model, so a connection string
        /// without model metadata fails here with UnintentionalCodeFirstException instead of a
        /// model inferred from the classes.
        /// </summary>
        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            throw new UnintentionalCodeFirstException();
        }

        public virtual DbSet<QMaster> QMasters { get; set; }
        public virtual DbSet<TCPYTRST> TCPYTRSTs { get; set; }
        public virtual DbSet<TCPYTRSTT> TCPYTRSTTs { get; set; }
        public virtual DbSet<TCRUISE> TCRUISEs { get; set; }
        public virtual DbSet<THISTORY> THISTORies { get; set; }
        public virtual DbSet<TLandSoil> TLandSoils { get; set; }
        public virtual DbSet<TLSINFO> TLSINFOes { get; set; }
        public virtual DbSet<TMASTER> TMASTERs { get; set; }
        public virtual DbSet<TPLAN> TPLANs { get; set; }
        public virtual DbSet<TPLOTLOC> TPLOTLOCs { get; set; }
        public virtual DbSet<TPLOTMASTER> TPLOTMASTERs { get; set; }
        public virtual DbSet<TPrintJob> TPrintJobs { get; set; }
        public virtual DbSet<TSCALE> TSCALEs { get; set; }
        public virtual DbSet<TSECDATA> TSECDATAs { get; set; }
        public virtual DbSet<TSiteBark> TSiteBarks { get; set; }
        public virtual DbSet<TSTNDD4H> TSTNDD4H { get; set; }
        public virtual DbSet<TSTNDSG> TSTNDSGs { get; set; }
        public virtual DbSet<TSTNDSPC> TSTNDSPCs { get; set; }
    }
}
