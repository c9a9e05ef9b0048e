/*
 * Opens one database connection per SpeedReader and shares it across a fixed set of typed readers.
 * Each reader is a SpeedDriver that runs its own default SQL and turns rows into objects. The
 * handler type passed to the constructor picks which database's connector is used; the connection
 * is opened at once, then init creates every reader with this object as its parent. Readers take
 * the connection from the parent instead of opening their own, so disposing the SpeedReader closes
 * it for all of them. SpeedCommon holds an SQL preamble that loads a comma-separated id list into
 * a temporary table.
 */
using System;
using DbDrivers;
using System.Collections.Generic;
using System.Data.Common;
using Common;

namespace ObneBex
{
    public class SpeedReader:IDisposable
    {
        #region Fields
        bool _disposed;
        DbConnection _connection;
        #endregion
        #region Destructor
        /// <summary>
        /// The _disposed flag makes repeated calls do nothing. The connection is closed and
        /// disposed only when disposing is true, but the field is cleared either way.
        /// </summary>
        protected virtual void Dispose( bool disposing )
        {
            if( _disposed )
            {
                return;
            }
            if( disposing )
            {
                if(_connection != null)
                {
                    if( _connection.State == System.Data.ConnectionState.Open )
                        _connection.Close();
                    _connection.Dispose();
                }
            }
            _connection = null;
            _disposed = true;
        }

        public void Dispose()
        => Dispose( true );
        #endregion
        #region Canbe
        /// <summary>
        /// Each of these fields is assigned once by init and shares this object's connection.
        /// </summary>
        public SpeedStateReader States;
        public SpeedCountyReader Counties;
        public SpeedStandReader Stands;
        public SpeedPlotReader Plots;
        public SpeedTreeReader Trees;
        public SpeedTreeReader_Alternate Trees_Alternate;
        public SpeedSegmentReader Segments;
        public SpeedSegmentReader_Alternate Segments_Alternate;
        public SpeedStatsReader StatsSdCl;
        public SpeedHeaderReader Headers;
        public SpeedStandViewReader StandViews;
        public SpeedSiteIndexReader SiteIndices;
        public SpeedGrowthReader Growth;
        public SpeedGrownTreeReader GrownTrees;
        public SpeedPlotDetailsReader PlotDetails;
        public SpeedTreeDetailsReader TreeDetails;
        public SpeedSegDetailsReader SegDetails;
        public SpeedSectionCountReader SectionCounts;
        public SpeedNtnsAcreageReader NtnsAcreage;
        public SpeedTractReader TractAcreage;
        public SpeedNormalityFormReader NormalityForm;
        public SpeedAtmReader Atms;
        #endregion
        #region Constructors
        public SpeedReader(GrowthHandler db)
        {
            // Mechanism is set before the connection opens. If Open throws, the constructor fails
            // before any reader is created.
            Mechanism = ConnectorFactory._connectors.GetMechanism( Common.WhichDb.SuperAceGrowth );
            var connect = ConnectorFactory._connectors.GetConnector( Common.WhichDb.SuperAceGrowth );
            _connection = getConnection( connect );
            init( connect );
        }

        public SpeedReader(One8Handler db)
        {
            Mechanism = ConnectorFactory._connectors.GetMechanism( Common.WhichDb.SuperAce22 );
            var connect = ConnectorFactory._connectors.GetConnector( Common.WhichDb.SuperAce22 );
            _connection = getConnection( connect );
            init( connect );
        }
        #endregion

        internal DbConnection Connection => _connection;
        public DbMechanism Mechanism { get; private set; }

        /// <summary>
        /// Builds the connection from the connector's own connection string and opens it right
        /// away. It stays open until Dispose.
        /// </summary>
        DbConnection getConnection(DbBase connect)
        {
            var conn_str = connect.ConnectionString;
            var conn = connect.BuildConnection( conn_str );
            conn.Open();
            return conn;
        }

        /// <summary>
        /// Every reader receives this parent, for the shared connection, and the connector, which
        /// goes on to SqlReader's base constructor.
        /// </summary>
        void init(DbBase connect)
        {
            States = new SpeedStateReader( this, connect );
            Counties = new SpeedCountyReader( this, connect );
            Stands = new SpeedStandReader( this, connect );
            Plots = new SpeedPlotReader( this, connect );
            Trees = new SpeedTreeReader( this, connect );
            Trees_Alternate = new SpeedTreeReader_Alternate( this, connect );
            Segments = new SpeedSegmentReader( this, connect );
            Segments_Alternate = new SpeedSegmentReader_Alternate( this, connect );
            StatsSdCl = new SpeedStatsReader( this, connect );
            Headers = new SpeedHeaderReader( this, connect );
            StandViews = new SpeedStandViewReader( this, connect );
            SiteIndices = new SpeedSiteIndexReader( this, connect );
            Growth = new SpeedGrowthReader( this, connect );
            GrownTrees = new SpeedGrownTreeReader( this, connect );
            PlotDetails = new SpeedPlotDetailsReader( this, connect );
            TreeDetails = new SpeedTreeDetailsReader( this, connect );
            SegDetails = new SpeedSegDetailsReader( this, connect );
            SectionCounts = new SpeedSectionCountReader( this, connect );
            NtnsAcreage = new SpeedNtnsAcreageReader( this, connect );
            TractAcreage = new SpeedTractReader( this, connect );
            NormalityForm = new SpeedNormalityFormReader( this, connect );
            Atms = new SpeedAtmReader( this, connect );
        }
    }
    /// <summary>
    /// Base for the typed readers. It overrides getConnection so SqlReader runs on the parent's
    /// open connection, and both Read overloads run the DefaultSql that each subclass supplies.
    /// </summary>
    public abstract class SpeedDriver<T>:SqlReader<T>where T:class
    {
        protected SpeedReader _parent;

        public SpeedDriver(SpeedReader parent, DbBase connect)
            : base( connect ) => _parent = parent;

        /// <summary>
        /// Yields null once the parent has been disposed.
        /// </summary>
        protected override DbConnection getConnection()
            => _parent.Connection;
        
        protected abstract string DefaultSql { get; }

        public virtual List<T> Read() => base.ReadSql(DefaultSql);

        /// <summary>
        /// Runs the same DefaultSql with the given parameters bound, so a subclass whose query
        /// names parameters needs this overload.
        /// </summary>
        public virtual List<T> Read(params DbParameter[] prms)
            => base.ReadSql(DefaultSql, prms);

    }

    class SpeedCommon
    {
        public static string sql_list_preamble = @"
PRAGMA temp_store = 2;
DROP TABLE IF EXISTS _Ids;
CREATE TEMP TABLE IF NOT EXISTS _Ids (csv INTEGER);

WITH split(word, str, hascomma) AS(
    VALUES('', @id_list, 1)
    UNION ALL SELECT
    SUBSTR(str, 0,
        CASE WHEN INSTR(str, ',')
        THEN INSTR(str, ',')
        ELSE LENGTH(str)+1 end),
    LTRIM(SUBSTR(str, INSTR(str, ',')), ','),
    INSTR(str, ',')
    FROM split
    WHERE hascomma
)
-- SELECT trim(word) FROM split WHERE word != '';
    INSERT OR REPLACE INTO _Ids(csv)
    SELECT CAST(trim(word) AS INTEGER) FROM split WHERE word != '';
";
    }
}
