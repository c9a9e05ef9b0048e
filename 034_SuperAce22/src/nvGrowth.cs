using Common;
using CtlLandadex;
using Db_LandadexOut;
using Db_Two2;
using DbAccess;
using DevExCommon;
using DevExpress.XtraEditors;
using DTOs;
using SuperAce22.Properties;
using ObneBex;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using UiForms;

namespace SuperAce22
{
    /// <summary>
    /// Compute tree/log level growth and output from suppler supplied LANDADEX, or equivalent vendor tools.
    /// Transfer resulting data where they belong in the database
    /// Code is also available for the transfer of data created by external LANDADEX executors for
    /// import and experimentation.
    /// </summary>
    public class nvGrowth : nvBase
    {
        // ============================================ privates
        private int _ActiveCompanyId;
        private ILandadexExecuter _landadexExecutor;

        /// <summary>
        /// Constructor for executive growth computations.
        /// </summary>
        /// <param name="mainform"></param>
        /// <param name="app"></param>
        /// <param name="ActiveCompanyId"></param>
        public nvGrowth(IMainform mainform, IApp app, int ActiveCompanyId, ILandadexExecuter landadex) : base(mainform, app)
        {
            _ActiveCompanyId = ActiveCompanyId;
            _landadexExecutor = landadex;
        }

