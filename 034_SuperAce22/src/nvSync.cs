/*
 * Coordinates saving, recomputing and reloading of the screens as the user edits, navigates or
 * changes options. tryValidateSave is the shared gate: it validates the main form and then saves
 * each manager that has pending changes. Recompute paths reload raw data and regrow either one
 * stand or the whole project, and then the loader rebuilds the main page and the current sub page.
 * Navigation moves either by plot inside tree input or by stand through the binding source, and
 * afterwards the managers and grid selection are re-synced to the new focus.
 */
using BllCompute;
using Common;
using DbAccess;
using DevExCommon;
using DevExpress.XtraGrid.Views.Grid;
using DTOs;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using VmMainScreens;

namespace SuperAce22
{
    public class nvSync : nvBase, ISync
    {
        private OptionsUi  _optionsUi;

        public nvSync(IMainform mainform, IApp app, OptionsUi opt_ui) : base(mainform, app)
        {
            _optionsUi = opt_ui;
        }

        public ComputeProject getCurrentComputeProject()
        {
            return _projectmanager._compute;
        }

        /// <summary>
        /// Proceeds whatever tryValidateSave returns. With a stand id, only that stand's raw data
        /// is reloaded, regrown and resynced with the computes. Without one, the whole project is
        /// reloaded and recomputed. When regrow is false, the method goes straight to the page
        /// reloads. Returns the stand id that reloadMainPage reports.
        /// </summary>
        public async Task<int?> forceRecomputeAndRefresh(int? StandId = null, bool regrow = true)
        {
            tryValidateSave();

            if (regrow)
            {
                if (StandId.HasValue)
                {
                    _projectmanager._compute.ReloadRawData(_db, StandId.Value);
                    await _standmanager.Regrow(_dbh);
                    _standmanager.ResyncWithComputes(_dbh);
                }
                else
                {
                    _projectmanager._compute.ReloadRawData(_db);
                    await _ctrl.grow.landadexRecomputeProject();
                }
            }

            var standId = await _ctrl.loader.reloadMainPage();
            _ctrl.loader.reloadSubPage(_view.getCurrentScreen());
            return standId;
        }

        /// <summary>
        /// Gives the new compute options to the stand, tree and segment managers, passing null for
        /// the other option slots, then forces a full project recompute.
        /// </summary>
        public async Task<int?> resetComputeOptions(OptionsCompute options)
        {
            _standmanager  .SetMetaOptions(options, null);
            _treemanager   .SetMetaOptions(options, null, null);
            _segmentmanager.SetMetaOptions(options, null, null);

            return await forceRecomputeAndRefresh();
        }

        /// <summary>
        /// Applies the OptionsUi held since construction to the three managers. Input modes are
        /// swapped only when the data-entry mode changed. The sub page is reloaded only when either
        /// mode changed and tree input is showing.
        /// </summary>
        public void resetDataInputMode(bool DataEntryModeChaged, bool OnePlotModeChanged, OptionsUi options)
        {
            _standmanager  .SetMetaOptions(null, _optionsUi);
            _treemanager   .SetMetaOptions(null, _optionsUi, null);
            _segmentmanager.SetMetaOptions(null, _optionsUi, null);

            if (DataEntryModeChaged)
                _ctrl.loader.swapDataInputModes();

            if (!DataEntryModeChaged && !OnePlotModeChanged)
                return;

            var screen = _view.getCurrentScreen();
            if (screen == WhichScreen.TreeInput)
            {
                _ctrl.loader.reloadSubPage(screen);
                return;
            }
        }

        public void resetColumnOptions(List<UserColumnSpecs> columnSpecs)
        {
            _treemanager.SetMetaOptions(null, null, columnSpecs);

            // Only the active tree-input page (field input or data entry) receives the new column
            // specs. The parent is cast to ILoader to reach those pages.
            if (_ctrl.loader.IsFieldDataEntry)
                ((BaseTreeInputPage)((ILoader)_parent)._mnFieldInput).resetOptions(null, columnSpecs);
            else
                ((BaseTreeInputPage)((ILoader)_parent)._mnDataEntry) .resetOptions(null, columnSpecs);

            var screen = _view.getCurrentScreen();
            if (screen == WhichScreen.TreeInput)
            {
                _ctrl.loader.reloadSubPage(screen);
                return;
            }
        }

        /// <summary>
        /// Null data does nothing, and screens other than tree input, tree edit and tree grown
        /// ignore the edit.
        /// </summary>
        public void editRefreshes(FormsRdRecord data)
        {
            if (data == null) return;

            switch (_view.getCurrentScreen())
            {
                case WhichScreen.TreeInput:
                    _ctrl.refreshInput.ReloadExternalEdits(_dbh, _treemanager, data);
                    break;
                case WhichScreen.TreeEdit:
                case WhichScreen.TreeGrown:
                    _ctrl.refreshEdit.ReloadExternalEdits(_dbh, _treemanager, _segmentmanager, data);
                    break;
            }
        }

        /// <summary>
        /// Returns false only when validation fails. A failed recalc still returns true but skips
        /// the page reload.
        /// </summary>
        public async Task<bool> ValidateSaveRecalc(bool doRefresh = true)
        {
            if (!tryValidateSave())
                return false;

            var success = await recalc();
            if (doRefresh && success)
                _ctrl.loader.reloadSubPage(_view.getCurrentScreen());

            return true;
        }

