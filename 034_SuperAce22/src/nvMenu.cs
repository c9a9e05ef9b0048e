/*
 * Holds references to bar items and one panel supplied by the main form, and switches their
 * visibility. The licensing items can be hidden, the growth items are toggled as a block, and
 * screen-specific items are shown per screen. init has to run before any other method, because
 * each of them dereferences the stored fields. On every page change, all screen-dependent items
 * are first hidden, and then a switch re-shows only those the current screen needs.
 */
using Common;
using DevExpress.XtraBars;
using System.Windows.Forms;

namespace SuperAce22
{
    /// <summary>
    /// Keeps no state beyond the references captured by init; the items themselves belong to the
    /// caller.
    /// </summary>
    public class nvMenu
    {
        private BarButtonItem _barBtnLic_DaysLeft;
        private BarButtonItem _barBtnLic_Release;
        private BarButtonItem _barBtnLic_Renew;
        private BarButtonItem _barBtnColumnChooser;
        private BarButtonItem _barBtnAtm;
        private BarButtonItem _barBtnFilter;
        private BarButtonItem _barBtnSelectAll;
        private BarButtonItem _barBtnDeleteTrees;
        private BarButtonItem _barBtnDeleteSegments;
        private BarButtonItem _barBtnTriggerLandadexGrowthForProject;
        private BarButtonItem _barBtnGrowProject;
        private BarButtonItem _barBtnTriggerLandadexGrowthForStands;
        private BarButtonItem _barBtnGrowStands;
        private BarButtonItem _barBtnPackageBugWithGrowth;
        private BarButtonItem _barBtnMinimizeGrowthDb;
        private BarSubItem _barSubItemMeasFromDist;
        private BarSubItem _barSubItemPlots;
        private BarButtonItem _barBtnAddTree;
        private BarButtonItem _barBtnDeleteTree;
        private BarButtonItem _barBtnCheckTree;
        private BarButtonItem _barBtnShowErrors;
        private Panel _pnlMainScreenVolumes;

        /// <summary>
        /// Arguments are stored exactly as passed, with no checks, and the other methods rely on
        /// each of them being non-null.
        /// </summary>
        public void init(Panel pnlMainScreenVolumes, BarButtonItem barBtnLic_DaysLeft, BarButtonItem barBtnLic_Release, BarButtonItem barBtnLic_Renew, BarButtonItem barBtnColumnChooser, BarButtonItem barBtnAtm, BarButtonItem barBtnFilter, BarButtonItem barBtnSelectAll, BarButtonItem barBtnDeleteTrees, BarButtonItem barBtnDeleteSegments, BarButtonItem barBtnTriggerLandadexGrowthForProject, BarButtonItem barBtnGrowProject, BarButtonItem barBtnTriggerLandadexGrowthForStands, BarButtonItem barBtnGrowStands, BarButtonItem barBtnPackageBugWithGrowth, BarButtonItem barBtnMinimizeGrowthDb, BarSubItem barSubItemMeasFromDist, BarSubItem barSubItemPlots, BarButtonItem barBtnAddTree, BarButtonItem barBtnDeleteTree, BarButtonItem barBtnCheckTree, BarButtonItem barBtnShowErrors)
        {
            _pnlMainScreenVolumes = pnlMainScreenVolumes;
            _barBtnLic_DaysLeft = barBtnLic_DaysLeft;
            _barBtnLic_Release = barBtnLic_Release;
            _barBtnLic_Renew = barBtnLic_Renew;
            _barBtnColumnChooser = barBtnColumnChooser;
            _barBtnAtm = barBtnAtm;
            _barBtnFilter = barBtnFilter;
            _barSubItemMeasFromDist = barSubItemMeasFromDist;
            _barBtnSelectAll = barBtnSelectAll;
            _barSubItemPlots = barSubItemPlots;
            _barBtnDeleteTrees = barBtnDeleteTrees;
            _barBtnDeleteSegments = barBtnDeleteSegments;
            _barBtnTriggerLandadexGrowthForProject = barBtnTriggerLandadexGrowthForProject;
            _barBtnGrowProject = barBtnGrowProject;
            _barBtnTriggerLandadexGrowthForStands = barBtnTriggerLandadexGrowthForStands;
            _barBtnGrowStands = barBtnGrowStands;
            _barBtnPackageBugWithGrowth = barBtnPackageBugWithGrowth;
            _barBtnMinimizeGrowthDb = barBtnMinimizeGrowthDb;
            _barBtnAddTree = barBtnAddTree;
            _barBtnDeleteTree = barBtnDeleteTree;
            _barBtnCheckTree = barBtnCheckTree;
            _barBtnShowErrors = barBtnShowErrors;
        }

