/*
 * Entity Framework 6 context for forty entity sets, opened from a given connection string or the
 * PRIVIRA_Flip config entry. Many of the shown row types it serves, such as TAge, TDamage and
 * TLandForm, share one shape of Table_Name, Code, Description and Id. Others, such as
 * TCruAdjustment, TForm and TCOST, carry a Species column alongside numeric values. Callers read
 * and change rows through the DbSet properties and persist them with SaveChanges.
 */
namespace Db_Oh8
{
    using System.Data.Entity;
    using System.Data.Entity.Infrastructure;

    public class PRIVIRA_Flip : DbContext
    {
        /// <summary>
        /// Handed unchanged to DbContext; a plain database connection string without model metadata
        /// leads to the exception thrown by OnModelCreating.
        /// </summary>
        public PRIVIRA_Flip(string connectionString)
            : base(connectionString)
        {
        }

    	/// <summary>
    	/// Reads the connection named PRIVIRA_Flip from the application config file. Construction
    	/// fails if that entry is missing.
    	/// </summary>
    	public PRIVIRA_Flip()
            : base("name=PRIVIRA_Flip")
        {
        }

        /// <summary>
        /// EF reaches this only when building a Code First model; throwing
        /// UnintentionalCodeFirstException stops the context from inferring tables from these
        /// classes.
        /// </summary>
        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            throw new UnintentionalCodeFirstException();
        }

        public virtual DbSet<TAge> TAges { get; set; }
        public virtual DbSet<TAspect> TAspects { get; set; }
        public virtual DbSet<TCatagory> TCatagories { get; set; }
        public virtual DbSet<TComponent> TComponents { get; set; }
        public virtual DbSet<TCOST> TCOSTs { get; set; }
        public virtual DbSet<TCruAdjustment> TCruAdjustments { get; set; }
        public virtual DbSet<TCruSy> TCruSys { get; set; }
        public virtual DbSet<TCrwnPos> TCrwnPos { get; set; }
        public virtual DbSet<TCrwnRatio> TCrwnRatios { get; set; }
        public virtual DbSet<TDamage> TDamages { get; set; }
        public virtual DbSet<TEnvir> TEnvirs { get; set; }
        public virtual DbSet<TForm> TForms { get; set; }
        public virtual DbSet<THarvest> THarvests { get; set; }
        public virtual DbSet<THistPlan> THistPlans { get; set; }
        public virtual DbSet<TInvAdjustment> TInvAdjustments { get; set; }
        public virtual DbSet<TLandForm> TLandForms { get; set; }
        public virtual DbSet<TNormal> TNormals { get; set; }
        public virtual DbSet<TNormalX> TNormalXes { get; set; }
        public virtual DbSet<TNStock> TNStocks { get; set; }
        public virtual DbSet<TNTimber> TNTimbers { get; set; }
        public virtual DbSet<TPRICE> TPRICEs { get; set; }
        public virtual DbSet<TPROJECT> TPROJECTs { get; set; }
        public virtual DbSet<TRoad> TRoads { get; set; }
        public virtual DbSet<TSeedZone> TSeedZones { get; set; }
        public virtual DbSet<TSlash> TSlashes { get; set; }
        public virtual DbSet<TSoil> TSoils { get; set; }
        public virtual DbSet<TSORGRD> TSORGRDs { get; set; }
        /// <summary>
        /// Property names do not always follow the type names: TSPECy rows are reached as TSPECIES
        /// and TStatu rows as TStatus, so callers must use the property names as written.
        /// </summary>
        public virtual DbSet<TSPECy> TSPECIES { get; set; }
        public virtual DbSet<TStatu> TStatus { get; set; }
        public virtual DbSet<TStream> TStreams { get; set; }
        public virtual DbSet<TT5> TT5 { get; set; }
        public virtual DbSet<TTax> TTaxes { get; set; }
        public virtual DbSet<TTreatment> TTreatments { get; set; }
        public virtual DbSet<TTreeSrc> TTreeSrcs { get; set; }
        public virtual DbSet<TVeg> TVegs { get; set; }
        public virtual DbSet<TVigor> TVigors { get; set; }
        public virtual DbSet<TWeight> TWeights { get; set; }
        public virtual DbSet<TWoodType> TWoodTypes { get; set; }
        public virtual DbSet<TYIELD> TYIELDs { get; set; }
        public virtual DbSet<Tyldref> Tyldrefs { get; set; }
    }
}
