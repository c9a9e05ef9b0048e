using Common;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;

namespace DbDrivers
{
    public class ConnectorFactory
    {
        public ConnectorFactory()
        { }

        public static Connectors _connectors = new Connectors();
    }

    /// <summary>
    /// Holds one mechanism and one connector for each WhichDb. Changing the mechanism replaces the
    /// connector, and with it any connection string and context set on the old one.
    /// </summary>
    public class Connectors
    {
        Dictionary<WhichDb, DbMechanism> _mechs = new Dictionary<WhichDb, DbMechanism>();

        Dictionary<WhichDb, DbBase> _connects = new Dictionary<WhichDb, DbBase>();


        public DbMechanism One8Mechanism 
        { 
            get=> _one8mechanism;
            // Setting this rebuilds the connectors for the databases in its group, even when the
            // value has not changed.
            set
            {
                _one8mechanism = value;
                SetMechanism(WhichDb.ImportManager, _one8mechanism);
                SetMechanism(WhichDb.SuperAce22, _one8mechanism);
                SetMechanism(WhichDb.Sa22Growth, _one8mechanism);
                SetMechanism(WhichDb.SaToLandadex, _one8mechanism);
                SetMechanism(WhichDb.LandadexToSa, _one8mechanism);
            } 
        } 
        public DbMechanism Oh8Mechanism
        {
            get => _oh8mechanism;
            set
            {
                _oh8mechanism = value;
                SetMechanism(WhichDb.SaTemplate, _oh8mechanism);
                SetMechanism(WhichDb.SADatabase, _oh8mechanism);
                SetMechanism(WhichDb.ImUpdate, _oh8mechanism);
            }
        }
        private DbMechanism _one8mechanism = DbMechanism.AdoMsSql;
        private DbMechanism _oh8mechanism = DbMechanism.AdoMsSql;



        /// <summary>
        /// Every WhichDb used later has to be registered here. Otherwise GetConnector and
        /// SetContext throw KeyNotFoundException.
        /// </summary>
        public Connectors()
        {
            SetMechanism(WhichDb.ImportManager, _one8mechanism);
            SetMechanism(WhichDb.SuperAce22, _one8mechanism);
            SetMechanism(WhichDb.Sa22Growth, _one8mechanism);
            SetMechanism(WhichDb.SaToLandadex, _one8mechanism);
            SetMechanism(WhichDb.LandadexToSa, _one8mechanism);
            SetMechanism(WhichDb.SaTemplate, _oh8mechanism);
            SetMechanism(WhichDb.SADatabase, _oh8mechanism);
            SetMechanism(WhichDb.ImUpdate, _oh8mechanism);
            SetMechanism(WhichDb.PocketLandadex, DbMechanism.CsvPocket);
            SetMechanism(WhichDb.Sa20, DbMechanism.CsvSa20);
            SetMechanism(WhichDb.LandadexMaster, DbMechanism.CsvLandadex);
            SetMechanism(WhichDb.Gis, DbMechanism.GisAdo);
        }

        public void ClearConnectors()
        {
            foreach (var x in _connects.ToList())
            {
                // Keys are kept and values set to null, so a later GetContext on a cleared entry
                // throws NullReferenceException instead of KeyNotFoundException.
                _connects[x.Key] = null;
            }
            foreach (var x in _mechs.ToList())
            {
                _mechs[x.Key] = DbMechanism.None;
            }
        }

        public void ClearConnector(WhichDb which)
        {
            _connects[which] = null;
            _mechs[which] = DbMechanism.None;
        }

        public bool SetDbConnection(WhichDb which, string server, string dbOrFileName)
        {
            if (!_connects.ContainsKey(which))
                return false;
            // A None mechanism has a null connector, and this check keeps the call below from
            // running on it.
            if (_mechs[which] == DbMechanism.None)
                return false;
            return _connects[which].SetDbConnector(server, dbOrFileName);
        }

        public bool SetMechanism(WhichDb which, DbMechanism mech)
        {
            _mechs[which] = mech;
            var ssdlbase = getSsdlBase(which);
            _connects[which] = createDbConnector(ssdlbase, mech);
            return true;
        }

        public DbBase GetConnector(WhichDb which)
        {
            return _connects[which];
        }

        public DbMechanism GetMechanism(WhichDb which)
        {
            return _mechs[which];
        }

        public void SetContext(WhichDb which, DbContext context)
        {
            _connects[which].Context = context;
        }

        public DbContext GetContext(WhichDb which)
        {
            return _connects[which].Context;
        }



        /// <summary>
        /// Databases not listed here get no EF metadata name, so their Ef6ConnectionString carries
        /// no metadata.
        /// </summary>
        private string getSsdlBase(WhichDb which)
        {
            switch (which)
            {
                case WhichDb.SuperAce22:
                    return "SuperAce22";
                case WhichDb.Sa22Growth:
                    return "Sa22Growth";
                case WhichDb.SaToLandadex:
                    return "SaToLandadex";
                case WhichDb.LandadexToSa:
                    return "LandadexToSa";
                case WhichDb.ImportManager:
                    return "ImportManager";
                default:
                    return null;
            }
        }

        private DbBase createDbConnector(string SsdlBase, DbMechanism mech)
        {
            switch (mech)
            {
                case DbMechanism.None:
                    return null;
                case DbMechanism.AdoJet:
                    return new DbJetAdo(SsdlBase);
                case DbMechanism.AdoSqlite:
                    return new DbSqlite(SsdlBase);
                case DbMechanism.AdoMsSql:
                    return new DbMsSql(SsdlBase);
                case DbMechanism.AdoSqlce:
                    return new DbSqlCe(SsdlBase);

                case DbMechanism.CsvPocket:
                    return new DbPocketEasyCsv();
                case DbMechanism.CsvSa20:
                    return new DbSa20Csv();
                case DbMechanism.CsvLandadex:
                    return new DbLandadexCsv();
                case DbMechanism.GisAdo:
                    return new DbGisAdo();
            }
            // Only reached for enum values not handled above.
            return new DbJetAdo(SsdlBase);
        }


    }
}
