using Common;
using Db_Growth;
using Db_Two2;
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
namespace ObneBex
{
    /// <summary>
    /// Wraps DataStandFv table for GrowthDb in Growth db
    /// </summary>
    public class LandadexStandsRepo : Repository<DataStandFv>
    {
        /// <summary>
        /// Create repo on held growth object passed in.
        /// </summary>
        public LandadexStandsRepo(GrowthHandler growth) : base(growth) { }

        /// <summary>
        /// Pull stand variants for all Stand in list.
        /// </summary>
        /// <param name="StandIds">Stands to fetch matching variants for.</param>
        public Dictionary<int, string> GetVariants(int[] StandIds)
        {
            // A null DataStandMainId is keyed as 0. Two rows for the same stand make ToDictionary
            // throw on the duplicate key.
            var rows = getSet<DataStandFv>()
            .Where(x => StandIds.Contains(x.DataStandMainId??0))
            .Select(x => x)
            .ToDictionary(x => x.DataStandMainId??0, x => x.Variant);
            return rows;
        }

        /// <summary>
        /// Fill in default variants and locations for stands in list that have none yet.
        /// </summary>
        /// <param name="StandIds">Stands to set default variants for.</param>
        public void UpdateDefaultVariants(Dictionary<int, string> variants, One8Handler db, int[] StandIds)
        {
            // Only stands that are missing from the dictionary or have an empty variant are
            // touched. Stands that already have a variant keep it and are not re-read.
            foreach (var StandId in StandIds)
            {
                // get existing or create new
                if (!variants.ContainsKey(StandId)
                || String.IsNullOrEmpty(variants[StandId]))
                {                    
                    // A stand that is present but has an empty variant already has a row, so that
                    // row is fetched and edited instead of a new one being added.
                    bool isAdd = !variants.ContainsKey(StandId);
                    DataStandFv fv = isAdd? new DataStandFv(){ DataStandMainId=StandId } :
                        getSet<DataStandFv>().FirstOrDefault(x => x.DataStandMainId == StandId);                    
                    if (isAdd) _growth.LandadexStand.Add(fv);
                    
                    // infer defaults from state / county
                    var stand = db.Stands.ReadOne(StandId);
                    // Both sides are upper-cased so the match ignores case. A null state or county
                    // never equals a table value, so the lookup falls through to the defaults.
                    var st = stand.State?.ToUpper();
                    var ct = stand.County?.ToUpper();
                    var sc = getSet<StateCountyVariant>();

                    // When several rows match one county, the lowest SortOrder wins.
                    var var = sc.Where(x => x.StateAbbr.ToUpper() == st && x.CountyName.ToUpper() == ct)
                        .AsNoTracking().OrderBy(x => x.SortOrder).Select(x => x.Variant).FirstOrDefault();
                    // Like the variant lookup, this uses the upper-cased state and county
                    // from the null-conditional above.
                    var loc = getSet<StateCountyLocation>().Where(x => x.StateAbbr.ToUpper() == st
                        && x.CountyName.ToUpper() == ct).AsNoTracking().OrderBy(x => x.SortOrder).Select(x => x.Location).FirstOrDefault();
                        
                    // With no matching county row, the location is 708 and the variant is "pn".
                    fv.Location = loc ?? Constants.DEFAULT_LANDADEX_LOCATION;
                    fv.Variant = var??"pn";

                    // update 
                    variants[StandId] = fv.Variant;
                }
            }
            // One save at the end writes every added and edited row together.
            _growth.Save();
        }
    }
}