        /// <summary>
        /// With no stand loaded there is nothing to save, so it reports success. Saves run in a
        /// fixed order: segments, trees, plots, stand input, then stand. Only the segment save also
        /// receives the growth database.
        /// </summary>
        public bool tryValidateSave()
        {
            if (_standmanager._data == null) return true;
            if (!_main.Validate())           return false;

            if (_segmentmanager.AnyChanges) _segmentmanager.Save(_db, _dbGrowth, true);
            if (_treemanager   .AnyChanges) _treemanager   .Save(_db);
            if (_plotmanager   .AnyChanges) _plotmanager   .Save(_db);
            if (_standinputmanager.AnyChanges) _standinputmanager.Save(_db);
            if (_standmanager  .AnyChanges) _standmanager  .Save(_db);

            return true;
        }

        public async Task<bool> move(int howmuch, BindingSource standBinding, BindingSource treeBinding)
        {
            if (!tryValidateSave())
                return false;

            // Moves by plot only in one-plot mode on the tree-input screen; every other case moves
            // by stand.
            return (_optionsUi.OnePlotAtTime && _view.getCurrentScreen() == WhichScreen.TreeInput)
                    ? moveTreesByPlot(howmuch, treeBinding)
                    : await moveByStand(howmuch, standBinding);
        }

        private bool moveTreesByPlot(int howmuch, BindingSource binding)
        {
            var plotid = getNextPlotId(howmuch, binding);
            if (!plotid.HasValue) return false;
            changePlot(_db, plotid, false);
            _ctrl.loader.reloadSubPage(_view.getCurrentScreen());
            return true;
        }

        /// <summary>
        /// howmuch is int.MinValue, -1, 1 or int.MaxValue for first, previous, next or last; any
        /// other value returns null, so no move happens. Previous and next scan from the first tree
        /// of the current plot and return the first plot that differs, or the current plot if none
        /// does. Example: plots A,A,B,B with current B give index 2, so next scans 2,3 and returns
        /// B, while previous scans 2,1 and returns A.
        /// </summary>
        private int? getNextPlotId(int howmuch, BindingSource binding)
        {
            var standid  = _standmanager._Id;
            var trees    = _parent._saModel.reader.GetTreesForStand(_db, standid);
            if (trees == null) return null;

            var currTree   = binding.Current as ComboTree12Seg;
            var currPlotId = currTree?.tree?.PlotId;
            // An entry with no tree object matches only when there is no current plot. When
            // nothing matches, index is -1: the previous loop is skipped and the next loop starts
            // at 0.
            var index      = trees.FindIndex(x => (x.tree != null) ? x.tree.PlotId == currPlotId : currPlotId == null);
            switch (howmuch)
            {
                case int.MinValue: return trees.FirstOrDefault()         ?.tree?.PlotId;
                case -1:           for (int i = index; i >= 0;         i--) if (trees[i]?.tree?.PlotId != currPlotId) return trees[i]?.tree?.PlotId; return currPlotId; 
                case 1:            for (int i = index < 0 ? 0 : index; i < trees.Count; i++) if (trees[i]?.tree?.PlotId != currPlotId) return trees[i]?.tree?.PlotId; return currPlotId;
                case int.MaxValue: return trees.LastOrDefault()          ?.tree?.PlotId;
                default: return null;
            }
        }

        /// <summary>
        /// recalc runs before the binding moves, so the stand being left is processed first. The
        /// move happens whatever recalc returns.
        /// </summary>
        private async Task<bool> moveByStand(int howmuch, BindingSource binding)
        {
            await recalc();
            moveStandBinding(howmuch, binding);
            syncMetaAndSelectedToCurrentFocus();
            _ctrl.loader.reloadSubPage(_view.getCurrentScreen());
            return true;
        }

        /// <summary>
        /// Any other howmuch leaves the position unchanged.
        /// </summary>
        private void moveStandBinding(int howmuch, BindingSource binding)
        {
            switch (howmuch)
            {
                case int.MinValue: binding.MoveFirst();    break;
                case -1:           binding.MovePrevious(); break;
                case  1:           binding.MoveNext();     break;
                case int.MaxValue: binding.MoveLast();     break;
            }
        }

        /// <summary>
        /// Plot, tree and segment managers are cleared only when SetStand reports a newly assigned
        /// stand, so they reload for it. The selection sync runs in either case.
        /// </summary>
        public void syncMetaAndSelectedToCurrentFocus()
        {
            var data = _binding.Current as ReadStandView;
            if (data == null) return;

            // if re-assigned valid stand (add, move, etc), then re-assign backend data and sync
            if (_standmanager.SetStand(data, _dbh, _ctrl.cptOptions)) 
            {
                // clear plot manager if changing stands or plots
                _plotmanager   .Clear();
                _treemanager   .Clear();
                _segmentmanager.Clear();
            }
            syncSelectionWithFocus();
        }

        /// <summary>
        /// The splash screen is hidden before the success check, so it also closes on failure. On
        /// failure the row is not refreshed and NeedsRowRefresh keeps its value.
        /// </summary>
        public async Task<bool> recalc()
        {
            SplashScreenHandler.Show("Save & compute ...");
            var success = await _standmanager.ProcessFlags(_dbh);
            SplashScreenHandler.Hide();
            if (!success) return false;

            _view.refreshRow();
            _standmanager.NeedsRowRefresh = false;
            return true;
        }

        /// <summary>
        /// If the focused row is already selected, the selection is left alone. Otherwise every
        /// selected row is cleared and only the focused row is selected, collapsing any
        /// multi-select onto the focus.
        /// </summary>
        private void syncSelectionWithFocus()
        {
            GridView gridview   = _view.MainGrid;
            int[]    selected   = gridview.GetSelectedRows();
            int      focused    = gridview.FocusedRowHandle;
            if (selected.Contains(focused)) return;

            foreach (int i in selected)
                gridview.UnselectRow(i);

            gridview.SelectRow(focused);
        }
    }
}
