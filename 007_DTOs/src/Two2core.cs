/*
 * Copies a species summary's metrics into a new DataStandMetric and DataTreeDbhMetric pair and
 * back again. It also tests whether a twelve-slot tree has any segment. The two mappings are not
 * exact mirrors: one direction writes ComputedHeight into TotalHeight, while the reverse fills
 * Height from TotalHeight.
 */
using System.Collections.Generic;
using System.Linq;
using Db_Two2;

namespace DTOs

{
    public class DataStandInput
    {
        public int Id;
        public DataStandMetric dsm { get; set; }
        public DataTreeDbhMetric treedbh { get; set; }
    }

    public class DtoMapping
    {
        /// <summary>
        /// Returns null for a null item. The species id is the first whose SpcsAbrv equals the
        /// summary's species code, or null when none matches. The metric Age is narrowed to short
        /// by an unchecked cast.
        /// </summary>
        public static DataStandInput fromComputesSpeciesSummary(int StandId, List<StaticsSpecy> species, ComputesSpeciesSummary item)
        {
            if ( item == null ) { return null; }
            DataStandInput r = new DataStandInput();
            r.dsm = new DataStandMetric();
            r.treedbh = new DataTreeDbhMetric();
            r.dsm.DataStandMainId = StandId;
            r.dsm.Age = (short)item.Metrics.Age;
            r.dsm.SpcsAbrv = item.SpeciesCode;
            r.dsm.StaticsSpeciesId = species.FirstOrDefault(x => x.SpcsAbrv == item.SpeciesCode)?.Id;
            
            // Links the dbh row to its stand metric object as well as filling it.
            r.treedbh.DataStandMetric = r.dsm;
            r.treedbh.Bapa = item.Metrics.Bapa;
            r.treedbh.Dbh = item.Metrics.Dbh;
            r.treedbh.GrossBdFtPa = item.Metrics.GrossBdFtPa;
            r.treedbh.GrossCuFtPa = item.Metrics.GrossCuFtPa;
            r.treedbh.NetBdFtPa = item.Metrics.BdFtPa;
            r.treedbh.NetCuFtPa = item.Metrics.CuFtPa;
            r.treedbh.SiteIndex = item.Metrics.SiteIndex;
            r.treedbh.Stocking = item.Metrics.Stocking;
            r.treedbh.TotalHeight = item.Metrics.ComputedHeight;
            r.treedbh.Tpa = item.Metrics.StandTpa;
          
            return r;
        }

    }

    public static class DtoExtensions
    {
        /// <summary>
        /// True when at least one of the twelve slots is non-null, false when all twelve are null.
        /// </summary>
        public static bool anySegments(this ComboTree12Seg tree)
        {
            return tree.seg1 != null || tree.seg2 != null|| tree.seg3 != null || tree.seg4 != null
                || tree.seg5 != null || tree.seg6 != null || tree.seg7 != null || tree.seg8 != null
                || tree.seg9 != null || tree.seg10 != null || tree.seg11 != null || tree.seg12 != null;
        }

        /// <summary>
        /// A null input leaves the item untouched. A missing treedbh gives Id 0 and null metric
        /// fields, and a missing dsm gives Age 0. An existing Metrics object is updated in place
        /// rather than replaced.
        /// </summary>
        public static void fromDataStandInput(this ComputesSpeciesSummary item, DataStandInput dsi )
        {
            if ( dsi == null ) { return; }
            item.Id = dsi.treedbh?.Id ?? 0;
            if ( item.Metrics == null ) { item.Metrics = new CoreMetrics(); }
            item.Metrics.Bapa = (float?)dsi.treedbh?.Bapa;
            item.Metrics.Dbh = (float?)dsi.treedbh?.Dbh;
            item.Metrics.GrossBdFtPa = (float?)dsi.treedbh?.GrossBdFtPa;
            item.Metrics.GrossCuFtPa = (float?)dsi.treedbh?.GrossCuFtPa;
            item.Metrics.BdFtPa = (float?)dsi.treedbh?.NetBdFtPa;
            item.Metrics.CuFtPa = (float?)dsi.treedbh?.NetCuFtPa;
            item.Metrics.SiteIndex = dsi.treedbh?.SiteIndex;
            item.Metrics.Stocking = (float?)dsi.treedbh?.Stocking;
            item.Metrics.Height = (float?)dsi.treedbh?.TotalHeight;
            item.Metrics.StandTpa = (float?)dsi.treedbh?.Tpa;
            item.Metrics.Age = dsi.dsm?.Age ?? 0;
            item.Metrics.SpeciesCode = dsi.dsm?.SpcsAbrv;
            // Example: stocking 45.5 formats as "045.500" and 1234.5 as "1,234.500"; missing
            // stocking formats float.MaxValue instead.
            item.InnerSortKey = string.Format("{0:#,000.000}", item.Metrics.Stocking ?? float.MaxValue);
            item.SpeciesCode = item.Metrics.SpeciesCode;
        }
    }
} // END namespace
