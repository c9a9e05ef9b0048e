using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using Common;
using DbDrivers;
using Db_Two2;
using Db_Two2Csv;
using Db_Import;
using Db_Growth;
using Db_LandadexIn;
using Db_LandadexOut;
using Db_PocketEasy;
using Db_CsvLandadexIn;
using Db_GisIn;
using DbRepo_Oh8;
using ObneBex;

namespace DbAccess
{
    /// <summary>
    /// One entry to every database. Each handler is made when first read and kept for the life of
    /// this instance, so repeated reads give the same handler; the connectors come from
    /// ConnectorFactory, set up by DbConfigure. The database given at construction is only the
    /// primary one: any handler may still be asked for.
    /// </summary>
    public class DbHandler : IDisposable
    {
        readonly WhichDb? _which;
        readonly Dictionary<WhichDb, object> _handlers = new Dictionary<WhichDb, object>();

        public DbHandler() { }

        public DbHandler(WhichDb which) { _which = which; }

        static DbBase connector(WhichDb which) => ConnectorFactory._connectors.GetConnector(which);

        static DbMechanism mech(WhichDb which) => ConnectorFactory._connectors.GetMechanism(which);

        T get<T>(WhichDb which, Func<T> create) where T : class
        {
            if (!_handlers.TryGetValue(which, out var h))
                _handlers[which] = h = create();
            return (T)h;
        }

        public One8Handler _One8Handler => get(WhichDb.SuperAce22, () =>
        {
            var h = new One8Handler(SuperAceDbFactory.Build(mech(WhichDb.SuperAce22), connector(WhichDb.SuperAce22).Ef6ConnectionString));
            h.Speedy = new SpeedReader(h);
            return h;
        });

        public GrowthHandler _GrowthHandler => get(WhichDb.SuperAceGrowth, () =>
        {
            var h = new GrowthHandler(Sa22GrowthFactory.Build(mech(WhichDb.SuperAceGrowth), connector(WhichDb.SuperAceGrowth).Ef6ConnectionString));
            h.Speedy = new SpeedReader(h);
            return h;
        });

        public ImportHandler _ImportHandler => get(WhichDb.Import, () =>
            new ImportHandler(Db_ImporterFactory.Build(mech(WhichDb.Import), connector(WhichDb.Import).Ef6ConnectionString)));

        public LandadexToSaHandler _LandadexToSaHandler => get(WhichDb.LandadexToSa, () =>
            new LandadexToSaHandler(LandadexToSaFactory.Build(mech(WhichDb.LandadexToSa), connector(WhichDb.LandadexToSa).Ef6ConnectionString)));

        public SaToLandadexHandler _SaToLandadexHandler => get(WhichDb.SaToLandadex, () =>
            new SaToLandadexHandler(SaToLandadexFactory.Build(mech(WhichDb.SaToLandadex), connector(WhichDb.SaToLandadex).Ef6ConnectionString)));

        public One8CsvHandler _One8CsvHandler => get(WhichDb.SuperAce2020, () => new One8CsvHandler((DbSa20Csv)connector(WhichDb.SuperAce2020)));

        public PocketEasyHandler _PocketEasyHandler => get(WhichDb.PocketEasy, () => new PocketEasyHandler((DbPocketEasyCsv)connector(WhichDb.PocketEasy)));

        public LandadexCsvHandler _LandadexCsvHandler => get(WhichDb.CsvLandadexIn, () => new LandadexCsvHandler((DbLandadexCsv)connector(WhichDb.CsvLandadexIn)));

        public GisInHandler _GisInHandler => get(WhichDb.GisIn, () => new GisInHandler((DbGisAdo)connector(WhichDb.GisIn)));

        public ClientHandler _ClientHandler => get(WhichDb.Client, () => new ClientHandler(connector(WhichDb.Client)?.ConnectionString));

        public DefaultHandler _DefaultHandler => get(WhichDb.Default, () => new DefaultHandler(connector(WhichDb.Default)?.ConnectionString));

        public FlipHandler _FlipHandler => get(WhichDb.Flip, () => new FlipHandler(connector(WhichDb.Flip)?.ConnectionString));

        /// <summary>Change tracking on or off for every EF handler made so far.</summary>
        public void ToggleAutoDetect(bool onoff)
        {
            foreach (var h in _handlers.Values)
                (h as HandlerBase)?.ToggleAutoDetect(onoff);
        }

        /// <summary>Drops the handler of that database; the next read makes a fresh one.</summary>
        public void RenewContext(WhichDb which)
        {
            if (_handlers.TryGetValue(which, out var h))
            {
                _handlers.Remove(which);
                (h as IDisposable)?.Dispose();
            }
        }

        /// <summary>Renews every handler made so far.</summary>
        public void RenewContext()
        {
            foreach (var which in new List<WhichDb>(_handlers.Keys))
                RenewContext(which);
        }

        public void Dispose() => RenewContext();

        public static bool SetDbConnection(WhichDb which, string server, string dbOrFile) =>
            ConnectorFactory._connectors.SetDbConnection(which, server, dbOrFile);

        /// <summary>The server of that database, or the folder of a file database.</summary>
        public static string GetCurrentDbServer(WhichDb which)
        {
            var c = connector(which);
            if (c?.DbFilename == null) return null;
            return mech(which) == DbMechanism.EF6_MSSQQL
                ? new SqlConnectionStringBuilder(c.ConnectionString).DataSource
                : Path.GetDirectoryName(Path.GetFullPath(c.DbFilename));
        }

        /// <summary>The database name, or the file of a file database.</summary>
        public static string GetCurrentDbDatabase(WhichDb which) => connector(which)?.DbFilename;
    }
}
