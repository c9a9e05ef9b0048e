/*
 * Copies site index rows onto new stand ids through an inner join on the DataStandMain remaps, so
 * stands without a remap lose their rows. It returns null on a failed prep and an empty list for
 * an empty CSV table.
 */
using Db_Two2;
using DbAccess;
using System.Collections.Generic;
using System.Linq;
namespace XferImportSa22
{
  public class TwoOhDataStandSiteIndex : BaseImportSa20<DataStandSiteIndex>
  {
    protected override List<DataStandSiteIndex> get(DbHandler ohOne, int id_ImporterStatus)
    {
      if (!prep(ohOne, id_ImporterStatus)) {return null;}
      var tbl = ohOne._One8CsvHandler.Get<DataStandSiteIndex>();
      if (!(tbl?.Count > 0)) {return new();}
      var remaps = pullNewRemaps<DataStandMain>(ohOne);
      return tbl.Join(remaps, o => o.DataStandMainId, m => m.Parent, (c, m) => new DataStandSiteIndex () {
          DataStandMainId = m.Id,
          Sequence = c.Sequence,
          SiteIndex = c.SiteIndex,
          InternalCopyId = c.Id,
        }).ToList();
    }
  }
}
