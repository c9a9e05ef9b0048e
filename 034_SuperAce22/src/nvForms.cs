/*
 * Opens the application's modal dialogs and then brings the main view up to date from what the
 * user did in them. Each trigger method checks that a project (and sometimes a computed stand) is
 * loaded, builds the dialog with a shared Flags object, and passes both to one of the two
 * invokeForm overloads. After the dialog closes, invokeForm records whether it was cancelled and
 * calls afterCrudForm or afterForm under a "Recomputing" splash. Those methods renew the databases
 * when Flags.Changed is set, run processFlags, and then switch to, reload or refresh the project,
 * stand, plot, tree or page the form affected.
 */
using BllCompute;
using DevExCommon;
using Common;
using IxteTro;
using Db_Two2;
using DTOs;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using JalteZa;
using UiForms;
using Db_Import;
using DevExpress.XtraEditors;

namespace SuperAce22
{
    public class nvForms(IMainform mainform, IApp app) : nvBase(mainform, app)
    {
        #region Top Level Menu Items
        /// <summary>
        /// Returns null without opening anything when no project is loaded; the current stand's id
        /// is passed on and may be null when no stand is selected.
        /// </summary>
        public async Task<int?> triggerForm(CrudForms cf)
        {
            var folder = _projectmanager._data;
            if (folder == null)
                return null;

            var f = new Flags();
            var ping = _standmanager._data?.Id;
            using var frm = Forms.BuildForm(cf,
                                            _db,
                                            _projectmanager._compute,
                                            folder,
                                            f,
                                            _ctrl.uiOptions,
                                            _parent._AppGlobals.states,
                                            _parent._AppGlobals.counties,
                                            ping);
            return await invokeForm(frm, cf, f);
        }
        public async Task<int?> triggerFormMulti(CrudForms cf)
        {
            var folder = _projectmanager._data;
            if (folder == null)
                return null;

            // Returns 0 rather than null when the project is loaded but no stands are selected, so
            // callers can tell "nothing to do" apart from "no project".
            var ss = getSelectedStands();
            if (ss.Count == 0)
                return 0;

            var f = new Flags();
            var Ids = ss.Select(x => x.Id).ToList();
            using var frm = Forms.BuildForm(cf, _db, folder, f, Ids);
            return await invokeForm(frm, cf, f);
        }
        public async Task<int?> triggerForm(TableForms tf, SuppleTitles? SuppleTitle = null)
        {
            if (_projectmanager?._Id == null)
                return null;
            // A null compute stand means the stand's computed data is not ready yet, so the user
            // is told to retry and no form is built.
            var computeStand = _standmanager?.GetCompute(_dbh);
            if (computeStand == null)
            {
                MessageBox.Show("Still computing. Please try again shortly.", "Alert", MessageBoxButtons.OK);
                return null;
            }
            var f = new Flags();
            using var frm = Forms.BuildForm(tf, _projectmanager._compute, computeStand, f, SuppleTitle, null, null, _ctrl.rptOptions);
            return await invokeForm(frm, tf, f);
        }
        public async Task<int?> triggerStandDiameterForm(TableForms tf, string OptionsTablename)
        {
            // The options table id is looked up within the project's company folder; a missing
            // folder or table yields null before any form is built.
            var csId = _projectmanager?._compute?.ProjectShadowSet.CompanyFolderId;
            if (csId == null)
                return null;

            var optId = _db.Shadows.GetId((int)csId, OptionsTablename);
            if (optId == null)
                return null;

            var f = new Flags();
            using var frm = Forms.BuildForm(tf, _projectmanager._compute, null, f, null, optId);

            // Post-processing is skipped, so this returns 0 as soon as the dialog closes, with no
            // database renewal, flag processing or recompute.
            return await invokeForm(frm, tf, f, true);
        }
        public async Task<int?> triggerStandAdjustmentsForm()
        {
            if (_projectmanager?._Id == null)
                return null;
            var computeStand = _standmanager?.GetCompute(_dbh);
            if (computeStand == null)
            {
                MessageBox.Show("Still computing. Please try again shortly.", "Alert", MessageBoxButtons.OK);
                return null;
            }
            var f = new Flags();
            using var frm = Forms.BuildForm(TableForms.Adjustments, _projectmanager._compute, computeStand, f);
            return await invokeForm(frm, TableForms.Adjustments, f);
        }
        public async Task<int?> triggerDualLengthsOrDiametersForms(TableForms tf)
        {
            var f = new Flags();
            using var frm = Forms.BuildForm(tf, _projectmanager._compute, null, f, null, null, null, _ctrl.rptOptions);
            return await invokeForm(frm, tf, f);
        }
        public async Task<int?> triggerGisForm()
        {
            if (!_projectmanager._Id.HasValue)
                return null;

            var ids = getProjectIdns();
            var f = new Flags();
            var path = Properties.Settings.Default.LastGisFolder;
            // The file selector updates path through the ref argument, and a null file name ends
            // the call without a form.
            var fname = getFilename(ref path);
            if (fname == null)
                return null;

            // The chosen folder is stored before the form opens, so the next selection starts from
            // it even if the form then fails.
            Properties.Settings.Default.LastGisFolder = path;
            try
            {
                using var frm = new GisForm(_projectmanager._Id!.Value, ids, _ctrl.cptOptions, _ctrl.sync, f, path, fname);
                // Opened without post-processing, so this path returns 0 once the dialog closes.
                return await invokeForm(frm, TableForms.GisForm, f, bDontPostProcess: true);
            }
            catch (Exception ex)
            {
                ErrorHandler.ShowMessage(ex.Message);
                return null;
            }
        }
        public async Task<int?> triggerLPP_LthsAndDiamsForm()
        {
            if (_projectmanager?._Id == null)
                return null;
            var data = _projectmanager._data;
            var f = new Flags();
            // The form gets both the project id and the id of its shadow set for data.
            using var frm = new LthsAndDiamsForm(data.Id, f, _projectmanager._compute, data.ShadowSetForData.Id);
            return await invokeForm(frm, TableForms.LengthsAndDiameters, f);
        }
        public async Task<int?> triggerAddOns(TableForms tf)
        {
            if (_projectmanager?._Id == null)
                return null;
            using var frm = Forms.BuildForm(tf, (ComputeProject?)null);
            return await invokeForm(frm, tf, new Flags());
        }
        public async Task<int?> triggerAtmForms()
        {
            if (_projectmanager?._Id == null)
                return null;
            var project = _projectmanager._data;
            var s = _standmanager._data;
            var t = _treemanager._data;
            using var frm = Forms.BuildAtm(project, s, t);
            return await invokeForm(frm, TableForms.Atm, new Flags());
        }
        public async Task<int?> triggerOwnershipForm()
        {
            if (_projectmanager?._Id == null)
                return null;
            var compute = _projectmanager._compute;
            using var frm = Forms.BuildForm(TableForms.Ownership, compute);
            return await invokeForm(frm, TableForms.Ownership, new Flags());
        }
        public async Task<int?> triggerGroupSsgForm()
        {
            if (_projectmanager?._Id == null)
                return null;
            var compute = _projectmanager._compute;
            using var frm = Forms.BuildForm(TableForms.GroupSpeciesSortGrade, compute);
            return await invokeForm(frm, TableForms.GroupSpeciesSortGrade, new Flags());
        }
        public List<UserColumnSpecs>? triggerColumnSpecsForm(List<UserColumnSpecs> columnSpecs)
        {
            using var dlg = Forms.BuildColumnChooser(columnSpecs);
            dlg.StartPosition = FormStartPosition.CenterParent;
            // Returns the chooser's results only when the dialog ends with OK and null otherwise;
            // the cast expects BuildColumnChooser to have built a CruiseColumnThinChooser.
            return dlg.ShowDialog() == DialogResult.OK ? ((IxteTro.CruiseColumnThinChooser)dlg).Results.ToList()! : null;
        }
        #endregion

