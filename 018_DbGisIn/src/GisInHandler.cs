/*
 * Exposes a DbGisAdo's header and raw rows, forwarding each property read to the adapter given at
 * construction.
 */
using DbDrivers;
using System.Collections.Generic;

namespace Db_GisIn
{
    public class GisInHandler
    {
        private DbGisAdo _ado;

        public string[] GisHeader => _ado.HeaderData;
        public List<string[]> GisBody => _ado.RawRows;

        public GisInHandler(DbGisAdo filesystem)
        {
            _ado = filesystem;
        }
    }
}
