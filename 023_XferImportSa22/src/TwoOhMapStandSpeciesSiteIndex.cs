/*
 * Rebuilds stand species site index links by chaining three inner joins: on the stand remap, the
 * site index remap and the species remap, each matched on the old id held in Parent. A row missing
 * any of the three remaps is dropped. prep failure returns null, and an empty CSV table returns an
 * empty list.
 */
using Db_Two2;
using DbAccess;
using ObneBex;
using System.Collections.Generic;
using System.Linq;
using Common;
namespace XferImportSa22
{
  public class TwoOhMapStandSpeciesSiteIndex : BaseImportSa20<MapStandSpeciesSiteIndex>
  {
    protected override List<MapStandSpeciesSiteIndex> get(DbHandler ohOne, int id_ImporterStatus)
    {
      if (!prep(ohOne, id_ImporterStatus)) {return null;}
      var tbl = ohOne._One8CsvHandler.Get<MapStandSpeciesSiteIndex>();
      if (!(tbl?.Count > 0)) {return new();}
      var remaps = pullNewRemaps<DataStandMain>(ohOne);
      var spsRemaps = getMappedStaticsSpecies(ohOne);
      var ssiRemaps = pullNewRemaps<DataStandSiteIndex>(ohOne);
      var curSsi = ohOne._One8Handler.SiteIndexes.ReadAll();
      return tbl.Join(remaps, o => o.DataStandMainId, m => m.Parent, (c, m) => new {c, m})
        .Join(ssiRemaps, a => a.c.DataStandSiteIndexId, si => si.Parent, (a, si) => new {a.c, a.m, si})
        .Join(spsRemaps, a => a.c.StaticsSpeciesId, spc => spc.Parent, (a, spc) => new MapStandSpeciesSiteIndex(){
          DataStandMainId = a.m.Id,
          StaticsSpeciesId = spc.Id,
          DataStandSiteIndexId = a.si.Id,
          Sequence = a.c.Sequence,
          InternalCopyId = a.c.Id,
        }).ToList();
    }
  }
}
