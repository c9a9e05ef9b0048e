/*
 * Shows, for one project, which named table is picked for each shadowed and supplementary table
 * kind, using combo boxes bound to the project record. The constructor opens a DbHandler and
 * fetches three shadow sets by id. Load then fetches the project, binds it, and has
 * ProjectShadowHelpers fill default data and every combo box while its AmLoading flag is set. Save
 * commits the binding and calls _dbforms.Save. Cancel and closing both derive DialogResult from
 * Flags.Changed. Print copies the combo box texts into rows of two label/value pairs and prints
 * them through a grid built in code.
 */
using Common;
using DbAccess;
using Db_Two2;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using ObneBex;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace IxteTro
{
    public partial class ProjectTablesForm : EmptyFormsBase
    {

        /// <summary>
        /// Set in Load from the editor and used as the data source of projectsBindingSource; Print
        /// reads its ProjectName. Stays null until Load finds the project.
        /// </summary>
        DataProjectMain _dbproject;

        private int _projectid;
        /// <summary>
        /// Returns the id given to the constructor; a form built with the parameterless constructor
        /// reports 0.
        /// </summary>
        public override int? _Id
        {
            get { return _projectid; }
        }

        private Flags _ProjectFlags;
        /// <summary>
        /// The caller's Flags object, kept as given; its Changed value decides whether Cancel or
        /// closing yields OK or Cancel.
        /// </summary>
        public override Flags Flags
        {
            get { return _ProjectFlags; }
        }

        /// <summary>
        /// Looked up by id through _dbforms in the constructor.
        /// </summary>
        ShadowSetForData _dss;
        ShadowSetForRule _rss;
        ShadowSetForSupple _suppleShadowSet;

        /// <summary>
        /// Does the actual table-name loading; Init must be called before loadDefaultData or any
        /// loadTablenameComboBox call.
        /// </summary>
        ProjectShadowHelpers _helpers = new ProjectShadowHelpers();

        BllEdit.Editor _editor = new BllEdit.Editor();

        /// <summary>
        /// Builds the controls only, leaving _dbh, the project id, the flags and the shadow sets
        /// unset, and does not wire the Print handler.
        /// </summary>
        public ProjectTablesForm()
        {
            InitializeComponent();
        }

        public ProjectTablesForm(int ProjectId, Flags flags, int DataShadowSetId, int RuleShadowSetId, int SuppleShadowSetId)
        {
            InitializeComponent();
            _dbh = new DbHandler(WhichDb.SuperAce22);

            _projectid = ProjectId;
            _ProjectFlags = flags;

            _dss = _dbforms.DataShadows.GetOne(DataShadowSetId);
            _rss = _dbforms.RuleShadows.GetOne(RuleShadowSetId);
            _suppleShadowSet = _dbforms.SuppleShadows.GetOne(SuppleShadowSetId);

            // Print is wired here instead of in InitializeComponent, so only forms made with this
            // constructor respond to the Print button.
            barBtnPrint.ItemClick += barBtnPrint_ItemClick;
        }

        private void ProjectTablesForm_Load(object sender, EventArgs e)
        {
            // Init runs first so the helpers hold the flags, project id and handler that later
            // loading calls rely on.
            _helpers.Init(_ProjectFlags, _projectid, _dbh);

            _dbproject = _editor.GetProject(_dbforms, _projectid);
            // Without a project the method returns early, so the combo boxes stay empty and the
            // helpers' loading flags keep their earlier values.
            if (_dbproject is null) { return; }

            projectsBindingSource.DataSource = _dbproject;

            // AmLoading is raised around the initial fill and cleared only after both groups of
            // boxes are loaded; NotYetActive is cleared last.
            _helpers.AmLoading = true;
            _helpers.loadDefaultData();
            loadShadowComboBoxes();
            loadSuppleComboBoxes();
            _helpers.AmLoading = false;
            _helpers.NotYetActive = false;
        }

        private void barButtonItem2_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Validate pushes any pending editor value before Flags.Changed is read.
            Validate();
            DialogResult = (_ProjectFlags.Changed) ? DialogResult.OK : DialogResult.Cancel;
            Close();
        }

        private void ProjectTablesForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // FormClosing runs on every close, including the Close calls made by Save and Cancel,
            // and each time it sets DialogResult from Flags.Changed.
            Validate();
            DialogResult = (_ProjectFlags.Changed) ? DialogResult.OK : DialogResult.Cancel;
        }

        private void barButtonItem1_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // EndEdit commits the bound edit into _dbproject so that _dbforms.Save sees the latest
            // values.
            projectsBindingSource.EndEdit();
            Validate();
            _dbforms.Save();
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Selects all text of any TextEdit sender on mouse up; ComboBoxEdit derives from TextEdit,
        /// so the combo boxes qualify.
        /// </summary>
        private void Editor_MouseUp(object sender, MouseEventArgs e)
        {
            if (sender is TextEdit s)
            {
                s.SelectAll();
            }
        }

        private void barBtnPrint_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Validate();
            // Reads the text currently shown in each combo box, so it prints what is on screen
            // rather than re-reading the database.
            List<ProjectTablesForPrinting> lstZero = buildPrintDataSource();

            BindingSource binding = new BindingSource();
            binding.DataSource = lstZero;

            GridView gv = buildEmptyGrid(binding);
            new FormPrinter<ProjectTablesForPrinting>()
            {
                ReportHeader = "Project Tables",
                SubTitleLabel = "Project Name:",
                SubTitleName = _dbproject.ProjectName
            }.Print(gv, binding);

        }

        /// <summary>
        /// Fifteen rows, mostly in pairs. "T2-CrownRatio" is passed without a combo box, so its
        /// value cell prints empty, matching the label-only T2 item on the form.
        /// </summary>
        private List<ProjectTablesForPrinting> buildPrintDataSource()
        {
            return new List<ProjectTablesForPrinting>() {
                    buildItem("Species", cbeSpecies ),
                    buildItem("Sorts", cbeSorts, "Grades", cbeGrades),
                    buildItem("Log Pricing", cbeLogPricing, "Lths and Dias", cbeLthsAndDias),
                    buildItem("Pole Pricing", cbePolePricing, "Piling Pricing", cbePilingPricing),
                    buildItem("Project Costs", cbeCoreCosts ),
                    buildItem("Hauling Costs", cbeHaulingCosts, "Yarding System", cbeYardingSystem),
                    buildItem("A SubO", cbeASuboTable, "Bark Factor", cbeBarkTable),
                    buildItem("Bd Ft Rules", cbeBdFtRuleTable, "Cu Ft Rules", cbeCuFtRuleTable),
                    buildItem("Dom Priority", cbeDomPriorityTable, "Form Factor", cbeFormFactorTable),
                    buildItem("T1-CrownPos", cbeCrownPosition, "T2-CrownRatio"),
                    buildItem("T3-Vigor", cbeVigor, "T4-Damage", cbeDamage),
                    buildItem("T5-UserDef", cbeUserDefined ),
                    buildItem("Component", cbeComponent, "Stand Source",cbeStandSource),
                    buildItem("Non Stocked", cbeNonStocked, "Non Timbered", cbeNonTimbered),
                    buildItem("Tree Status", cbeTreeStatus, "Wood Type", cbeWoodType)
                };
        }

        /// <summary>
        /// For example, buildItem("Sorts", cbeSorts, "Grades", cbeGrades) gives n1 "Sorts: ", v1
        /// the sorts text, n2 "Grades: " and v2 the grades text. With only one pair, n2 and v2 stay
        /// null and print blank.
        /// </summary>
        private ProjectTablesForPrinting buildItem(string _n1, ComboBoxEdit _v1, string _n2 = null, ComboBoxEdit _v2 = null)
        {
            return new ProjectTablesForPrinting()
            {
                n1 = _n1 + ": ",
                v1 = _v1?.Text,
                n2 = _n2 != null ? _n2 + ": " : null,
                v2 = _v2?.Text
            };
        }

        /// <summary>
        /// Builds a grid only for printing; it is never added to the form. The four columns are
        /// matched to the row properties by FieldName.
        /// </summary>
        private GridView buildEmptyGrid(BindingSource binding)
        {
            var gv = new GridView();

            var gc = new GridControl();
            gc.DataSource = binding;
            gc.Dock = DockStyle.Fill;
            gc.Location = new System.Drawing.Point(0, 100);
            gc.MainView = gv;
            gc.ViewCollection.AddRange(new BaseView[] { gv });
            gc.Name = "gc";
            gc.Size = new Size(650, 600);

            // Captions are a single space so the printed headers show no text.
            for (int i = 0; i < 4; i++)
            {
                var f = new GridColumn();
                f.Caption = " ";
                f.Name = $"Column{i}";
                f.Visible = true;
                f.VisibleIndex = i;
                f.AppearanceCell.Font = new Font("Times New Roman", 8);
                gv.Columns.Add(f);
            }

            gv.Columns[0].FieldName = "n1";
            // Names are right-aligned and values left-aligned, so each "name: value" pair meets at
            // the column boundary.
            gv.Columns[0].AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gv.Columns[1].FieldName = "v1";
            gv.Columns[1].AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            gv.Columns[2].FieldName = "n2";
            gv.Columns[2].AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gv.Columns[3].FieldName = "v2";
            gv.Columns[3].AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;

            // Ties the view back to its control; with MainView set above, the view can lay out
            // rows from the binding.
            gv.GridControl = gc;
            gv.Name = "gv";
            gv.OptionsCustomization.AllowFilter = false;
            gv.OptionsCustomization.AllowGroup = false;
            gv.OptionsCustomization.AllowQuickHideColumns = false;
            gv.OptionsCustomization.AllowSort = false;
            gv.OptionsView.ColumnAutoWidth = true;
            gv.OptionsView.ShowGroupPanel = false;

            gc.PerformLayout();
            return gv;
        }


        // Loading Regular shadow combo boxes:
        private void loadShadowComboBoxes()
        {
            // Each call passes only esso, selecting the regular shadowed table kind for that box.
            loadTablenameComboBox(cbeSpecies, esso: ShadowedObject.TreeSpecies);
            loadTablenameComboBox(cbeSorts, esso: ShadowedObject.LogSort);
            loadTablenameComboBox(cbeGrades, esso: ShadowedObject.LogGrade);
            loadTablenameComboBox(cbeLogPricing, esso: ShadowedObject.LogPricing);
            loadTablenameComboBox(cbePilingPricing, esso: ShadowedObject.PilingPricing);
            loadTablenameComboBox(cbePolePricing, esso: ShadowedObject.PolePricing);
            loadTablenameComboBox(cbeLthsAndDias, esso: ShadowedObject.LogLength);
            loadTablenameComboBox(cbeCoreCosts, esso: ShadowedObject.CoreCost);
            loadTablenameComboBox(cbeHaulingCosts, esso: ShadowedObject.HaulingCost);
            loadTablenameComboBox(cbeYardingSystem, esso: ShadowedObject.YardingSystem);
            loadTablenameComboBox(cbeStandSource, esso: ShadowedObject.StandSource);
            loadTablenameComboBox(cbeASuboTable, esso: ShadowedObject.ASubO);
            loadTablenameComboBox(cbeBarkTable, esso: ShadowedObject.BarkFactor);
            loadTablenameComboBox(cbeBdFtRuleTable, esso: ShadowedObject.BdFtRule);
            loadTablenameComboBox(cbeCuFtRuleTable, esso: ShadowedObject.CuFtRule);
            loadTablenameComboBox(cbeFormFactorTable, esso: ShadowedObject.FormFactor);
            loadTablenameComboBox(cbeDomPriorityTable, esso: ShadowedObject.DomPriority);
        }
        // loading supple tables combo boxes:
        private void loadSuppleComboBoxes()
        {
            // Each call passes only supple, selecting the supplementary table title for that box.
            loadTablenameComboBox(cbeCrownPosition, supple: SuppleTitles.CROWNPOSITION);
            loadTablenameComboBox(cbeVigor, supple: SuppleTitles.VIGOR);
            loadTablenameComboBox(cbeDamage, supple: SuppleTitles.DAMAGE);
            loadTablenameComboBox(cbeUserDefined, supple: SuppleTitles.USERDEFINED);
            loadTablenameComboBox(cbeComponent, supple: SuppleTitles.COMPONENT);
            loadTablenameComboBox(cbeNonStocked, supple: SuppleTitles.NONSTOCKED);
            loadTablenameComboBox(cbeNonTimbered, supple: SuppleTitles.NONTIMBERED);
            loadTablenameComboBox(cbeTreeStatus, supple: SuppleTitles.STATUS);
            loadTablenameComboBox(cbeWoodType, supple: SuppleTitles.WOODTYPE);
        }

        /// <summary>
        /// Always asks for the Edit form type; callers here set exactly one of esso or supple.
        /// </summary>
        private void loadTablenameComboBox(ComboBoxEdit cbe, ShadowedObject? esso=null, SuppleTitles? supple=null)
            => _helpers.loadTablenameComboBox(cbe, AddEditFormType.Edit, esso, supple);

    }
}
