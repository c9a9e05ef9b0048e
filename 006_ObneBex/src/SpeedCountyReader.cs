/*
 * Reads county rows and groups upper-cased county names under their state id. parseRow maps the
 * four selected columns by position. BuildCountyLists walks the states list and the counties list
 * together with one shared county index. It therefore depends on the counties being sorted in the
 * same state order as the states list, which the StateId ordering in DefaultSql supplies when the
 * states are also sorted by id.
 */
using Common;
using DbDrivers;
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Data.SqlClient;
using System.Linq;

using DTOs;

namespace ObneBex
{
    public class SpeedCountyReader : SpeedDriver<County>
    {
        public SpeedCountyReader(SpeedReader parent, DbBase connect)
            : base(parent, connect)
        { }


        protected override string DefaultSql
        {
            get
            {
                // The order by StateId keeps each state's counties contiguous, and
                // BuildCountyLists depends on that.
                return $@"select Id, StateId, [CountyName], CountyCD from [StateCounty] order by StateId";
            }
        }

        protected override County parseRow(DbDataReader row, int rownumber)
        {
            var myrow = new County()
            {
                Id = row.safeGetInt_zi(0)
                ,
                StateId = row.safeGetInt_zi(1)
                ,
                Name = row.safeGetString(2)
                ,
                CountyCD = row.safeGetInt_zi(3)
            };
            return myrow;
        }

        /// <summary>
        /// Returns null, not an empty dictionary, when either list is null or empty. Example:
        /// states with ids [1,2,3] and counties with StateIds [1,1,3] give {1:[A,B], 3:[C]}. State
        /// 2 gets no entry.
        /// </summary>
        public Dictionary<int, List<string>> BuildCountyLists(List<IdName> states, List<County> counties)
        {
            int statesCt = states?.Count ?? 0;
            int countyCt = counties?.Count ?? 0;
            if (statesCt == 0 || countyCt == 0)
            {
                return null;
            }

            // form dict of lists
            var retv = new Dictionary<int, List<string>>();
            int index = 0;
            for (int stn = 0; stn < statesCt; ++stn)
            {
                if (index >= countyCt)
                {
                    break;
                }
                int sid = states[stn].Id;
                // Only the county at the current index is compared, and the index advances only on
                // a match. A county whose state is not found at this point in the states order
                // blocks every county after it.
                if (counties[index].StateId == sid)
                {
                    var clist = new List<string>();
                    while (index < countyCt && counties[index].StateId == sid)
                    {
                        // Null names stay null in the list.
                        clist.Add(counties[index++].Name?.ToUpper());
                    }
                    retv.Add(sid, clist);
                }
            }
            return retv;
        }
    } // end class SpeedCountyReader
} // end ns
