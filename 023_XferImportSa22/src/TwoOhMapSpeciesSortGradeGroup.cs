/*
 * Builds species-to-sort-grade-group links for the target database from the CSV links. Each CSV
 * link is resolved in two steps: its old species id is swapped for the remapped species id, and
 * its CSV group is matched to a target group by abbreviation. A link is skipped when its species
 * has no remap, when the target already holds a sort grade group map for that species, or when no
 * target group shares the abbreviation.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Db_Two2;
using Common;
using DbAccess;
using ObneBex;
namespace XferImportSa22 {
    internal class TwoOhMapSpeciesSortGradeGroup : BaseImportSa20<MapSpeciesSortGradeGroup> {
        protected override List<MapSpeciesSortGradeGroup> get(DbHandler ohOne, int id_ImporterStatus) {
            if (!prep(ohOne, id_ImporterStatus)) {
                return null;
            }
            var tbl = ohOne._One8CsvHandler.Get<MapSpeciesSortGradeGroup>();
            if (!(tbl?.Count > 0)) {
                return new();
            }
            return processSsgGroups(ohOne, tbl);
        }
        private List<MapSpeciesSortGradeGroup> processSsgGroups(DbHandler ohOne, List<MapSpeciesSortGradeGroup> maps) {
            // These are the species that already have a mapping in the target. Ids added in the
            // loop below are not appended to this list, so two CSV rows for one species both come
            // through.
            var ssgTargetIds = ohOne._One8Handler.SortGradeGroupMaps.ReadAll().Select(x => x.StaticsSpeciesId).Distinct().ToList();
            var remapSps = getMappedStaticsSpecies(ohOne);
            var csvSsgGroups = ohOne._One8CsvHandler.Get<GroupSpeciesSortGrade>();
            var thisSsgGroups = ohOne._One8Handler.SortGradeSpeciesGroups.ReadAll();
            List<MapSpeciesSortGradeGroup> result = new();
            for (int i = 0; i < maps.Count; i++) {
                var map = maps[i];
                // Only the first remap whose Parent equals the CSV species id is used.
                var remapSp = remapSps.FirstOrDefault(x => x.Parent == map.StaticsSpeciesId);
                if (remapSp != null && !ssgTargetIds.Contains(remapSp.Id)) {
                    var ssg = csvSsgGroups.FirstOrDefault(x => x.Id == map.GroupSpeciesSortGradeId);
                    var grp = thisSsgGroups.FirstOrDefault(x => x.Abbrev == ssg?.Abbrev);
                    if (grp != null) {
                        var rc = new MapSpeciesSortGradeGroup(){
                            GroupSpeciesSortGradeId = grp.Id,
                            StaticsSpeciesId = remapSp.Id,
                        };
                        result.Add(rc);
                    }
                }
            }
            return result;
        }
    }
}
