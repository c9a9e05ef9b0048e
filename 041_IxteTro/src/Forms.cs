/*
 * Maps table and CRUD enum values to the editor dialogs that show them, and each BuildForm
 * overload returns null for any value it does not handle. For add operations, the overload taking
 * a project and UI options writes the new project, stand or plot to the database before its dialog
 * opens. AfterCrudForm must then be called once the dialog closes: it rolls back a cancelled add
 * through cancelForm and pre-populates a saved stand. The remaining helpers open standalone
 * dialogs, and InvokeImportFromPocketEasy runs its import dialog modally and passes back the
 * chosen path.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.XtraEditors;
using Common;
using BllEdit;
using Db_Two2;

namespace IxteTro
{
    public class Forms
    {
        /// <summary>
        /// The optional arguments are used only by the cases that need them: ShadowId by
        /// StandDiameter, SuppleTitle by SuppleData, and rptOptions by the pole and piling pricing
        /// forms. FormTitle is not read here.
        /// </summary>
        public static XtraForm BuildForm(TableForms tf, BllCompute.ComputeProject project, BllCompute.ComputeStand stand, Common.Flags flags, SuppleTitles? SuppleTitle = null, int? ShadowId = null, string FormTitle = null, OptionsReport rptOptions = null)
        {
            switch (tf)
            {
                case TableForms.Adjustments:
                    return new AdjustmentsForm(project, stand, flags);

                case TableForms.Species:
                    return new SpeciesForm(project, stand, flags);

                case TableForms.Sort:
                    return new SortForm(project, stand, flags);

                case TableForms.Grade:
                    return new GradeForm(project, stand, flags);

                case TableForms.Price:
                    return new PriceForm(project, stand, flags);

                case TableForms.ProjectCost:
                    // The cost form is told which shadowed object it edits; here that is always
                    // the core cost table.
                    return new CostForm(project, stand, flags, ShadowedObject.CoreCost);

                case TableForms.HaulingCost:
                    return new HaulingForm(project, stand, flags);

                case TableForms.YardingSystem:
                    return new YardingSystemForm(project, stand, flags);

                case TableForms.StandSource:
                    return new StandSourceForm(project, stand, flags);

                // LogDiameter and LogLength open the same form type with the same arguments.
                case TableForms.LogDiameter:
                    return new DualDiaLthForm(project, stand, flags);

                case TableForms.LogLength:
                    return new DualDiaLthForm(project, stand, flags);

                case TableForms.StandDiameter:
                    // ShadowId is passed through as given and may be null.
                    return new StandDiameterForm(project, stand, flags, ShadowId);

                case TableForms.SuppleData:
                    // SuppleTitle must be supplied for this case, because .Value on an empty
                    // nullable throws InvalidOperationException.
                    return new SuppleDataForm(project, stand, flags, SuppleTitle.Value);

                case TableForms.Dominance:
                    return new DominanceForm(project, stand, flags);

                case TableForms.PolePricingTable:
                    return new PolesFormTable(project, stand, flags, rptOptions);

                case TableForms.PoleGrade:
                    return new PoleGradeForm(project, stand, flags);

                case TableForms.ReforestGrade:
                    return new ReforestGradeForm(project, stand, flags);

                case TableForms.PoleLength:
                    return new PoleLengthForm(project, stand, flags);

                case TableForms.PilingPricing:
                    return new PilingsForm(project, stand, flags, rptOptions);

                case TableForms.PilingGrade:
                    return new PilingGradeForm(project, stand, flags);

                case TableForms.PilingLength:
                    return new PilingLengthForm(project, stand, flags);

                case TableForms.ASubO:
                    return new ASubOForm(project, stand, flags);

                case TableForms.BarkFactor:
                    return new BarkFactorForm(project, stand, flags);

                case TableForms.BoardFoot:
                    return new BoardFootForm(project, stand, flags);

                case TableForms.CubicFoot:
                    return new CubicFootForm(project, stand, flags);

                case TableForms.FormFactor:
                    return new FormFactorForm(project, stand, flags);

                case TableForms.Normality:
                    return new NormalityYieldForm(project, stand, flags);

                default:
                    // Values handled only by the parameterless overload below, such as
                    // AtDistanceRD or Ownership, also land here and yield null.
                    return null;
            }
        }

        public static XtraRenneLiaForm BuildForm(CrudForms cf, ObneBex.One8Handler db, BllCompute.ComputeProject project, DataProjectMain dbproject, Common.Flags f, OptionsUi uiOptions, List<IdName> states = null, Dictionary<int, List<string>> counties = null, int? StandId = null)
        {
            // A null project returns null before any database record is created.
            if (dbproject == null) { return null; }

            switch (cf)
            {
                case CrudForms.AddProject:
                    // The project record is created before the dialog is shown, under the same
                    // company as dbproject. The dialog gets the new Id, and a cancel is undone
                    // later by AfterCrudForm.
                    var res = new BllCrud.Crudder().CreateNewProject(db, dbproject.CompanyMainId, dbproject.Id);
                    var list = GetProjectNamesForCompany(db);
                    return new ProjectAddEditForm(res.Id, AddEditFormType.Add, list, f);

                case CrudForms.EditProject:
                    // The list variable declared in the AddProject section is in scope for the
                    // whole switch block and is assigned here before use.
                    list = GetProjectNamesForCompany(db);
                    return new ProjectAddEditForm(dbproject.Id, AddEditFormType.Edit, list, f);

                case CrudForms.AddStand:
                    var resStand = new BllCrud.Crudder().CreateNewStand(db, dbproject.Id);
                    // The stand is created under dbproject at once. States and counties are passed
                    // to the dialog for its location choices.
                    return new StandAddForm(resStand.Id, f, states, counties);

                case CrudForms.AddPlot:
                    //Create a plot for this stand
                    if (!StandId.HasValue)
                        throw new ApplicationException("Error. Creating plot without StandId");

                    var crudder = new BllCrud.Crudder();

                    // uiOptions is dereferenced only in this case, so it must be non-null when
                    // adding a plot.
                    var resPlot = crudder.CreateNewPlot(db, StandId.Value, uiOptions.NewPlotDateIsToday);
                    if (resPlot == null)
                        throw new ApplicationException("Error. General db error crearing new plot");

                    return new PlotAddForm(resPlot.Id, f);

                case CrudForms.EditProjectTables:
                    // The three shadow set ids come from the project itself;
                    // BuildProjectTablesForm below lets callers supply them instead.
                    return new ProjectTablesForm(dbproject.Id, f, dbproject.ShadowSetForData.Id, dbproject.ShadowSetForRule.Id, dbproject.ShadowSetForSupple.Id);

                case CrudForms.ProjectChangeSsg:
                    // A null id list with true selects the project-wide change; the stand overload
                    // below passes the selected ids with false.
                    return new ChangeSsgForm(dbproject, null, true, f);

                case CrudForms.ProjectMaintain:
                    return new ProjectMaintainForm(dbproject, f);

                case CrudForms.ProjectChangeStaco:
                    return new ChangeStateCountyForm(dbproject, f, project);

                default:
                    return null;
            }
        }

        public static XtraRenneLiaForm BuildForm(CrudForms cf, ObneBex.One8Handler db, DataProjectMain dbproject, Common.Flags f, List<int> ids)
        {
            if (dbproject == null) { return null; }

            switch (cf)
            {
                case CrudForms.StandChangeSsg:
                    return new ChangeSsgForm(dbproject, ids, false, f);

                case CrudForms.StandMaintain:
                    return new StandMaintainForm(dbproject, ids, f);

                case CrudForms.PlotMaintain:
                    return new PlotMaintainForm(dbproject, ids[0], f);

                default:
                    return null;
            }
        }

        public static bool AfterCrudForm(CrudForms cf, ObneBex.One8Handler db, int? folderid, ISuperAceForm frm, Common.Flags f)
        {
            // Only the add cases do work; EditProject and any other value fall through, and the
            // result just reflects the cancel flag.
            switch (cf)
            {
                case CrudForms.AddProject:
                case CrudForms.AddPlot:
                    // The project or plot was already written by BuildForm, so a cancelled dialog
                    // must remove it.
                    if (f.Cancelled)
                    {
                        cancelForm(cf, db, frm);
                    }
                    break;

                case CrudForms.EditProject:
                    break;

                case CrudForms.AddStand:
                    if (f.Cancelled)
                    {
                        cancelForm(cf, db, frm);
                    }
                    else
                    {
                        // A stand that was kept is filled with defaults from the database before
                        // the caller continues.
                        DragDown.PrePopulate(db, frm.dbStand);
                    }
                    break;

                   
            }

            // Returns true when the user confirmed the dialog and false when the cancel flag is
            // set.
            return !f.Cancelled;
        }

        static IList<string> GetProjectNamesForCompany(ObneBex.One8Handler one8)
        {
            // The company is the first record ReadAll returns; the null-conditional operators
            // leave companyId null when there are no companies or the result is null.
            var companyId = one8.Companies.ReadAll()?.FirstOrDefault()?.Id;

            // Only project names are returned, used by the add and edit dialogs to check against
            // existing names.
            return one8.DataProjects.ReadAll().Where(x => x.CompanyMainId == companyId).Select(y => y.ProjectName).ToList();
        }

        public static XtraRenneLiaForm BuildProjectTablesForm(DataProjectMain dbproject, Common.Flags f, ShadowSetForData ssd, ShadowSetForRule ssr, ShadowSetForSupple sss)
        {
            if (dbproject == null) { return null; }

            // Same dialog as EditProjectTables, but with shadow sets chosen by the caller; the set
            // arguments must be non-null.
            return new ProjectTablesForm(dbproject.Id, f, ssd.Id, ssr.Id, sss.Id);
        }

        public static XtraForm BuildForm(TableForms tf, BllCompute.ComputeProject cp_project = null)
        {
            switch (tf)
            {
                case TableForms.AtDistanceRD:
                    return new CalcRDForm();

                case TableForms.AtDistanceRD1000 :
                    return new CalcRD1000Form();

                case TableForms.TreesFromDistance:
                    return new CalcRelaskop();

                case TableForms.Ownership:
                    return new OwnershipForm(cp_project);

                case TableForms.GroupSpeciesSortGrade:
                    return new GroupSpeciesSortGradeForm(cp_project);

                default:
                    return null;
            }
        }

        public static XtraForm BuildAtm(DataProjectMain db_project, DataStandMain db_stand, DataTreeMain db_tree = null)
        {
            return new AdditionalTreeMeasurementForm(true, db_project, db_stand, db_tree);
        }

        public static XtraForm BuildOwnership(BllCompute.ComputeProject cp_project)
        {
            return new OwnershipForm(cp_project);
        }

        public static XtraForm BuildColumnChooser(List<UserColumnSpecs> columnSpecs)
        { 
            return new CruiseColumnThinChooser(columnSpecs); 
        }

        public static int? InvokeImportFromPocketEasy(int CompanyId, int? CurrentFolderId, string CurrentFolderName, IList<string> projects, bool fromPC, DTOs.TransferOptions options, ref string projectpath)
        {
            // The using block disposes the dialog after its result has been read.
            using (var frm = new ImportPocketEasyForm(CompanyId, CurrentFolderId, CurrentFolderName, projects, fromPC, options, projectpath, "engmet.dat"))
            {
                frm.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
                // Any result other than OK returns null and leaves projectpath unchanged.
                if (frm.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                {
                    return null;
                }

                // projectpath is updated only after a confirmed import, so the caller can reopen
                // the same location.
                projectpath = frm._ProjectPath; //Store for refeshing the page
                return frm.Result;
            }
        }


        static void cancelForm(CrudForms cf, ObneBex.One8Handler db, ISuperAceForm frm)
        {
            //This happens when the user creates a new project by clicking Ok, but says cancel on the Stand portion, but says to KEEP the project
            switch (cf)
            {
                case CrudForms.EditProject:
                    break;

                case CrudForms.AddProject:
                    var dbproject = frm.dbProject;
                    new BllCrud.Crudder().UndoNewProject(db, dbproject);
                    break;

                case CrudForms.AddStand:
                    var stand = frm.dbStand;
                    new BllCrud.Crudder().UndoNewStand(db, stand);
                    break;

                case CrudForms.AddPlot:
                    var plot = frm.dbPlot;
                    new BllCrud.Crudder().UndoNewPlot(db, plot);
                    break;
            }
        }
    }
}
