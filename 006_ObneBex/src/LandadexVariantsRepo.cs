/*
 * Supplies a fixed list of two-letter variant codes for a repository of StateCountyVariant rows
 * built on a GrowthHandler.
 */
using Common;
using Db_Growth;
using System.Collections.Generic;

namespace ObneBex
{
    public class LandadexVariantsRepo : ObneBex.Repository<StateCountyVariant>
    {
        public LandadexVariantsRepo(GrowthHandler growth)
            : base(growth) { }

        /// <summary>
        /// Builds and returns a new list on each call from literals only, without querying the
        /// repository, so callers may change it freely.
        /// </summary>
        public List<string> GetAllVariants()
        {
            List<string> ret = new List<string>()
            { 
             "AK" ,
             "BM" ,
             "CA" ,
             "CA" ,
             "CR" ,
             "CS" ,
             "EC" ,
             "EM" ,
             "IE" ,
             "KT" ,
             "LS" ,
             "NC" ,
             "NE" ,
             "OC" ,
             "OP" ,
             "PN" ,
             "SN" ,
             "SO" ,
             "TT" ,
             "UT" ,
             "WC",
            "WS"
            };

            return ret;
        }
    }
}
