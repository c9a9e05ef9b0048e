using BllShadow;
using Common;
using DevExCommon;
using Db_Import;
using DbAccess;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using JalteZa;
using IxteTro;
using ObneBex;
using VmFalcon;
using VmMainScreens;
using SuperAce22.Properties;
using System;
using System.Diagnostics;
using System.Linq;
using System.Threading.Tasks;
using UiForms;
using CtlLandadex;

/* About load - note that in the past 'reload' was misnomed
   and used to restore settings. That tactic has been replaced by 'reset'.
      -> return to the state that existed when first loading the data base.
   The new convention for 'reload' : Simply reloads what's selected such as home page or a sub page => see: 
      -> reload()
      -> reloadMainPage()
      -> reloadSubPage(screen)
        */
namespace SuperAce22
{
    /// <summary>
    /// Executive TUI layer for loading data.
    /// </summary>
    public class nvLoad : nvBase
    {
        bool _fieldInputMode;
        public bool IsFieldDataEntry { get { return _fieldInputMode; } }

        // -------- public
        public nvLoad(IMainform mainform, IApp app, ILoader loader,OptionsUi opt_ui) : base(mainform, app)
        {
            _loader = loader;
            _fieldInputMode = opt_ui.FieldDataEntry;
        }

        public async Task<bool> selectProject()
        {
            // fetch
            var idns = _parent._saModel.reader.GetProjectIdNamesForCompany();
            // get user task
            var id = UiFormsMain.InvokeBasicSelector("Select Project", "Projects", idns);
            if (!id.HasValue)
                return false;
            await changeProject(id.Value, false);
            return true;
        }
        public async Task<int?> loadStartupProject(string project = null)
        {
            // An explicit project argument takes precedence over the LastProject setting.
            var settings_default = !string.IsNullOrEmpty(project)
                ? project
                : Settings.Default["LastProject"]?.ToString();
            var id = _projectmanager.InitStartupProject(_db, _parent._saModel.reader, settings_default);
            if (!id.HasValue)
                return null;
            return await changeProject(id.Value);
        }

        public async Task<int?> reload(bool RefreshedMain = false)
        {
            var screen = _view.getCurrentScreen();
            switch (screen)
            {
                case WhichScreen.Main:
                    // When the main page was just refreshed by the caller, default (null) is
                    // returned to avoid loading the stands twice.
                    return RefreshedMain ? default : await reloadMainPage();
                default:
                    // Sub pages reload synchronously and always report 0.
                    return reloadSubPage(screen);
            }
        }
        /// <summary>
        /// Reload the summary stand page from db.
        /// </summary>
        /// <returns></returns>
        public async Task<int?> reloadMainPage()
        {
            _view.setStatusCaption(""); var timer = new Stopwatch(); timer.Start();
            var stands = await _loader.LoadStands();
            timer.Stop();
            var tick = timer.ElapsedMilliseconds;
            // The status caption is cleared when loading returns no stand count.
            var msg = stands.HasValue ? string.Format($"{stands} Stands loaded. {tick / 1000} secs.") : "";
            _view.setStatusCaption(msg);
            return stands;
        }
        public int reloadSubPage(WhichScreen? screen)
        {
            switch (screen)
            {
                case WhichScreen.Main:
                    break;
                case WhichScreen.StandMaster:
                    _loader._mnStandMaster.Load();
                    break;
                case WhichScreen.StandSamplings:
                    _loader._mnStandSampling.Load();
                    break;
                case WhichScreen.StandHaulings:
                    _loader._mnStandHauling.Load();
                    break;
                case WhichScreen.PlotMaster:
                    _loader.LoadPlots();
                    break;
                case WhichScreen.TreeInput:
                    // The tree input screen loads whichever editor matches the current entry mode,
                    // so this must stay in step with swapDataInputModes.
                    if (_fieldInputMode)
                        _loader._mnFieldInput.Load();
                    else
                        _loader._mnDataEntry.Load();
                    break;
                case WhichScreen.TreeEdit:
                case WhichScreen.TreeGrown:
                    _loader._mnEdit.Load();
                    break;
                case WhichScreen.StandInput:
                    _loader._mnStandInput.Load();
                    break;
            }
            return 0;
        }
        /// <summary>
        /// Return to start state of screen management.
        /// </summary>
        public void clearScreens()
        {
            _loader._mnStandInput.Reset();
        }

        /// <summary>
        /// Switch the data entry mode between field (strip plot) and
        /// traditional (sequence id)
        /// Applies data tag: messages, evaluations, pic status, etc...
        /// </summary>
        public void swapDataInputModes()
        {
            if (_fieldInputMode)
            {
                // The outgoing editor's handlers are removed before the incoming one's are
                // attached, so both never handle events together; error focus then follows the
                // active editor.
                _loader._mnFieldInput.resetHandlers();
                _loader._mnDataEntry.initHandlers();
                _loader._vmTreeErrorHandler.SyncFocus(_loader._mnDataEntry);
                _fieldInputMode = false;
            }
            else
            {
                _loader._mnDataEntry.resetHandlers();
                _loader._mnFieldInput.initHandlers();
                _loader._vmTreeErrorHandler.SyncFocus(_loader._mnFieldInput);
                _fieldInputMode = true;
            }
        }
        /// <summary>
        /// Set the field version of swapDataInputModes()
        /// </summary>
        public void setFieldInputMode()
        {
            // setFieldInputMode is one-way: it only switches when not already in field mode, since
            // swapDataInputModes toggles.
            if(_fieldInputMode) 
                return;
            swapDataInputModes();
        }
    }  // end nvLoad
} // end namespace
