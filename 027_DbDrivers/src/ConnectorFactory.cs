/*
 * Keeps one database mechanism and one DbBase connector for each WhichDb value, in a single static
 * Connectors instance reached through ConnectorFactory._connectors. SetMechanism records the
 * mechanism and always replaces the connector with a new one from createDbConnector, so a
 * connection string or context set on the previous connector is lost. One8Mechanism and
 * Oh8Mechanism each set one mechanism for a fixed group of databases at once. SetDbConnection then
 * configures a registered connector with a server and a database or file name. GetConnector,
 * GetContext and SetContext hand out or change what that connector holds.
 */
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

        /// <summary>
        /// Created with the class, so every caller shares these connectors.
        /// </summary>
        public static Connectors _connectors = new Connectors();
    }

    public class Connectors
    {
        /// <summary>
        /// Both dictionaries get their keys through SetMechanism. The constructor registers twelve
        /// WhichDb values; any other value has no entry until SetMechanism adds it, and
        /// GetConnector, GetMechanism and the context methods throw KeyNotFoundException for it.
        /// </summary>
        Dictionary<WhichDb, DbMechanism> _mechs = new Dictionary<WhichDb, DbMechanism>();

        Dictionary<WhichDb, DbBase> _connects = new Dictionary<WhichDb, DbBase>();


        public DbMechanism One8Mechanism 
        { 
            get=> _one8mechanism;
            // Each assignment replaces all five connectors of this group, even when the mechanism
            // is unchanged, so their connection settings have to be applied again through
            // SetDbConnection.
            set
            {
                _one8mechanism = value;
                SetMechanism(WhichDb.Import, _one8mechanism);
                SetMechanism(WhichDb.SuperAce22, _one8mechanism);
                SetMechanism(WhichDb.SuperAceGrowth, _one8mechanism);
                SetMechanism(WhichDb.SaToLandadex, _one8mechanism);
                SetMechanism(WhichDb.LandadexToSa, _one8mechanism);
            } 
        } 
        public DbMechanism Oh8Mechanism
        {
            get => _oh8mechanism;
            // Replaces the Default, Client and Flip connectors. AdoReader builds its connections
            // through the Client one, so readers use the new provider on their next query.
            set
            {
                _oh8mechanism = value;
                SetMechanism(WhichDb.Default, _oh8mechanism);
                SetMechanism(WhichDb.Client, _oh8mechanism);
                SetMechanism(WhichDb.Flip, _oh8mechanism);
            }
        }
        private DbMechanism _one8mechanism = DbMechanism.EF6_MSSQQL;
        // each '08 import dialog sets the mechanism of its source: SQLite copies of the Access
        // files, or SQL Server
        private DbMechanism _oh8mechanism = DbMechanism.EF6_SQLITE;



        /// <summary>
        /// Field initializers run before this body, so the groups start with EF6_MSSQQL and
        /// EF6_SQLITE without going through the property setters.
        /// </summary>
        public Connectors()
        {
            SetMechanism(WhichDb.Import, _one8mechanism);
            SetMechanism(WhichDb.SuperAce22, _one8mechanism);
            SetMechanism(WhichDb.SuperAceGrowth, _one8mechanism);
            SetMechanism(WhichDb.SaToLandadex, _one8mechanism);
            SetMechanism(WhichDb.LandadexToSa, _one8mechanism);
            SetMechanism(WhichDb.Default, _oh8mechanism);
            SetMechanism(WhichDb.Client, _oh8mechanism);
            SetMechanism(WhichDb.Flip, _oh8mechanism);
            SetMechanism(WhichDb.PocketEasy, DbMechanism.PEX_FILE_SYSTEM);
            SetMechanism(WhichDb.SuperAce2020, DbMechanism.SA20_FILE_SYSTEM);
            SetMechanism(WhichDb.CsvLandadexIn, DbMechanism.LANDADEX_FILE_SYSTEM);
            SetMechanism(WhichDb.GisIn, DbMechanism.GIS_JET_ADO_ACCESS);
        }

        /// <summary>
        /// Keys stay registered, but with null connectors and OFF mechanisms. Until SetMechanism
        /// runs again, SetDbConnection returns false and GetConnector returns null.
        /// </summary>
        public void ClearConnectors()
        {
            foreach (var x in _connects.ToList())
            {
                _connects[x.Key] = null;
            }
            foreach (var x in _mechs.ToList())
            {
                _mechs[x.Key] = DbMechanism.OFF;
            }
        }

        public void ClearConnector(WhichDb which)
        {
            _connects[which] = null;
            _mechs[which] = DbMechanism.OFF;
        }

        /// <summary>
        /// Returns false for an unregistered or OFF database and otherwise the connector's own
        /// result; for the CSV connectors that call also loads the file.
        /// </summary>
        public bool SetDbConnection(WhichDb which, string server, string dbOrFileName)
        {
            if (!_connects.ContainsKey(which))
                return false;
            // OFF is checked first because OFF entries hold a null connector.
            if (_mechs[which] == DbMechanism.OFF)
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

        /// <summary>
        /// The connector for which must not be null, so this fails after ClearConnector.
        /// </summary>
        public void SetContext(WhichDb which, DbContext context)
        {
            _connects[which].Context = context;
        }

        public DbContext GetContext(WhichDb which)
        {
            return _connects[which].Context;
        }



        /// <summary>
        /// Only the five databases of the One8 group get an SSDL base. The rest get null, which
        /// makes buildMetadataString return null for EF6 connectors.
        /// </summary>
        private string getSsdlBase(WhichDb which)
        {
            switch (which)
            {
                case WhichDb.SuperAce22:
                    return "SuperAce22";
                case WhichDb.SuperAceGrowth:
                    return "Sa22Growth";
                case WhichDb.SaToLandadex:
                    return "SaToLandadex";
                case WhichDb.LandadexToSa:
                    return "LandadexToSa";
                case WhichDb.Import:
                    return "ImportManager";
                default:
                    return null;
            }
        }

        /// <summary>
        /// OFF yields null, and a mechanism not listed falls through to a Jet connector.
        /// </summary>
        private DbBase createDbConnector(string SsdlBase, DbMechanism mech)
        {
            switch (mech)
            {
                case DbMechanism.OFF:
                    return null;
                case DbMechanism.JET_ADO_ACCESS:
                    return new DbJetAdo(SsdlBase);
                case DbMechanism.EF6_SQLITE:
                    return new DbSqlite(SsdlBase);
                case DbMechanism.EF6_MSSQQL:
                    return new DbMsSql(SsdlBase);
                case DbMechanism.EF6_SQLCE:
                    return new DbSqlCe(SsdlBase);

                case DbMechanism.PEX_FILE_SYSTEM:
                    return new DbPocketEasyCsv();
                case DbMechanism.SA20_FILE_SYSTEM:
                    return new DbSa20Csv();
                case DbMechanism.LANDADEX_FILE_SYSTEM:
                    return new DbLandadexCsv();
                case DbMechanism.GIS_JET_ADO_ACCESS:
                    return new DbGisAdo();
            }
            return new DbJetAdo(SsdlBase);
        }


    }
}