        /// <summary>
        /// Grows all stands of a project ... complete from one growth line to the next choice.
        /// </summary>
        /// <returns></returns>
        public async Task<bool> growProject()
        {
            if (!_projectmanager._Id.HasValue)
                return false;
            // ask for a single growth
            var growTo = askGrowProject();
            if (!growTo.HasValue)
                return false;
            // single computation
            return await grow(growTo.Value.ids, growTo.Value.growTo, false);
        }
        /// <summary>
        /// Get the time range covierd by trees and call LANDADEX on all stands
        /// This can be used to quickly check if recalibration of feedback factors is needed.
        /// </summary>
        /// <returns>number of stands recomputed or null if it could no be done.</returns>
        public async Task<int?> landadexRecomputeProject()
        {
            // collect all stand ids in project.
            var pAllIds = getAllStandIdns().Select(x => x.Id).ToList();
            // The null-conditional guards both a null and an empty list, returning null so callers
            // can tell "nothing to do" from zero stands changed.
            if (!(pAllIds?.Count > 0))
                return null;
            // collect stand with grown data
            var gDataIds = _projectmanager._compute?.GetGrownStandIds(); // Growth
            // merge the two containers
            var ids = gDataIds?.Intersect(pAllIds).ToList();
            if (!(ids?.Count > 0))
                return null;
            // No growth date is given, so each grown stand is grown again to its own stored grown
            // date and keeps it, whether the stands share one date or not; the current stand's date
            // (none, when it was never grown) is not put on the others.
            // Regrowth is forced, so existing growth rows for these stands are deleted first and
            // LANDADEX reruns on all of them. Returns the count of intersected stands on success, null
            // on failure.
            return (await grow(ids, null, true)) ? ids?.Count : null;
        }
        /// <summary>
        /// Grows selected lines on a page
        /// </summary>
        /// <returns></returns>
        public async Task<bool> growStands()
        {
            if (!_projectmanager._Id.HasValue)
                return false;
            // ask for a single growth
            var growTo = askGrowStands();
            if (!growTo.HasValue)
                return false;
            // single computation
            return await grow(growTo.Value.ids, growTo.Value.growTo, false);
        }
        /// <summary>
        /// Gets ids from user or some other source and calls the landadex computes and stores result where appropriate.
        /// </summary>
        /// <returns></returns>
        public async Task<bool> growStand(int StandId, DateTime growTo, bool bForceLandadex = true)
        {
            var ids = new List<int>() { StandId };
            return await grow(ids, growTo, bForceLandadex);
        }
        /// <summary>
        /// Import data from preexisting fvsout file
        /// </summary>
        /// <returns></returns>
        public async Task<int?> testImportFvsout()
        {
            if (!_projectmanager._Id.HasValue)
                return 0;
            int[] stands;
            {
                using var dbLandadex = new DbHandler(WhichDb.LandadexToSa)._LandadexToSaHandler;
                // Stand ids are stored as strings in the LANDADEX input trees; they are deduplicated
                // and converted to ints before any growth rows are deleted.
                stands = dbLandadex.LandadexInTrees.SelectiveRead<string>(x => x.StandID)?.Distinct()?.ToList()
                    .Select(x => x.cvt_zi()).ToArray();
            }
            // With no stands in the LANDADEX input nothing is deleted, so existing growth data survives
            // an empty import source.
            if (stands == null || stands.Length == 0)
                return 0;
            {
                using var DbGrowth = new DbHandler(WhichDb.SuperAceGrowth)._GrowthHandler;
                // Existing growth rows for these stands are removed before importing, so the
                // import does not stack onto earlier results.
                _crudder.DeleteStandGrowthAll(DbGrowth, stands);
            }
            return await importFromLandadexOut();
        }
        // ------------
        private async Task<int?> importFromLandadexOut()
        {
            var vmImp = new BllImport.vmImport();
            return await vmImp.ImportLandadexProject();
        }
        private async Task<int?> testImportFromLandadexOut(int[] StandIds, string path = "")
        {
            var src = Path.Combine(path, "fvsout.csv");
            if (!File.Exists(src))
            {
                ErrorHandler.ShowErrorMessage("Could not find source file fvsout.csv");
                return null;
            }
            // The LandadexOut connection is redirected to the chosen csv file before the import reads
            // from it; the check above means a missing file never changes the connection.
            DbHandler.SetDbConnection(WhichDb.CsvLandadexIn, null, src);
            {
                using var DbGrowth = new DbHandler(WhichDb.SuperAceGrowth)._GrowthHandler;
                _crudder.DeleteStandGrowthAll(DbGrowth, StandIds);
            }
            var count = await new BllImport.vmImport().ImportLandadexProject();
            ErrorHandler.ShowMessage(
                count > 0
                    ? string.Format("Successfully imported {0} rows", count)
                    : "Could not import data");
            return count;
        }
        /// <summary>
        /// Ask user for growth criteria in Project Scope
        /// </summary>
        /// <returns></returns>
        private (List<int> ids, DateTime? growTo)? askGrowProject()
        {
            // all stands
            var standsIdName = getAllStandIdns();
            if (!(standsIdName?.Count > 0))
                return null;
            var ids = standsIdName.Select(x => x.Id).ToArray();
            var range = _parent._saModel.reader.ReadCruiseRange(_db, ids);
            // The upper bound of the date picker is the latest cruise value plus 100, so a range
            // ending at 2020 offers growth up to 2120. With no cruise range both bounds fall back
            // to 0.
            var ending = range != null ? range.Value.Item2 + 100 : 0;

            var result = UiFormsMain.InvokeGrowth(range?.Item1 ?? 0, ending);
            if (!result.HasValue)
                return null;
            return (standsIdName.Select(x => x.Id).ToList(), result);
        }
        /// <summary>
        /// Ask user for growth criteria in Stand Scope
        /// </summary>
        /// <returns></returns>
        private (List<int> ids, DateTime? growTo)? askGrowStands()
        {
            // get stand idns for current page
            var standsIdns = getSelectedStands();
            var sd = _standmanager._data;
            // On the home page every stand is offered; on a sub page only the current stand is
            // offered, using id 0 when no stand is loaded.
            var singleGrowthStandIdn = _view.AtHomePage()
                 ? getAllStandIdns()
                 : new List<IdName>() { new IdName(sd?.Id ?? 0, sd?.StandName) };
            if (!(singleGrowthStandIdn?.Count > 0))
                return null;
            // all stands enveloping range
            var allIds = singleGrowthStandIdn.Select(x => x.Id).ToArray();
            var range = _parent._saModel.reader.ReadCruiseRange(_db, allIds);
            var ending = range != null ? range.Value.Item2 + 100 : 0;
            // ask user for selection and multiple growth
            var selsIds = standsIdns.Select(x => x.Id).ToArray();
            var (ids, growTo) = UiFormsMain.InvokeGrowthMultiSelect(
                singleGrowthStandIdn, selsIds, range?.Item1 ?? 0, ending);
            // A null id list means the dialog was cancelled; a selection with a null growth date
            // still proceeds.
            if (ids == null)
                return null;
            return (ids.Select(x => x.Id).ToList(), growTo);
        }

