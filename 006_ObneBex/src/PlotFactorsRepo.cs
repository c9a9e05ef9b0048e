/*
 * Lists the plot factors of every stand in a data project as IdLink items carrying the factor's
 * id, its input code and its owning stand.
 */
using System.Collections.Generic;
using System.Linq;
using Common;
using Db_Two2;

namespace ObneBex
{
    public class PlotFactorsRepo : Repository<DataStandPlotFactor>
    {
        public PlotFactorsRepo(One8Handler one8) : base(one8)
        {
        }
        /// <summary>
        /// A factor whose DataStandMainId is null gets Parent 0 rather than being dropped.
        /// </summary>
        public IEnumerable<IdLink> GetLinks(int ProjectId)
        {
            return ((SuperAceDb)_context).DataStandPlotFactors
                .Where(x => x.DataStandMain.DataProjectMainId == ProjectId).Select(x => new IdLink()
                {
                    Id = x.Id,
                    Name = x.InputCode,
                    Parent = x.DataStandMainId ?? 0
                }).ToList();
        }
    }
}