        private string? getFilename(ref string? path) => UiFormsMain.InvokeFileSelector("SuperACE 2024/GIS Link", "Select GIS file to process", "link.dbf",
            ref path!, false, "Dbf files (*.dbf)|*.dbf", ".dbf");
        private async Task<int?> invokeForm(IxteTro.XtraRenneLiaForm frm, CrudForms cf, Flags f)
        {
            frm.StartPosition = FormStartPosition.CenterParent;
            var ret = frm.ShowDialog();
            // Set before post-processing so afterCrudForm and processFlags can see that the user
            // cancelled.
            f.Cancelled = (ret == DialogResult.Cancel);

            SplashScreenHandler.Show("Recomputing ...");
            // A form with no record id passes 0 as the id, which the project, stand and plot
            // change calls then receive.
            int? id = await afterCrudForm(cf, frm, frm._Id ?? 0, f);
            SplashScreenHandler.Hide();
            return id;
        }
        private async Task<int?> invokeForm(XtraForm frm, TableForms tf, Flags f, bool bDontPostProcess = false)
        {
            frm.StartPosition = FormStartPosition.CenterParent;
            var ret = frm.ShowDialog();

            // Returns before Cancelled is set and before the splash appears, so none of afterForm
            // runs.
            if (bDontPostProcess)
                return 0;
            f.Cancelled = ret == DialogResult.Cancel;

            SplashScreenHandler.Show("Recomputing ...");

            int? id = await afterForm(frm, tf, f);
            SplashScreenHandler.Hide();

            return id;
        }
        /// <summary>
        /// Null results, such as a distance calculator closed without a value, change nothing;
        /// otherwise the current tree is updated in the database before the dependent views are
        /// refreshed.
        /// </summary>
        private void updateTree(FormsRdRecord? data)
        {
            if (data == null) { return; }
            _treemanager.UpdateCurrentTree(_db, data);
            _ctrl.sync.editRefreshes(data);
        }
        private async Task<int?> afterCrudForm(CrudForms cf, ISuperAceForm frm, int id, Flags f)
        {
            // Databases are renewed first so the later steps read the data the form just wrote.
            if (f.Changed)
            {
                _parent._saDb.db.RenewDatabases();
            }

            var companyFolderId = _projectmanager._data.ShadowSetForData.CompanyFolderId;
            // When Forms.AfterCrudForm returns false, flag processing and navigation are skipped
            // and null is returned.
            if (!Forms.AfterCrudForm(cf, _db, companyFolderId, frm, f))
                return null;

            // processFlags runs before the switch, and its result is not used here.
            await processFlags(f);
            switch (cf)
            {
                // Adding or editing a project reloads it with the form's id; AddStand and AddPlot
                // select the new stand or plot, and every other CRUD form returns null.
                case CrudForms.AddProject:
                    return await changeProject(id, true, true);
                case CrudForms.EditProject:
                case CrudForms.EditProjectTables:
                    return await changeProject(id, true, true);
                case CrudForms.AddStand:
                    return changeStand(id, true);
                case CrudForms.AddPlot:
                    return changePlot(_db, id, true);
                default:
                    return null;
            }
        }
        private async Task<int?> afterForm(XtraForm xf, TableForms tf, Flags f)
        {
            if (f.Changed)
            {
                _parent._saDb.db.RenewDatabases();
            }

            // Returned at the end unless the form is Ownership or GisForm, which return their own
            // value.
            var result = await processFlags(f);
            switch (tf)
            {
                case TableForms.Ownership or TableForms.GisForm:
                    // A cancelled Ownership or GIS form returns 0 without reloading; otherwise the
                    // main page is reloaded and its result returned.
                    if (f.Cancelled) return 0;
                    return await _ctrl.loader.reloadMainPage();
                case TableForms.TreesFromDistance:
                    {
                        // Each distance calculator case reads Result only when the form has the
                        // matching type; any other type passes null, so nothing is updated.
                        updateTree((xf as CalcRelaskop)?.Result);
                        break;
                    }
                case TableForms.AtDistanceRD:
                    {
                        updateTree((xf as CalcRDForm)?.Result);
                        break;
                    }
                case TableForms.AtDistanceRD1000:
                    {
                        updateTree((xf as CalcRD1000Form)?.Result);
                        break;
                    }
                case TableForms.StandSource:
                    {
                        // The stand master sub-page is reloaded only when it is the screen
                        // currently shown.
                        if (_view.getCurrentScreen() == WhichScreen.StandMaster)
                            _ctrl.loader.reloadSubPage(WhichScreen.StandMaster);
                        break;
                    }
            }
            return result;
        }
    }
}
