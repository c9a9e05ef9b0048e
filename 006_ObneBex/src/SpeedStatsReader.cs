/*
 * Reads SD/CL pairs ordered by SD over the parent SpeedReader's connection. BuildStats turns those
 * pairs into a lookup from SD to CL.
 */
using System.Collections.Generic;
using System.Data.Common;
using DbDrivers;
using Common;
using DTOs;

namespace ObneBex
{
    public class SpeedStatsReader : SqlReader<RawSdCl>
    {
        SpeedReader _parent;

        /// <summary>
        /// A public field, not an override, so callers must pass it to a read themselves.
        /// </summary>
        public string DefaultSql = @"select SD, CL from [SdCl] order by SD";

        public SpeedStatsReader(SpeedReader parent, DbBase connect)
            : base(connect)
        {
            _parent = parent;
        }

        protected override DbConnection getConnection()
        {
            return _parent.Connection;
        }

        protected override RawSdCl parseRow(DbDataReader row, int rownumber)
        {
            return new RawSdCl()
            {
                Sd = row.safeGetInt_zi(0)
                ,
                Cl = row.safeGetDouble_zi(1)
            };
        }

        /// <summary>
        /// Dictionary.Add throws on a repeated Sd, and a null sequence throws in the foreach.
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
    } // end class SpeedStatsReader
} // end ns
