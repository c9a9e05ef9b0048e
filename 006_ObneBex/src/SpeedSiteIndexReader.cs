/*
 * Reads per-species site index values for every stand of a project or for a single stand, over the
 * parent SpeedReader's connection. Each row maps four columns into a StandSiteIndex. The project
 * query sorts by stand, then by site-index sequence, then by mapping sequence. A stand's rows
 * therefore arrive together in sequence order, and the single-stand query keeps the same sequence
 * order. BuildStats converts SD/CL rows into a lookup and matches the method in SpeedStatsReader.
 */
using Common;
using DbDrivers;
using System.Collections.Generic;
using System.Data.Common;
using System.Data.SqlClient;
using System.Linq;

using DTOs;

namespace ObneBex
{
    public class SpeedSiteIndexReader : SqlReader<StandSiteIndex>
    {
        /// <summary>
        /// Assigned in the constructor and read by getConnection. A null parent throws on the first
        /// read.
        /// </summary>
        SpeedReader _parent;
        public string SqlForProject = @"
select mss.DataStandMainId, mss.StaticsSpeciesId, ssp.SpcsAbrv, ssi.SiteIndex
from MapStandSpeciesSiteIndex mss
inner join DataStandMain stand on stand.Id = mss.DataStandMainId
inner join DataStandSiteIndex ssi on ssi.Id = mss.DataStandSiteIndexId
inner join StaticsSpecies ssp on ssp.Id = mss.StaticsSpeciesId
where stand.DataProjectMainId = @ProjectId
order by mss.DataStandMainId, ssi.Sequence, mss.Sequence
";

        public string SqlForStand = @"
select mss.DataStandMainId, mss.StaticsSpeciesId, ssp.SpcsAbrv, ssi.SiteIndex
from MapStandSpeciesSiteIndex mss
inner join DataStandSiteIndex ssi on ssi.Id = mss.DataStandSiteIndexId
inner join StaticsSpecies ssp on ssp.Id = mss.StaticsSpeciesId
where mss.DataStandMainId = @StandId
order by ssi.Sequence, mss.Sequence
";


        public SpeedSiteIndexReader(SpeedReader parent, DbBase connect)
            : base(connect)
        { _parent = parent; }

        protected override DbConnection getConnection()
        {
            return _parent.Connection;
        }

        protected override StandSiteIndex parseRow(DbDataReader row, int rownumber)
        {
            var columnNumber = 0;
            StandSiteIndex dbrow = new StandSiteIndex()
            {
                StandId = row.safeGetInt_zi(columnNumber++)
                ,
                StaticSpeciesId = row.safeGetInt_zi(columnNumber++)
                ,
                SpeciesCode = row.safeGetString(columnNumber++)
                ,
                SiteIndex = row.safeGetInt_zi(columnNumber++)
            };
            return dbrow;
        }

        /// <summary>
        /// Maps each Sd to its Cl. Dictionary.Add throws on a repeated Sd, and a null sequence
        /// throws in the foreach.
        /// </summary>
        public Dictionary<int, double> BuildStats(IEnumerable<RawSdCl> rawstats)
        {
            Dictionary<int, double> tbr = new Dictionary<int, double>();
            foreach (var row in rawstats)
            {
                tbr.Add(row.Sd, row.Cl);
            }
            return tbr;
        }
    } // end class SpeedSiteIndexReader
} // end ns
