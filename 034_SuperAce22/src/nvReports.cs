/*
 * Runs reports over the stands in scope: every selected stand on the home page, otherwise just the
 * loaded stand. Display flags from the compute options and the growth licence are copied into the
 * report options first. After the run, the options are saved and errors refreshed. The stand list
 * is reloaded when the run changed the home-screen sort while the main screen is showing.
 */
using BllCompute;
using Common;
using DbAccess;
using DTOs;
using System.Collections.Generic;
using System.Threading.Tasks;
using VmFalcon;
using VmMainScreens;

namespace SuperAce22
{
    public class nvReports : nvBase
    {
        public nvReports(IMainform mainform, IApp app, ILoader loader) : base(mainform, app) { _loader = loader; }

        public async Task<bool> RunReports(OptionsCompute cptOptions, OptionsReport rptOptions)
        {
            var standIds = _view.AtHomePage() ? getSelectedStandIds() : new List<int>() { _standmanager._Id.Value };
            var visibleIds = getVisibleStandIds();
            
            rptOptions.ShowCruisedVolumes    = cptOptions.ShowCruisedVolumes;
            rptOptions.ShowZmzpStands        = cptOptions.ShowZmzpStands;
            rptOptions.ReportOnGrowthData    = _parent._AppGlobals.HasLicenseForGrowth;

            // for potential change in rpt options
            var homeScreenSortBefore = rptOptions.HomeScreenSort;
            // HomeScreenSort is compared afterwards with the value captured above to detect a
            // change made during the run.
            await new VmfReports().RunReports(_dbh, cptOptions, rptOptions, _projectmanager, _standmanager, standIds, visibleIds);
            ManageSettings.SaveReportOptions(rptOptions);
            _view.RefreshErrors();

            if ((homeScreenSortBefore != rptOptions.HomeScreenSort) && (_view.getCurrentScreen() == WhichScreen.Main))
                await _loader.LoadStands();

            return true;
        }
    }
}
