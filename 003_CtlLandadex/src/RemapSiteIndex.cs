/*
 * Converts site index values to the LANDADEX scale for species whose site-index group is flagged
 * for action. PreLoad must run first: it caches those species, each species' group id, and all
 * lookup rows sorted by group and then by source site index. Remap passes other species through
 * unchanged and sends the rest to a table lookup with linear interpolation.
 */
using BllCompute;
using Common;
using Db_LandadexOut;
using Db_Growth;
using DbAccess;
using ObneBex;
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;

namespace CtlLandadex
{
    public class RemapSiteIndex
    {
        private List<string> MustRemap;
        private Dictionary<string, int> SpeciesGroups;
        private List<StaticsSpeciesSiteIndex> SpcsSIs;
        private int listcount;

        public void PreLoad(GrowthHandler gdb)
        {

            MustRemap = (from g in gdb.SiSpeciesGroups.ReadMany(x => x.NoAction == false)
                         join m in gdb.SiGroupMaps.ReadAll() on g.Id equals m.GroupSpeciesSiteIndexId
                         select m.SpcsAbrv).ToList();

            // ToDictionary throws if a species abbreviation appears in more than one map row.
            SpeciesGroups = (from s in gdb.SiGroupMaps.ReadAll() select s).ToDictionary(s => s.SpcsAbrv, n => n.GroupSpeciesSiteIndexId);
            // Sorting keeps each group's rows contiguous and ascending, which the scan in
            // remapSiteIndex relies on.
            SpcsSIs = gdb.SpcsSiteIndices.ReadAll().OrderBy(x => x.GroupSpeciesSiteIndexId).ThenBy(y => y.SaSiteIndex).ToList();
            listcount = SpcsSIs.Count;
        }

        public int Remap(string spcs, int si)
        {
            if (!MustRemap.Contains(spcs))
            {
                return si;
            }

            var groupId = SpeciesGroups[spcs];
            return remapSiteIndex(groupId, si);
        }

        /// <summary>
        /// Values at or above the group's top entry take that entry's value; values between entries
        /// are interpolated. The group must have at least one row, and a value below the first
        /// entry takes that entry's value.
        /// </summary>
        private int remapSiteIndex(int grpId, int sasi)
        {
            int index = 0;
            // Find the group's first row, then step forward while the row's source value is below
            // sasi, staying inside the group and the list.
            while (SpcsSIs[index].GroupSpeciesSiteIndexId != grpId)
            {
                index++;
            }
            while (SpcsSIs[index].SaSiteIndex < sasi && SpcsSIs[index].GroupSpeciesSiteIndexId == grpId && index < listcount - 1)
            {
                index++;
            }

            // Having stepped into the next group means sasi is above the group's top entry, so
            // that entry is used.
            if (SpcsSIs[index].GroupSpeciesSiteIndexId != grpId)
            {
                return (int)SpcsSIs[index - 1].LandadexSiteIndex;
            }
            else if (SpcsSIs[index].SaSiteIndex <= sasi || index == 0 || SpcsSIs[index - 1].GroupSpeciesSiteIndexId != grpId)
            {
                return (int)SpcsSIs[index].LandadexSiteIndex;
            }
            else
            {
                // Example: rows (50 to 40) and (70 to 60) with sasi 60 stop at the 70 row, so
                // Interpolate gets 40, 60, span 20 and offset 10 before rounding.
                int lessIndex = index - 1;
                var sx1 = SpcsSIs[lessIndex].SaSiteIndex;
                var sx2 = SpcsSIs[index].SaSiteIndex;
                var fy1 = SpcsSIs[lessIndex].LandadexSiteIndex;
                var fy2 = SpcsSIs[index].LandadexSiteIndex;
                double dsasi = (sx2 - sx1).Value;
                var x = (double?)fy1;
                var y = (double?)fy2;

                return ComputeCore.Round(ComputeCore.Interpolate(x, y, dsasi, (sasi - sx1).Value));
            }
        }
    }
}