        // -- main driver ----
        /// <summary>
        /// General purpose compute .. Translate single growth from user or multiple selected trees in database.
        /// </summary>
        /// <returns></returns>
        private async Task<bool> grow(List<int> ids, DateTime? growTo, bool bForceLandadex = false)
        {
            // init
            _view.setStatusCaption("");
            var timer = new Stopwatch();
            timer.Start();

            // Underlying computes
            if (_standmanager.NeedsRecompute)
            {
                SplashScreenHandler.Show("Recomputing underlying ...");
                // .. for multiple stands underlying data is in fact recomputed
                // but all in-memory values are not updated here.
                // .. stands computed as inactive are computed here with
                // computation options
                var ok = await _projectmanager.ReComputeCruisedStandsAsync(_dbh, _ctrl.cptOptions, ids);
            }
            // landadex
            clearLandadexForRegrowth(ids, bForceLandadex);
            var idsLandaDex = _dbGrowth.LandadexTrees.NeedLandadexCompute(ids.ToArray());
            if (idsLandaDex?.Count > 0)
            {
                SplashScreenHandler.Show("Computing with LANDADEX ...");
                var result = await processLandadex(idsLandaDex.ToArray());
                var tick01 = timer.ElapsedMilliseconds;
                var msg = string.Format($"Landadex computed stands. {(tick01 / 1000)} secs. Any errors: {!result}");
                _view.setStatusCaption(msg);
            }
            // grow line.
            SplashScreenHandler.Show("Growing... ");
            // Growing runs even when LANDADEX reported errors; only the return of processGrowing
            // decides whether the view is refreshed.
            var bUpdated = await processGrowing(ids, growTo);
            SplashScreenHandler.Show("Recomputing stand volumes");
            if (bUpdated)
            {
                // entire home page has to be recomputed for both new data
                // and to update statistical measures
                _standmanager.GrewTo(_dbh, growTo);
                await displayChanges();
            }

            timer.Stop();
            var tick = timer.ElapsedMilliseconds;
            var fmt = string.Format($"{ids?.Count} stands processed. {tick / 1000} secs.");
            if (bUpdated)
                _view.setStatusCaption(fmt);
            // The splash screen is hidden only on this path; an exception thrown above leaves it
            // visible.
            SplashScreenHandler.Hide();
            return bUpdated;
        }
        /// <summary>
        /// Clear LANDADEX upon user request - must live on or re-run
        /// </summary>
        /// <param name="ids"></param>
        /// <param name="bForce"></param>
        private void clearLandadexForRegrowth(List<int> ids, bool bForce)
        {
            // A pending recompute wipes growth for all requested stands and returns, whatever
            // bForce says.
            if (_standmanager.NeedsRecompute && _standmanager._Id.HasValue)
            {
                _crudder.DeleteStandGrowthAll(_dbGrowth, ids.ToArray());
                return;
            }
            if (!bForce)
                return;
            // clear stand where it was regrown ...on on home page.
            _crudder.DeleteStandGrowthAll(_dbGrowth, ids.ToArray());
        }
        /// <summary>
        /// Landadex for stands
        /// </summary>
        /// <param name="sids"></param>
        /// <returns></returns>
        private async Task<bool> processLandadex(int[] sids)
        {
            var manager = new ComputeLandadex(_projectmanager._compute, _dbGrowth);
            // A constructor never yields null, so this check never fires.
            if (manager == null) return false;
            _projectmanager._compute?.ClearErrors();
            var errors = await manager.LandadexStands(_landadexExecutor, _dbh, _dbGrowth, _ctrl.cptOptions, sids);
            if (errors != null)
            {
                ErrorHandler.ShowErrorMessage(errors);
                return false;
            }
            // Errors collected by the compute object during LANDADEX count as failure even when
            // LandadexStands returned no error text; they were cleared first so only this run's errors
            // count.
            if (_projectmanager._compute?.AnyMessages() == true)
            {
                var msg = _projectmanager._compute.GetErrors().joinedMultiline;
                ErrorHandler.ShowErrorMessage("Experienced errors during processing\n" + msg);
                return false;
            }
            return true;
        }
        private async Task<bool> processGrowing(List<int> lids, DateTime? growTo)
        {
            var manager = new ComputeGrowth(_projectmanager._compute);
            var warnings = new List<string>();
            var errors = await manager.GrowStands(_dbh, lids, growTo, _ctrl.cptOptions, warnings);
            if (errors != null)
            {
                ErrorHandler.ShowErrorMessage(errors);
                return false;
            }
            // Warnings are shown to the user but do not fail the growth, so the caller still
            // refreshes the display.
            if (warnings.Count > 0)
            {
                errors = "Warnings during tree growth.\n" + string.Join("\n", warnings) + "\n";
                ErrorHandler.ShowErrorMessage(errors);
            }
            return true;
        }
        private async Task<int?> displayChanges()
        {
            // The home list is read again with the grown figures, in its possibly new sort order,
            // the grown stand staying the current one; then the page in view shows it.
            var count = await _ctrl.loader.reloadMainPage();
            await _ctrl.loader.reload(true);
            return count;
        }
    } // class nvGrowth
} // ns
