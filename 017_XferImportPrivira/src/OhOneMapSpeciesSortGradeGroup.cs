using System.Collections.Generic;
using System.Linq;
using Db_Two2;
using DbAccess;
using Xfer;

namespace XferImportPrivira
{
    /// <summary>
    /// Links each sort and grade species group of the folder that has no links yet to the static
    /// species of its abbreviation.
    /// </summary>
    public class OhOneMapSpeciesSortGradeGroup : OhOneInit<MapSpeciesSortGradeGroup>
    {
        protected override int copycount(DbHandler ohOne, int id_ImporterStatus) => 0;

        protected override List<MapSpeciesSortGradeGroup> get(DbHandler ohOne, int id_ImporterStatus)
        {
            int? folder = ohOne._ImportHandler.ImportStatus.FolderId(id_ImporterStatus);
            if (!folder.HasValue)
            {
                return null;
            }
            var linked = ohOne._One8Handler.SortGradeGroupMaps.ReadAll().Select(x => x.GroupSpeciesSortGradeId).ToList();
            return (from g in ohOne._One8Handler.SortGradeSpeciesGroups.ReadMany(x => x.CompanyFolderId == folder).ToList()
                    where !linked.Contains(g.Id)
                    join s in ohOne._One8Handler.StaticSpecies.ReadAll().ToList() on g.Abbrev equals s.SpcsAbrv
                    select new MapSpeciesSortGradeGroup { GroupSpeciesSortGradeId = g.Id, StaticsSpeciesId = s.Id }).ToList();
        }
    }
}
