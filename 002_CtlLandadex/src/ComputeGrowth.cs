/*
 * Grows the requested stands in up to two passes on a worker thread. The first pass sends keyboard
 * stands to GrowKbdStands and the second sends the remaining stands to GrowCruisedStands. After
 * each pass, an engine message or any error gathered on the parent project stops the run and is
 * returned. Otherwise the raw data for that pass's stands is reloaded before moving on. A null
 * result means every pass succeeded.
 */
using Common;
using BllCompute;
using DbAccess;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using ObneBex;

namespace CtlLandadex
{
    public class ComputeGrowth
    {
        private ComputeProject _parent;
        private GrowKbdStands _kbdEngine;
        private GrowCruisedStands _cruisedEngine;

        public ComputeGrowth(ComputeProject parent)
        {
            _parent = parent;
            _kbdEngine = new GrowKbdStands(parent);
            _cruisedEngine = new GrowCruisedStands(parent);
        }

        public async Task<string> GrowStands(DbHandler dbh, List<int> StandIds, System.DateTime? dtGrowTo, OptionsCompute options, List<string> warnings = null)
        {
            return await Task.Run(() => growStands(dbh, StandIds, dtGrowTo, options, warnings));
        }

        private string growStands(DbHandler dbh, List<int> StandIds, System.DateTime? dtGrowTo, OptionsCompute options, List<string> warnings = null)
        {
            var one8 = dbh._One8Handler;

            // Clearing first means AnyMessages below reports only errors raised during this run.
            _parent.ClearErrors();
            // Under ALL_YIELD every requested stand goes to the keyboard engine, which leaves the
            // cruised pass empty. Otherwise only the project's keyboard stands that were also
            // requested go here.
            List<int> kbd =(options.GrowthStrategy == GrowthStrategyOption.ALL_YIELD ? 
                StandIds : one8.DataProjects.GetKeyboardStandsForProject(_parent._DbData.Id).Intersect(StandIds).ToList());
            if(kbd != null && kbd.Count()>0)
            {
                string s1 = _kbdEngine.GrowStands(dbh, options, dtGrowTo, kbd.ToArray(), warnings);
                if (s1 != null)
                    return s1;
                if (_parent.AnyMessages())
                    return _parent.GetErrors().joinedMultiline;

                _parent.ReloadRawData(one8, kbd);
            }
            // For example, StandIds {1,2,3} with keyboard stands {2} gives cruised stands {1,3}.
            List<int> cruised = StandIds.Except(kbd)?.ToList();
            if (cruised?.Count > 0)
            {
                string s1 = _cruisedEngine.GrowStands(dbh, options, dtGrowTo, cruised, warnings);
                if (s1 != null)
                    return s1;

                if (_parent.AnyMessages())
                    return _parent.GetErrors().joinedMultiline;
                _parent.ReloadRawData(one8, cruised);
            }

            return null;
        }


    }
}