        /// <summary>
        /// Only hides these three items; nothing in this class makes them visible again.
        /// </summary>
        public void disableLibraryLicensing()
        {
            _barBtnLic_DaysLeft.Visibility = BarItemVisibility.Never;
            _barBtnLic_Release.Visibility  = BarItemVisibility.Never;
            _barBtnLic_Renew.Visibility    = BarItemVisibility.Never;
        }

        /// <summary>
        /// All six growth items get the same state: Always when turnOn is true, Never otherwise.
        /// </summary>
        public void toggleGrowth(bool turnOn)
        {
            _barBtnTriggerLandadexGrowthForProject.Visibility = turnOn ? BarItemVisibility.Always : BarItemVisibility.Never;
            _barBtnGrowProject.Visibility                = turnOn ? BarItemVisibility.Always : BarItemVisibility.Never;
            _barBtnTriggerLandadexGrowthForStands.Visibility  = turnOn ? BarItemVisibility.Always : BarItemVisibility.Never;
            _barBtnGrowStands.Visibility                 = turnOn ? BarItemVisibility.Always : BarItemVisibility.Never;
            _barBtnPackageBugWithGrowth.Visibility       = turnOn ? BarItemVisibility.Always : BarItemVisibility.Never;
            _barBtnMinimizeGrowthDb.Visibility           = turnOn ? BarItemVisibility.Always : BarItemVisibility.Never;
        }

        /// <summary>
        /// Resets to a baseline first. The ATM button becomes visible, while every other screen
        /// item and the volumes panel are hidden. Nothing here shows the volumes panel again, so it
        /// stays hidden after any page change made through this class.
        /// </summary>
        public void toggleMenusOnPageChange(WhichScreen? screen)
        {
            _barBtnColumnChooser.Visibility  = BarItemVisibility.Never;
            _barBtnAtm.Visibility            = BarItemVisibility.Always;
            _barBtnFilter.Visibility         = BarItemVisibility.Never;
            _barSubItemMeasFromDist.Visibility = BarItemVisibility.Never;
            _barBtnSelectAll.Visibility      = BarItemVisibility.Never;
            _barSubItemPlots.Visibility      = BarItemVisibility.Never;
            _barBtnDeleteTrees.Visibility    = BarItemVisibility.Never;
            _barBtnDeleteSegments.Visibility = BarItemVisibility.Never;
            _pnlMainScreenVolumes.Visible    = false;
            _barBtnAddTree.Visibility        = BarItemVisibility.Never;
            _barBtnDeleteTree.Visibility     = BarItemVisibility.Never;
            _barBtnCheckTree.Visibility      = BarItemVisibility.Never;
            _barBtnShowErrors.Visibility     = BarItemVisibility.Never;

            // Has to come after the reset, because enableMenuOptions only turns items on (and the
            // ATM button off) and relies on everything else already being hidden.
            enableMenuOptions(screen);
        }

        private void enableMenuOptions(WhichScreen? screen)
        {
            // Cases that return keep the ATM button visible. MainPageProjectSummary breaks out,
            // and null or any unlisted screen also falls out, reaching the final line that hides
            // ATM. Example: TreeEdit shows the measure-from-distance submenu and the column
            // chooser and keeps ATM, while the project summary adds nothing and loses ATM.
            switch (screen)
            {
                case WhichScreen.MainPageProjectSummary:
                    break;
                case WhichScreen.Main:
                    _barBtnFilter.Visibility = BarItemVisibility.Always;
                    _barBtnSelectAll.Visibility = BarItemVisibility.Always;
                    _barBtnColumnChooser.Visibility = BarItemVisibility.Always;
                    return;
                case WhichScreen.PlotMaster:
                    _barSubItemPlots.Visibility = BarItemVisibility.Always;
                    return;
                case WhichScreen.TreeEdit:
                // TreeEdit and TreeGrown share the same two items.
                case WhichScreen.TreeGrown:
                    _barSubItemMeasFromDist.Visibility = BarItemVisibility.Always;
                    _barBtnColumnChooser.Visibility = BarItemVisibility.Always;
                    return;
                // TreeInput gets the largest set: the same two items as the edit screens plus the
                // add, delete, check and show-errors buttons.
                case WhichScreen.TreeInput:
                    _barSubItemMeasFromDist.Visibility = BarItemVisibility.Always;
                    _barBtnColumnChooser.Visibility = BarItemVisibility.Always;
                    _barBtnAddTree.Visibility = BarItemVisibility.Always;
                    _barBtnDeleteTree.Visibility = BarItemVisibility.Always;
                    _barBtnCheckTree.Visibility = BarItemVisibility.Always;
                    _barBtnShowErrors.Visibility = BarItemVisibility.Always;
                    return;
            }
            // Reached only through the break or when no case matches.
            _barBtnAtm.Visibility = BarItemVisibility.Never;
        }
    }
}
