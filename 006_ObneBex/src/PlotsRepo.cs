/*
 * Reads plot records for a stand or a project through the base repository helpers and the database
 * context. Most methods filter by the plot's stand id. ReadPlotsForStand merges rows from a raw
 * SQL detail query with entity rows into ComboPlot objects.
 */
using System.Collections.Generic;
using System.Linq;
using Common;
using Db_Two2;
using System.Data.SqlClient;
using System.Data.Entity;
using System.Data;
using DTOs;

namespace ObneBex
{
    public class PlotsRepo : Repository<DataPlotMain>
    {
        public PlotsRepo(One8Handler one8) : base(one8) { }

        public override IEnumerable<DataPlotMain> GetFromParent(int StandId)
        {
            return GetMany(x => x.DataStandMainId == StandId);
        }
        public override IEnumerable<DataPlotMain> ReadFromParent(int StandId)
        {
            return ReadMany(x => x.DataStandMainId == StandId);
        }

        public List<string> ReadPlotNumbers(int StandId)
        {
            return ReadFromParent(StandId).Select(x => { return x.PlotNumber; }).ToList();
        }

        public IQueryable<DataPlotMain> QueryPlots(int StandId)
        {
            // Returns a deferred query, so callers can add filters or paging before it runs.
            return QueryGet().Where(x => x.DataStandMainId == StandId);

        }
        public IEnumerable<IdLink> GetLinks(int ProjectId)
        {
            // Plots are reached through their stand's project id; ToList runs the query at once,
            // and Parent carries the stand id.
            return ((SuperAceDb)_context).DataPlotMains.Where(x => x.DataStandMain.DataProjectMainId == ProjectId)
                .Select(x => new IdLink { Id = x.Id, Name = x.PlotNumber, Parent = x.DataStandMainId }).ToList();
        }

        public DataPlotMain ReadMostRecentPlot(int StandId)
        {
            // The highest Id is treated as the most recent plot; the result is null when the stand
            // has no plots.
            return getSet<DataPlotMain>().Where(x => x.DataStandMainId == StandId).OrderByDescending(x => x.Id).Select(x => x).FirstOrDefault();
        }

        /// <summary>
        /// gets the details of a plot, for use in various computations
        /// </summary>
        public List<ComboPlot> ReadPlotsForStand(One8Handler db, int[] StandIds)
        {
            // All stand ids are packed into one string so the SQL takes them as a single @id_list
            // parameter.
            var ids = Helper.BuildCsv(StandIds);
            var read_plots = db.Speedy.PlotDetails.ReadSql(db.Speedy.PlotDetails.sql,
               new SqlParameter("@id_list", ids),
               new SqlParameter("@DefaultFp", 16),
               new SqlParameter("@DefaultBh", 4f)
            ).ToList();
            // Joining on the in-memory id array keeps only plots of the requested stands;
            // PlotNumber is a string, so "10" sorts before "2".
            var plots = this.getSet<DataPlotMain>().AsNoTracking().Join(StandIds, p => p.DataStandMainId, s => s, (p, s) => new { p, s })
               .OrderBy(x => x.p.PlotNumber)
               .Select(x => x.p).ToList();

            var result = new List<ComboPlot>();
            foreach (var item in plots)
            {
                var combo = new ComboPlot();
                combo.dbplot = item;
                // rdplot stays null when the SQL returned no detail row for this plot.
                combo.rdplot = read_plots.FirstOrDefault(x => x.PlotId == item.Id);
                combo.p_computes = new ComputesPlotRecord { PlotId = item.Id, PlotNumber = item.PlotNumber };
                result.Add(combo);
            }
            return result;
        }
    }
}
