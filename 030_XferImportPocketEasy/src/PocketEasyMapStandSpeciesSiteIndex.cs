/*
 * Builds the links between stands, species and site indexes for a project's import from the
 * PocketEasy master cache. Each master record holds four site-index groups of three species each.
 * get spreads every record into twelve slots and drops blank species. It then matches each slot's
 * key to a stand name and its group number to that stand's site index with the same sequence, and
 * looks up the species by abbreviation. The resulting rows go to processAlready, and skipAlready
 * removes any row whose stand, sequence and site index already appear in the project's map.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Db_Two2;
using ObneBex;
using Xfer;

namespace XferImportPocketEasy
{

    class PocketEasyMapStandSpeciesSiteIndex : XferImporter<MapStandSpeciesSiteIndex>
    {
        /// <summary>
        /// Counts the rows that Get produces for the same import status.
        /// </summary>
        protected override int getcount(DbAccess.DbHandler ohOne, int id_ImporterStatus)
        {
            return Get(ohOne, id_ImporterStatus).Count();
        }

        protected override Func<MapStandSpeciesSiteIndex, string> getTrackingPredicate()
        {
            // Tracking key is stand id, sequence, species id and site index id joined by colons; a species
            // that found no catalogue match yields an empty species part, e.g. "12:2::40".
            return x => x.DataStandMainId + ":" + x.Sequence + ":" + x.StaticsSpeciesId + ":" + x.DataStandSiteIndexId;
        }

        protected override List<MapStandSpeciesSiteIndex> get(DbAccess.DbHandler ohOne, int id_ImporterStatus)
        {
            // When no project is bound to this import status there is nothing to link, so null is
            // returned rather than an empty list.
            var projectId = ohOne._ImportHandler.ImportStatus.ProjectId(id_ImporterStatus);
            if (!projectId.HasValue)
            {
                return null;
            }

            var project = ohOne._One8Handler.DataProjects.GetOne(projectId.Value);
            var stands = ohOne._One8Handler.Stands.GetMatchKeys(project.Id);
            var spcs = ohOne._One8Handler.StaticSpecies.ReadAll();
            var ndxs = ohOne._One8Handler.SiteIndexes.ReadAll();

            // Each Concat adds one species column: SiSeq is the site-index group (1 to 4) and Seq
            // is the position inside it (1 to 3), e.g. Species32 becomes SiSeq 3, Seq 2. Null or
            // empty cells are dropped, but whitespace-only cells are kept.
            var masterSpecies = 
				ohOne._PocketEasyHandler.P_Master.Cache.Select(s1 => new { Key = Common.Helper.BuildMatchKey(s1.Township, s1.Range, s1.Section, s1.Type, s1.Tract), SiSeq = 1, Seq = 1, Spc = s1.Species11 })
				.Concat(ohOne._PocketEasyHandler.P_Master.Cache.Select(s2 => new { Key = Common.Helper.BuildMatchKey(s2.Township, s2.Range, s2.Section, s2.Type, s2.Tract), SiSeq = 1, Seq = 2, Spc = s2.Species12 }))
				.Concat(ohOne._PocketEasyHandler.P_Master.Cache.Select(s3 => new { Key = Common.Helper.BuildMatchKey(s3.Township, s3.Range, s3.Section, s3.Type, s3.Tract), SiSeq = 1, Seq = 3, Spc = s3.Species13 }))
				.Concat(ohOne._PocketEasyHandler.P_Master.Cache.Select(s4 => new { Key = Common.Helper.BuildMatchKey(s4.Township, s4.Range, s4.Section, s4.Type, s4.Tract), SiSeq = 2, Seq = 1, Spc = s4.Species21 }))
				.Concat(ohOne._PocketEasyHandler.P_Master.Cache.Select(s5 => new { Key = Common.Helper.BuildMatchKey(s5.Township, s5.Range, s5.Section, s5.Type, s5.Tract), SiSeq = 2, Seq = 2, Spc = s5.Species22 }))
				.Concat(ohOne._PocketEasyHandler.P_Master.Cache.Select(s6 => new { Key = Common.Helper.BuildMatchKey(s6.Township, s6.Range, s6.Section, s6.Type, s6.Tract), SiSeq = 2, Seq = 3, Spc = s6.Species23 }))
				.Concat(ohOne._PocketEasyHandler.P_Master.Cache.Select(s7 => new { Key = Common.Helper.BuildMatchKey(s7.Township, s7.Range, s7.Section, s7.Type, s7.Tract), SiSeq = 3, Seq = 1, Spc = s7.Species31 }))
				.Concat(ohOne._PocketEasyHandler.P_Master.Cache.Select(s8 => new { Key = Common.Helper.BuildMatchKey(s8.Township, s8.Range, s8.Section, s8.Type, s8.Tract), SiSeq = 3, Seq = 2, Spc = s8.Species32 }))
				.Concat(ohOne._PocketEasyHandler.P_Master.Cache.Select(s9 => new { Key = Common.Helper.BuildMatchKey(s9.Township, s9.Range, s9.Section, s9.Type, s9.Tract), SiSeq = 3, Seq = 3, Spc = s9.Species33 }))
				.Concat(ohOne._PocketEasyHandler.P_Master.Cache.Select(sa => new { Key = Common.Helper.BuildMatchKey(sa.Township, sa.Range, sa.Section, sa.Type, sa.Tract), SiSeq = 4, Seq = 1, Spc = sa.Species41 }))
				.Concat(ohOne._PocketEasyHandler.P_Master.Cache.Select(sb => new { Key = Common.Helper.BuildMatchKey(sb.Township, sb.Range, sb.Section, sb.Type, sb.Tract), SiSeq = 4, Seq = 2, Spc = sb.Species42 }))
				.Concat(ohOne._PocketEasyHandler.P_Master.Cache.Select(sc => new { Key = Common.Helper.BuildMatchKey(sc.Township, sc.Range, sc.Section, sc.Type, sc.Tract), SiSeq = 4, Seq = 3, Spc = sc.Species43 }))
				.ToList()
				.Where(pex => pex.Spc != null && pex.Spc != "")
				;

            // These are inner joins, so a slot is lost when no stand's Name equals its built match
            // key, or when that stand has no site index whose Sequence equals the slot's group
            // number.
            var joined =
                    from pex in masterSpecies
                    join stn in stands on pex.Key equals stn.Name
                    join ndx in ndxs on new { First = stn.Id, Second = pex.SiSeq } equals new { First = ndx.DataStandMainId, Second = ndx.Sequence }
                    select new { pex, stn, ndx }; 

            // The left join on the trimmed abbreviation keeps rows whose species is unknown and
            // leaves StaticsSpeciesId null instead of dropping the link.
            var links =
				from c in joined
				join spc in spcs on c.pex.Spc.Trim() equals spc.SpcsAbrv into gj1
				from spc in gj1.DefaultIfEmpty()
				select new MapStandSpeciesSiteIndex
                {
                    DataStandMainId = c.stn.Id
                   ,Sequence = c.pex.Seq
					,DataStandSiteIndexId = c.ndx.Id
					,StaticsSpeciesId = spc?.Id
                };
            var ret = links.ToList();
            return processAlready(ohOne, projectId.Value, ret);
        }



        protected override List<MapStandSpeciesSiteIndex> skipAlready(DbAccess.DbHandler ohOne, int ProjectId, List<MapStandSpeciesSiteIndex> list)
        {
            // Loads the existing links for every stand in the project. Species is not compared, so
            // a row that differs only in species still counts as present.
            var always = ohOne._One8Handler.SiteIndexMap.GetMany(x => x.DataStandMain.DataProjectMainId == ProjectId);

            var tmp = list.ToList();
            // Walks the original list backwards and removes from a copy in the same order, so a
            // later removal never shifts earlier indices still to be checked. For example, with
            // matches at 0 and 2, index 2 goes first, then 0, leaving old item 1.
            for (int i = list.Count() - 1; i >= 0; i--)
            {
                var item = list[i];
                var found = always.FirstOrDefault(x => x.DataStandMainId == item.DataStandMainId && x.Sequence == item.Sequence && x.DataStandSiteIndexId == item.DataStandSiteIndexId);
                if (found != null)
                {
                    tmp.RemoveAt(i);
                }
            }
            return tmp;
        }



    }
}
