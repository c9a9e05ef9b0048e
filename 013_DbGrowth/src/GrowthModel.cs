/*
 * Defines an Entity Framework 6 database-first context over growth data, the entity classes it
 * exposes and a factory that picks the context type for a database mechanism. Callers get a
 * context from Sa22GrowthFactory.Build, which returns the base context for SQL Server or the
 * SQLite subclass, and then query the DbSet properties. Each entity also reports a table name
 * through ITableName, and the site-index group links its map and statics rows both ways through
 * navigation properties.
 */
using System.Collections.Generic;
using System.Data.Entity;
using System.Data.Entity.Infrastructure;
using Common;
using DbDrivers;

namespace Db_Growth
{
    public class Sa22Growth : DbContext
    {
        /// <summary>
        /// Takes either a connection string or a "name=" lookup into the application config, which
        /// is what the parameterless constructor uses.
        /// </summary>
        public Sa22Growth(string connectionString)
            : base(connectionString)
        {
        }

        public Sa22Growth()
            : base("name=Sa22Growth")
        {
        }

        /// <summary>
        /// Throwing here means the model must come from the mapping metadata named in the
        /// connection string, not from code-first conventions.
        /// </summary>
        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            throw new UnintentionalCodeFirstException();
        }

        public virtual DbSet<DataTreeSeg> DataTreeSegs { get; set; }
        /// <summary>
        /// The property names here do not always match the entity class names; DataTreeFv rows are
        /// exposed as DataTreeLandadex and DataStandFv rows as DataStandLandadex.
        /// </summary>
        public virtual DbSet<DataTreeFv> DataTreeLandadex { get; set; }
        public virtual DbSet<DataTreeGrown> DataTreeGrowns { get; set; }
        public virtual DbSet<DataStandFv> DataStandLandadex { get; set; }
        public virtual DbSet<StateCountyLocation> StateCountyLocations { get; set; }
        public virtual DbSet<StateCountyVariant> StateCountyVariants { get; set; }
        public virtual DbSet<GroupSpeciesSiteIndex> GroupSpeciesSiteIndexes { get; set; }
        public virtual DbSet<MapSpeciesSiteIndexGroup> MapSpeciesSiteIndexGroups { get; set; }
        public virtual DbSet<StaticsSpeciesSiteIndex> StaticsSpeciesSiteIndexes { get; set; }
    }

    public class Sa22GrowthFactory
    {
        /// <summary>
        /// Returns null for any mechanism not handled by the switch, so callers must check the
        /// result.
        /// </summary>
        public static Sa22Growth Build(DbMechanism mech, string connectionString)
        {
            switch (mech)
            {
                case DbMechanism.EF6_MSSQQL:
                    // A null connection string falls back to the named config entry, while any
                    // non-null string, even an empty one, is passed through as is.
                    return connectionString != null ? new Sa22Growth(connectionString) : new Sa22Growth();
                case DbMechanism.EF6_SQLITE:
                    // The SQLite branch has no fallback and passes connectionString on unchanged,
                    // including null.
                    return new Sa22GrowthSqliteStub(connectionString);
            }

            return null;
        }
    }

    public class DataStandFv : Ided, ITableName
    {
        public int Id { get; set; }
        public int? DataStandMainId  { get; set; }
        public string Variant  { get; set; }
        public int? Location  { get; set; }

        /// <summary>
        /// The returned name matches the DbSet property name, not the class name.
        /// </summary>
        public string TableName()
        {
            return "DataStandLandadex";
        }
    }

    public class DataTreeFv : Ided, ITableName
    {
        public int Id { get; set; }
        public int? DataTreeMainId  { get; set; }
        public int? Year  { get; set; }
        public int? Age  { get; set; }
        public double? Dbh  { get; set; }
        public double? Tpa  { get; set; }
        public double? TotalHeight  { get; set; }
        public int? CR  { get; set; }
        public int? DataStandMainId  { get; set; }
        public double? FakeTreeId  { get; set; }
        public int? StaticSpeciesId  { get; set; }
        public string StatusCode  { get; set; }
        public int? OrigAge  { get; set; }

        public string TableName()
        {
            return "DataTreeLandadex";
        }
    }

    public class DataTreeGrown : Ided, ITableName
    {
        public int Id { get; set; }
        public int? DataStandMainId  { get; set; }
        public int? DataTreeMainId  { get; set; }
        public int? Year  { get; set; }
        public int? Age  { get; set; }
        public double? Dbh  { get; set; }
        public double? Tpa  { get; set; }
        public double? TotalHeight  { get; set; }
        public int? CR  { get; set; }
        public int? StaticSpeciesId  { get; set; }
        public string StatusCode  { get; set; }
        public int? OrigAge  { get; set; }

        public string TableName()
        {
            return "DataTreeGrown";
        }
    }

    public class DataTreeSeg : Ided, ITableName
    {
        public int Id { get; set; }
        /// <summary>
        /// The nullable byte limits segment numbers to 0 through 255.
        /// </summary>
        public byte? SegmentNumber { get; set; }
        public int DataTreeMainId { get; set; }
        public int? ClassesLogSortId { get; set; }
        public int? ClassesLogGradeId { get; set; }
        public string GradeCode { get; set; }
        public string SortCode { get; set; }
        public bool IsLengthDashDash { get; set; }
        public short? Length { get; set; }
        public short? BdFtLD { get; set; }
        public short? BdFtDD { get; set; }
        public short? CuFtLD { get; set; }
        public short? CuFtDD { get; set; }
        public string Comments { get; set; }
        public string BdFtPD { get; set; }
        public int? InternalCopyId { get; set; }
        public int? DataStandMainId { get; set; }

        /// <summary>
        /// MemberwiseClone makes a shallow copy; because every member is a value type or a string,
        /// the copy shares no mutable state with the source, but Id and InternalCopyId are copied
        /// as they stand.
        /// </summary>
        public DataTreeSeg copy()
        {
            return (DataTreeSeg) MemberwiseClone();
        }

        public string TableName()
        {
            // The returned name is "DataTreeSegment", which differs from both the class name and
            // the DataTreeSegs property.
            return "DataTreeSegment";
        }
    }

    public class StateCountyLocation : Ided, ITableName
    {
        public string TableName()
        {
            return "StateCountyLocation";
        }

        public int Id { get; set; }
        public string StateAbbr   { get; set; }
        public string CountyName   { get; set; }
        public int? Location   { get; set; }
        public int? SortOrder   { get; set; }
    }

    public class StateCountyVariant : Ided, ITableName
    {
        public string TableName()
        {
            return "StateCountyVariant";
        }

        public int Id { get; set; }
        public string StateAbbr   { get; set; }
        public string CountyName   { get; set; }
        public string Variant   { get; set; }
        public int? SortOrder   { get; set; }
    }

    public class MapSpeciesSiteIndexGroup : Ided, ITableName
    {
        public string TableName()
        {
            return "MapSpeciesSiteIndexGroup";
        }

        public int Id { get; set; }
        public string SpcsAbrv { get; set; }
        /// <summary>
        /// This is a non-nullable foreign key, so every map row must point to a group; the virtual
        /// navigation below lets Entity Framework load that group lazily through a proxy.
        /// </summary>
        public int GroupSpeciesSiteIndexId { get; set; }

        public virtual GroupSpeciesSiteIndex GroupSpeciesSiteIndex { get; set; }
    }

    public class GroupSpeciesSiteIndex : Ided, ITableName
    {
        public string TableName()
        {
            return "GroupSpeciesSiteIndex";
        }

        /// <summary>
        /// Both collections start empty so a newly built group can have children added without null
        /// checks.
        /// </summary>
        public GroupSpeciesSiteIndex()
        {
            MapSpeciesSiteIndexGroups = new HashSet<MapSpeciesSiteIndexGroup>();
            StaticsSpeciesSiteIndexes = new HashSet<StaticsSpeciesSiteIndex>();
        }

        public int Id { get; set; }
        public string SpcsGroupName   { get; set; }
        public bool? NoAction   { get; set; }

        public virtual ICollection<MapSpeciesSiteIndexGroup> MapSpeciesSiteIndexGroups { get; set; }
        public virtual ICollection<StaticsSpeciesSiteIndex> StaticsSpeciesSiteIndexes { get; set; }
    }

    public class StaticsSpeciesSiteIndex : Ided, ITableName
    {
        public string TableName()
        {
            return "StaticsSpeciesSiteIndex";
        }

        public int Id { get; set; }
        /// <summary>
        /// Like the map rows, each statics row needs a group id, which links it back through the
        /// GroupSpeciesSiteIndex navigation.
        /// </summary>
        public int GroupSpeciesSiteIndexId { get; set; }
        public long? SaSiteIndex  { get; set; }
        public long? LandadexSiteIndex  { get; set; }
        public long? YearsToBaseAge  { get; set; }

        public virtual GroupSpeciesSiteIndex GroupSpeciesSiteIndex { get; set; }
    }
}
