/*
 * Builds DataPlotMain rows from the imported CSV table and points each one at its new stand id by
 * inner-joining on the DataStandMain remaps, so a plot whose stand has no remap is dropped. It
 * returns null when prep fails and an empty list when the CSV table is null or empty. Plot dates
 * lose their time of day.
 */
using Db_Two2;
using DbAccess;
using System;
using System.Collections.Generic;
using System.Linq;
namespace XferImportSa22 {
    public class TwoOhDataPlotMain : BaseImportSa20<DataPlotMain> {
        protected override List<DataPlotMain> get(DbHandler ohOne, int id_ImporterStatus) {
            if (!prep(ohOne, id_ImporterStatus)) {
                return null;
            }
            var tbl = ohOne._One8CsvHandler.Get<DataPlotMain>();
            // tbl?.Count > 0 is false both for a null table and for zero rows, so either case
            // returns an empty list.
            if (!(tbl?.Count > 0)) {
                return new();
            }
            var remaps = pullNewRemaps<DataStandMain>(ohOne);
            return tbl.Join(remaps, o => o.DataStandMainId, m => m.Parent, (c, m) => new DataPlotMain()
                {
                    DataStandMainId = m.Id,
                    Aspect = c.Aspect,
                    BafInAt = c.BafInAt,
                    BasalAreaAcre = c.BasalAreaAcre,
                    Cruisers = c.Cruisers,
                    FutureAddFlag = c.FutureAddFlag,
                    FutureDWFlag = c.FutureDWFlag,
                    Notes = c.Notes,
                    PlotDate = reformatDateTime(c.PlotDate),
                    PlotNumber = c.PlotNumber,
                    Slope = c.Slope,
                    TreesPerAcre = c.TreesPerAcre,
                    WasCruised = c.WasCruised,
                    WasReforested = c.WasReforested,
                    X = c.X,
                    Y = c.Y,
                    Z = c.Z,
                    InternalCopyId = c.Id,
                }).ToList();
        }
        /// <summary>
        /// Keeps only the date part, so 2021-05-03 14:30 becomes 2021-05-03 00:00 with Unspecified
        /// kind; null stays null.
        /// </summary>
        private DateTime? reformatDateTime(DateTime? d) {
            return d == null ? null : new DateTime(d?.Year ?? 1970, d?.Month ?? 01, d?.Day ?? 01);
        }
    }
}
