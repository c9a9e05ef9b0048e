/*
 * Loads one project's site indices in Reload and filters them by stand on request. Before Reload,
 * the lookup returns null.
 */
using System.Collections.Generic;
using DTOs;
using ObneBex;
using System.Linq;


namespace BllComputeHelpers
{
    public class HelperSiteIndexCache
    {
        List<StandSiteIndex> _sis;


        public bool Reload(One8Handler one8, int ProjectId)
        {
            _sis = one8.DataProjects.RawSqlLoadSiteIndicesForProject(one8, ProjectId);
            
            return true;
            
        }

        public List<StandSiteIndex> GetSiteIndicesForStand(int StandId)
        {
            return _sis?.Where(x => x.StandId == StandId).ToList();
        }

    }
}
