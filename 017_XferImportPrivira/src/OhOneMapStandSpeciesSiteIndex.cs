using Db_Oh8;
using Db_Two2;

using Common;
using DbAccess;

using System.Collections.Generic;
using System.Linq;


using System;

using DbDrivers;

namespace XferImportPrivira
{
    class OhOneMapStandSpeciesSiteIndex : Xfer.XferImporter<MapStandSpeciesSiteIndex>
    {
        #region Overrides
        /// <summary>
        /// Runs the full import query only to count its rows.
        /// </summary>
        protected override int getcount(DbHandler ohOne, int id_ImporterStatus)
        {
            return Get(ohOne,id_ImporterStatus).Count();
        }

        protected override Func<MapStandSpeciesSiteIndex, string> getTrackingPredicate()
        {
            // Seq is not part of the key. Rows for the same stand and site index with the same
            // species id, or with no species id at all, therefore produce the same tracking
            // string. A null StaticsSpeciesId adds an empty segment, as in "12::40".
            return x =>
              x.DataStandMainId + ":" + 
              x.StaticsSpeciesId + ":" + 
              x.DataStandSiteIndexId;
        }

        /// <summary>
        /// The species lookup is a left join, so an unknown code keeps the row with a null
        /// StaticsSpeciesId. Only the source code is trimmed, and the match is case-sensitive. When
        /// several statics rows share an abbreviation, one row is produced for each of them.
        /// </summary>
        protected override List<MapStandSpeciesSiteIndex> get(DbHandler ohOne, int id_ImporterStatus)
        {
            // get the project id for the id_importerstatus
            int? id_Project = ohOne._ImportHandler.ImportStatus.ProjectId(id_ImporterStatus);
            // A status with no project yields null rather than an empty list.
            if (!id_Project.HasValue) { return null; }

            // get the project for the project id
            DataProjectMain project = ohOne._One8Handler.DataProjects.GetOne(id_Project.Value);

            // get a stand key from the database
            // always matches DATA_STAND_MAIN table in Import project
            // HAS TO MATCH because we're going to be going into that table and looking up
            // the data stand main id for the data stand site index record we're saving.
            IEnumerable<IdName> stnKeys = ohOne._One8Handler.Stands.GetMatchKeys(project.Id);

            // get list of statics species
            // only needs to find abr so don't need a fiastcachedreposioty 
            IEnumerable<StaticsSpecy> statSpcs = ohOne._One8Handler.StaticSpecies.ReadAll();
            // The site-index join matches stand id and SiSeq against DataStandMainId and Sequence.
            // An entry is dropped when its stand has no site-index record for that slot. An entry
            // is also dropped when its key matches no stand name, or when its species column is
            // null or empty.
            IEnumerable<DataStandSiteIndex> ndxs = ohOne._One8Handler.SiteIndexes.ReadAll();

            // Each of the twelve selects reads T_Master again and tags one species column with its
            // slot: SiSeq is the site-index group (1 to 4) and Seq is the position within it (1 to
            // 3). For example, Species23 becomes SiSeq 2, Seq 3. The key has the form
            // "Township:Range:Section:Type:Tract" and must equal the stand's match-key name
            // exactly.
            IEnumerable<MapStandSpeciesSiteIndex> @return =
                Enumerable.Concat(ohOne._ClientHandler.T_Master.ReadAll().Select(s1 => new { Key = s1.Township + ":" + s1.Range + ":" + s1.Section + ":" + s1.Type + ":" + s1.Tract, SiSeq = 1, Seq = 1, Spc = s1.Species11 }),
                Enumerable.Concat(ohOne._ClientHandler.T_Master.ReadAll().Select(s2 => new { Key = s2.Township + ":" + s2.Range + ":" + s2.Section + ":" + s2.Type + ":" + s2.Tract, SiSeq = 1, Seq = 2, Spc = s2.Species12 }),
                Enumerable.Concat(ohOne._ClientHandler.T_Master.ReadAll().Select(s3 => new { Key = s3.Township + ":" + s3.Range + ":" + s3.Section + ":" + s3.Type + ":" + s3.Tract, SiSeq = 1, Seq = 3, Spc = s3.Species13 }),
                Enumerable.Concat(ohOne._ClientHandler.T_Master.ReadAll().Select(s4 => new { Key = s4.Township + ":" + s4.Range + ":" + s4.Section + ":" + s4.Type + ":" + s4.Tract, SiSeq = 2, Seq = 1, Spc = s4.Species21 }),
                Enumerable.Concat(ohOne._ClientHandler.T_Master.ReadAll().Select(s5 => new { Key = s5.Township + ":" + s5.Range + ":" + s5.Section + ":" + s5.Type + ":" + s5.Tract, SiSeq = 2, Seq = 2, Spc = s5.Species22 }),
                Enumerable.Concat(ohOne._ClientHandler.T_Master.ReadAll().Select(s6 => new { Key = s6.Township + ":" + s6.Range + ":" + s6.Section + ":" + s6.Type + ":" + s6.Tract, SiSeq = 2, Seq = 3, Spc = s6.Species23 }),
                Enumerable.Concat(ohOne._ClientHandler.T_Master.ReadAll().Select(s7 => new { Key = s7.Township + ":" + s7.Range + ":" + s7.Section + ":" + s7.Type + ":" + s7.Tract, SiSeq = 3, Seq = 1, Spc = s7.Species31 }),
                Enumerable.Concat(ohOne._ClientHandler.T_Master.ReadAll().Select(s8 => new { Key = s8.Township + ":" + s8.Range + ":" + s8.Section + ":" + s8.Type + ":" + s8.Tract, SiSeq = 3, Seq = 2, Spc = s8.Species32 }),
                Enumerable.Concat(ohOne._ClientHandler.T_Master.ReadAll().Select(s9 => new { Key = s9.Township + ":" + s9.Range + ":" + s9.Section + ":" + s9.Type + ":" + s9.Tract, SiSeq = 3, Seq = 3, Spc = s9.Species33 }),
                Enumerable.Concat(ohOne._ClientHandler.T_Master.ReadAll().Select(sa => new { Key = sa.Township + ":" + sa.Range + ":" + sa.Section + ":" + sa.Type + ":" + sa.Tract, SiSeq = 4, Seq = 1, Spc = sa.Species41 }),
                Enumerable.Concat(ohOne._ClientHandler.T_Master.ReadAll().Select(sb => new { Key = sb.Township + ":" + sb.Range + ":" + sb.Section + ":" + sb.Type + ":" + sb.Tract, SiSeq = 4, Seq = 2, Spc = sb.Species42 }),
                              ohOne._ClientHandler.T_Master.ReadAll().Select(sc => new { Key = sc.Township + ":" + sc.Range + ":" + sc.Section + ":" + sc.Type + ":" + sc.Tract, SiSeq = 4, Seq = 3, Spc = sc.Species43 }))))))))))))
                .ToList()
                .Where(o8 => o8.Spc != null && o8.Spc != "") 

            .Join(stnKeys,
                o8 => o8.Key, // outer key
                stn => stn.Name, // inner key
                (o8, stn) => new { o8, stn })
            .Join(ndxs, // inner is data stand site index
                b => new { Id = b.stn.Id, Sequence = b.o8.SiSeq }, // produce key of stn table
                ndx => new { Id = ndx.DataStandMainId, ndx.Sequence }, // produce key of ndx table
                (b, ndx) => new { b, ndx })
            .GroupJoin(statSpcs,
                b => b.b.o8.Spc.Trim(), // display name exists in t_* table, often mixed case duplicates in statics_species
                lj1 => lj1.SpcsAbrv, // abreviation has problems too SwWP all LANDADEX values exist in abrv
                (b, lj1) => new { b, lj1 })
            .SelectMany(b => b.lj1.DefaultIfEmpty(), (b, spc) => new MapStandSpeciesSiteIndex() {
                DataStandMainId = b.b.b.stn.Id,
                Sequence = b.b.b.o8.Seq,
                DataStandSiteIndexId=b.b.ndx.Id,
                StaticsSpeciesId = spc?.Id
            });

            // Materializes the result so the caller does not re-run the twelve reads and joins.
            return @return.ToList();
        }
        #endregion //overrides
    }
}
