/*
 * Copies DBH metric rows onto stand metrics that received new ids. Each CSV row whose
 * DataStandMetricId equals a remap's Parent takes that remap's Id, and every measurement is copied
 * unchanged. Prep failure returns null and an empty source returns an empty list.
 */
using Common;
using DbAccess;
using Db_Two2;
using System.Collections.Generic;
using System.Linq;

namespace XferImportSa22
{
    public class TwoOhDataTreeDbhMetric : BaseImportSa20<DataTreeDbhMetric>
    {
        protected override List<DataTreeDbhMetric> get(DbHandler ohOne, int id_ImporterStatus)
        {
            if (!prep(ohOne, id_ImporterStatus))
            {
                return null;
            }

            List<DataTreeDbhMetric> src = ohOne._One8CsvHandler.Get<DataTreeDbhMetric>();
            if (!(src?.Count > 0))
            {
                return new List<DataTreeDbhMetric>();
            }

            List<IdLink> remaps = pullNewRemaps<DataStandMetric>(ohOne);

            // An inner join, so metrics whose stand metric was not remapped are left out. If two
            // remaps share a Parent, the row is produced twice, once per new id. No InternalCopyId
            // is set on these rows.
            List<DataTreeDbhMetric> rs = src.Join(remaps,
                    c => c.DataStandMetricId,
                    dsm => dsm.Parent,
                    (c, dsm) => new DataTreeDbhMetric
                    {
                        DataStandMetricId = dsm.Id,
                        Bapa = c.Bapa,
                        Dbh = c.Dbh,
                        GrossBdFtPa = c.GrossBdFtPa,
                        GrossCuFtPa = c.GrossCuFtPa,
                        GrownAge = c.GrownAge,
                        LogLen = c.LogLen,
                        Lpa = c.Lpa,
                        NetBdFtPa = c.NetBdFtPa,
                        NetCuFtPa = c.NetCuFtPa,
                        SiteIndex = c.SiteIndex,
                        Stocking = c.Stocking,
                        TopDib = c.TopDib,
                        TotalHeight = c.TotalHeight,
                        Tpa = c.Tpa,
                    })
                .ToList();

            return rs;
        }
    }
}
