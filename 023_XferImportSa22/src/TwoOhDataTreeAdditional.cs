/*
 * Maps additional tree records onto new stand ids through an inner join on the DataStandMain
 * remaps, copying every measured field unchanged. Null is returned when prep fails, and an empty
 * list when the CSV table is null or empty.
 */
using Db_Two2;
using DbAccess;
using System.Collections.Generic;
using System.Linq;

namespace XferImportSa22
{
  public class TwoOhDataTreeAdditional : BaseImportSa20<DataTreeAdditional>
  {
    protected override List<DataTreeAdditional> get(DbHandler ohOne, int id_ImporterStatus)
    {
      if (!prep(ohOne, id_ImporterStatus)) {return null;}
      var tbl = ohOne._One8CsvHandler.Get<DataTreeAdditional>();
      if (!(tbl?.Count > 0)) {return new();}
      var remaps = pullNewRemaps<DataStandMain>(ohOne);
      // Rows whose DataStandMainId matches no remap Parent are left out; each CSV id is carried
      // over as InternalCopyId.
      return tbl.Join(remaps, o => o.DataStandMainId, m => m.Parent, (c, m) => new DataTreeAdditional(){
        DataStandMainId = m.Id,
        BearingAzimuth = c.BearingAzimuth,
        BhAge = c.BhAge,
        BT1 = c.BT1,
        BT2 = c.BT2,
        CrownPosition = c.CrownPosition,
        CrownRatio = c.CrownRatio,
        Dbh = c.Dbh,
        DbhInc = c.DbhInc,
        Distance = c.Distance,
        HeightInc = c.HeightInc,
        PlotNumber = c.PlotNumber,
        SiteTree = c.SiteTree,
        SpcsAbrv = c.SpcsAbrv,
        TotalAge = c.TotalAge,
        TotalHeight = c.TotalHeight,
        TreeNumber = c.TreeNumber,
        InternalCopyId = c.Id,
      }).ToList();
    }
  }
}
