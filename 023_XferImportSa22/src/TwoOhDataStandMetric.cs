/*
 * Rebuilds stand metric rows against new ids in three steps: an inner join on the stand remap, a
 * left join on the tree age remap, and an inner join on current species by abbreviation. prep
 * failure returns null, and an empty CSV table returns an empty list.
 */
using Db_Two2;
using DbAccess;
using ObneBex;
using System.Collections.Generic;
using System.Linq;
namespace XferImportSa22
{
  public class TwoOhDataStandMetric : BaseImportSa20<DataStandMetric>
  {
    protected override List<DataStandMetric> get(DbHandler ohOne, int id_ImporterStatus)
    {
      if (!prep(ohOne, id_ImporterStatus)) {return null;}
      var tbl = ohOne._One8CsvHandler.Get<DataStandMetric>();
      if (!(tbl?.Count > 0)) {return new();}
      var remaps = pullNewRemaps<DataStandMain>(ohOne);      
      var maRemaps = pullNewRemaps<DataStandTreeAge>(ohOne);      
      var curSpecies = ohOne._One8Handler.StaticSpecies.ReadAll();
      var curAges = ohOne._One8Handler.Ages.ReadAll();
      return tbl.Join(remaps, o => o.DataStandMainId, ms => ms.Parent, (c, ms) => new {c, ms})
        .GroupJoin(maRemaps, a => a.c.DataStandTreeAgeId, ma_lj => ma_lj.Parent, (a, ma_gj) => new {a, ma_gj})
        .SelectMany(a => a.ma_gj.DefaultIfEmpty(), (a, ma) => new {a.a, ma})
        .Join(curSpecies, a => a.a.c.SpcsAbrv, spc => spc.SpcsAbrv, (a, spc) => new Db_Two2.DataStandMetric(){
          DataStandMainId = a.a.ms.Id,
          StaticsSpeciesId = spc.Id,
          DataStandTreeAgeId = a.ma?.Id,
          Age = a.a.c.Age,
          SpcsAbrv = a.a.c.SpcsAbrv,
          InternalCopyId = a.a.c.Id,
        }).ToList();
    }
  }
}
