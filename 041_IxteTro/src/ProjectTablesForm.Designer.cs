namespace IxteTro
{
    partial class ProjectTablesForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing && (_dbh != null))
            {
                _dbh.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.bar2 = new DevExpress.XtraBars.Bar();
            this.barButtonItem1 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem2 = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnPrint = new DevExpress.XtraBars.BarButtonItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.dataLayoutControl1 = new DevExpress.XtraDataLayout.DataLayoutControl();
            this.cbePilingPricing = new DevExpress.XtraEditors.ComboBoxEdit();
            this.cbeSpecies = new DevExpress.XtraEditors.ComboBoxEdit();
            this.cbeDomPriorityTable = new DevExpress.XtraEditors.ComboBoxEdit();
            this.cbePolePricing = new DevExpress.XtraEditors.ComboBoxEdit();
            this.cbeLogPricing = new DevExpress.XtraEditors.ComboBoxEdit();
            this.cbeCoreCosts = new DevExpress.XtraEditors.ComboBoxEdit();
            this.cbeSorts = new DevExpress.XtraEditors.ComboBoxEdit();
            this.cbeGrades = new DevExpress.XtraEditors.ComboBoxEdit();
            this.cbeYardingSystem = new DevExpress.XtraEditors.ComboBoxEdit();
            this.cbeFormFactorTable = new DevExpress.XtraEditors.ComboBoxEdit();
            this.cbeBarkTable = new DevExpress.XtraEditors.ComboBoxEdit();
            this.cbeASuboTable = new DevExpress.XtraEditors.ComboBoxEdit();
            this.cbeCuFtRuleTable = new DevExpress.XtraEditors.ComboBoxEdit();
            this.cbeBdFtRuleTable = new DevExpress.XtraEditors.ComboBoxEdit();
            this.cbeHaulingCosts = new DevExpress.XtraEditors.ComboBoxEdit();
            this.cbeCrownPosition = new DevExpress.XtraEditors.ComboBoxEdit();
            this.cbeVigor = new DevExpress.XtraEditors.ComboBoxEdit();
            this.cbeDamage = new DevExpress.XtraEditors.ComboBoxEdit();
            this.cbeUserDefined = new DevExpress.XtraEditors.ComboBoxEdit();
            this.cbeComponent = new DevExpress.XtraEditors.ComboBoxEdit();
            this.cbeNonStocked = new DevExpress.XtraEditors.ComboBoxEdit();
            this.cbeNonTimbered = new DevExpress.XtraEditors.ComboBoxEdit();
            this.cbeTreeStatus = new DevExpress.XtraEditors.ComboBoxEdit();
            this.cbeWoodType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.cbeStandSource = new DevExpress.XtraEditors.ComboBoxEdit();
            this.projectsBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.ItemForSortsTableName = new DevExpress.XtraLayout.LayoutControlItem();
            this.ItemForGradesTableName = new DevExpress.XtraLayout.LayoutControlItem();
            this.ItemForLogPriceTableName = new DevExpress.XtraLayout.LayoutControlItem();
            this.ItemForCoreCostsTableName = new DevExpress.XtraLayout.LayoutControlItem();
            this.ItemForHaulingCostsTableName = new DevExpress.XtraLayout.LayoutControlItem();
            this.ItemForSpeciesTableName = new DevExpress.XtraLayout.LayoutControlItem();
            this.ItemForPolePricingTableName = new DevExpress.XtraLayout.LayoutControlItem();
            this.ItemForPilingPricingTableName = new DevExpress.XtraLayout.LayoutControlItem();
            this.ItemForYieldTableName = new DevExpress.XtraLayout.LayoutControlItem();
            this.ItemForASuboTableName = new DevExpress.XtraLayout.LayoutControlItem();
            this.ItemForBdFtRuleTableName = new DevExpress.XtraLayout.LayoutControlItem();
            this.ItemForBarkTableName = new DevExpress.XtraLayout.LayoutControlItem();
            this.ItemForFormTableName = new DevExpress.XtraLayout.LayoutControlItem();
            this.ItemForCuFtRuleTableName = new DevExpress.XtraLayout.LayoutControlItem();
            this.ItemForDomPriorityTableName = new DevExpress.XtraLayout.LayoutControlItem();
            this.ItemForCrownPositionTbl = new DevExpress.XtraLayout.LayoutControlItem();
            this.ItemForDamageTbl = new DevExpress.XtraLayout.LayoutControlItem();
            this.ItemForComponentTbl = new DevExpress.XtraLayout.LayoutControlItem();
            this.ItemForNonStockedTbl = new DevExpress.XtraLayout.LayoutControlItem();
            this.ItemForNonTimberedTbl = new DevExpress.XtraLayout.LayoutControlItem();
            this.ItemForTreeStatusTbl = new DevExpress.XtraLayout.LayoutControlItem();
            this.ItemForWoodTypeTbl = new DevExpress.XtraLayout.LayoutControlItem();
            this.ItemForStandSourceTbl = new DevExpress.XtraLayout.LayoutControlItem();
            this.ItemForVigorTbl = new DevExpress.XtraLayout.LayoutControlItem();
            this.LabelForT2 = new DevExpress.XtraLayout.SimpleLabelItem();
            this.simpleLabelItem1 = new DevExpress.XtraLayout.SimpleLabelItem();
            this.ItemForUserDefinedTbl = new DevExpress.XtraLayout.LayoutControlItem();
            this._binding = new System.Windows.Forms.BindingSource(this.components);
            this.cbeLthsAndDias = new DevExpress.XtraEditors.ComboBoxEdit();
            this.ItemForLthsAndDiasTableName = new DevExpress.XtraLayout.LayoutControlItem();
            this.simpleLabelItem2 = new DevExpress.XtraLayout.SimpleLabelItem();
            this.simpleLabelItem3 = new DevExpress.XtraLayout.SimpleLabelItem();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataLayoutControl1)).BeginInit();
            this.dataLayoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbePilingPricing.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbeSpecies.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbeDomPriorityTable.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbePolePricing.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbeLogPricing.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbeCoreCosts.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbeSorts.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbeGrades.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbeYardingSystem.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbeFormFactorTable.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbeBarkTable.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbeASuboTable.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbeCuFtRuleTable.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbeBdFtRuleTable.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbeHaulingCosts.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbeCrownPosition.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbeVigor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbeDamage.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbeUserDefined.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbeComponent.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbeNonStocked.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbeNonTimbered.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbeTreeStatus.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbeWoodType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbeStandSource.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.projectsBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForSortsTableName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForGradesTableName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForLogPriceTableName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForCoreCostsTableName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForHaulingCostsTableName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForSpeciesTableName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForPolePricingTableName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForPilingPricingTableName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForYieldTableName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForASuboTableName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForBdFtRuleTableName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForBarkTableName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForFormTableName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForCuFtRuleTableName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForDomPriorityTableName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForCrownPositionTbl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForDamageTbl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForComponentTbl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForNonStockedTbl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForNonTimberedTbl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForTreeStatusTbl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForWoodTypeTbl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForStandSourceTbl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForVigorTbl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LabelForT2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleLabelItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForUserDefinedTbl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._binding)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbeLthsAndDias.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForLthsAndDiasTableName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleLabelItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleLabelItem3)).BeginInit();
            this.SuspendLayout();
            // 
            // barManager1
            // 
            this.barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.bar2});
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barButtonItem1,
            this.barButtonItem2,
            this.barBtnPrint});
            this.barManager1.MainMenu = this.bar2;
            this.barManager1.MaxItemId = 4;
            // 
            // bar2
            // 
            this.bar2.BarName = "Main menu";
            this.bar2.DockCol = 0;
            this.bar2.DockRow = 0;
            this.bar2.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bar2.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem1),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem2, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnPrint)});
            this.bar2.OptionsBar.AllowQuickCustomization = false;
            this.bar2.OptionsBar.MultiLine = true;
            this.bar2.OptionsBar.UseWholeRow = true;
            this.bar2.Text = "Main menu";
            // 
            // barButtonItem1
            // 
            this.barButtonItem1.Caption = "Save";
            this.barButtonItem1.Id = 0;
            this.barButtonItem1.Name = "barButtonItem1";
            this.barButtonItem1.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.barButtonItem1.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem1_ItemClick);
            // 
            // barButtonItem2
            // 
            this.barButtonItem2.Caption = "Cancel";
            this.barButtonItem2.Id = 1;
            this.barButtonItem2.Name = "barButtonItem2";
            this.barButtonItem2.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.barButtonItem2.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem2_ItemClick);
            // 
            // barBtnPrint
            // 
            this.barBtnPrint.Caption = "Print";
            this.barBtnPrint.Id = 3;
            this.barBtnPrint.Name = "barBtnPrint";
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Manager = this.barManager1;
            this.barDockControlTop.Size = new System.Drawing.Size(805, 20);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 298);
            this.barDockControlBottom.Manager = this.barManager1;
            this.barDockControlBottom.Size = new System.Drawing.Size(805, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 20);
            this.barDockControlLeft.Manager = this.barManager1;
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 278);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(805, 20);
            this.barDockControlRight.Manager = this.barManager1;
            this.barDockControlRight.Size = new System.Drawing.Size(0, 278);
            // 
            // dataLayoutControl1
            // 
            this.dataLayoutControl1.AllowCustomization = false;
            this.dataLayoutControl1.Controls.Add(this.cbePilingPricing);
            this.dataLayoutControl1.Controls.Add(this.cbeSpecies);
            this.dataLayoutControl1.Controls.Add(this.cbeDomPriorityTable);
            this.dataLayoutControl1.Controls.Add(this.cbePolePricing);
            this.dataLayoutControl1.Controls.Add(this.cbeLogPricing);
            this.dataLayoutControl1.Controls.Add(this.cbeCoreCosts);
            this.dataLayoutControl1.Controls.Add(this.cbeSorts);
            this.dataLayoutControl1.Controls.Add(this.cbeGrades);
            this.dataLayoutControl1.Controls.Add(this.cbeYardingSystem);
            this.dataLayoutControl1.Controls.Add(this.cbeFormFactorTable);
            this.dataLayoutControl1.Controls.Add(this.cbeBarkTable);
            this.dataLayoutControl1.Controls.Add(this.cbeASuboTable);
            this.dataLayoutControl1.Controls.Add(this.cbeCuFtRuleTable);
            this.dataLayoutControl1.Controls.Add(this.cbeBdFtRuleTable);
            this.dataLayoutControl1.Controls.Add(this.cbeHaulingCosts);
            this.dataLayoutControl1.Controls.Add(this.cbeCrownPosition);
            this.dataLayoutControl1.Controls.Add(this.cbeVigor);
            this.dataLayoutControl1.Controls.Add(this.cbeDamage);
            this.dataLayoutControl1.Controls.Add(this.cbeUserDefined);
            this.dataLayoutControl1.Controls.Add(this.cbeComponent);
            this.dataLayoutControl1.Controls.Add(this.cbeNonStocked);
            this.dataLayoutControl1.Controls.Add(this.cbeNonTimbered);
            this.dataLayoutControl1.Controls.Add(this.cbeTreeStatus);
            this.dataLayoutControl1.Controls.Add(this.cbeWoodType);
            this.dataLayoutControl1.Controls.Add(this.cbeStandSource);
            this.dataLayoutControl1.Controls.Add(this.cbeLthsAndDias);
            this.dataLayoutControl1.DataSource = this.projectsBindingSource;
            this.dataLayoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataLayoutControl1.Location = new System.Drawing.Point(0, 20);
            this.dataLayoutControl1.Name = "dataLayoutControl1";
            this.dataLayoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(0, 0, 600, 400);
            this.dataLayoutControl1.OptionsView.FitControlsToDisplayAreaHeight = false;
            this.dataLayoutControl1.OptionsView.FitControlsToDisplayAreaWidth = false;
            this.dataLayoutControl1.Root = this.layoutControlGroup1;
            this.dataLayoutControl1.Size = new System.Drawing.Size(805, 278);
            this.dataLayoutControl1.TabIndex = 43;
            this.dataLayoutControl1.Text = "dataLayoutControl1";
            // 
            // cbePilingPricing
            // 
            this.cbePilingPricing.Location = new System.Drawing.Point(647, 36);
            this.cbePilingPricing.Name = "cbePilingPricing";
            this.cbePilingPricing.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbePilingPricing.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.cbePilingPricing.Size = new System.Drawing.Size(141, 20);
            this.cbePilingPricing.StyleController = this.dataLayoutControl1;
            this.cbePilingPricing.TabIndex = 74;
            // 
            // cbeSpecies
            // 
            this.cbeSpecies.Location = new System.Drawing.Point(127, 12);
            this.cbeSpecies.Name = "cbeSpecies";
            this.cbeSpecies.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbeSpecies.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.cbeSpecies.Size = new System.Drawing.Size(141, 20);
            this.cbeSpecies.StyleController = this.dataLayoutControl1;
            this.cbeSpecies.TabIndex = 77;
            // 
            // cbeDomPriorityTable
            // 
            this.cbeDomPriorityTable.Location = new System.Drawing.Point(647, 132);
            this.cbeDomPriorityTable.Name = "cbeDomPriorityTable";
            this.cbeDomPriorityTable.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbeDomPriorityTable.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.cbeDomPriorityTable.Size = new System.Drawing.Size(141, 20);
            this.cbeDomPriorityTable.StyleController = this.dataLayoutControl1;
            this.cbeDomPriorityTable.TabIndex = 82;
            // 
            // cbePolePricing
            // 
            this.cbePolePricing.Location = new System.Drawing.Point(387, 36);
            this.cbePolePricing.Name = "cbePolePricing";
            this.cbePolePricing.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbePolePricing.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.cbePolePricing.Size = new System.Drawing.Size(141, 20);
            this.cbePolePricing.StyleController = this.dataLayoutControl1;
            this.cbePolePricing.TabIndex = 83;
            // 
            // cbeLogPricing
            // 
            this.cbeLogPricing.Location = new System.Drawing.Point(127, 36);
            this.cbeLogPricing.Name = "cbeLogPricing";
            this.cbeLogPricing.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbeLogPricing.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.cbeLogPricing.Size = new System.Drawing.Size(141, 20);
            this.cbeLogPricing.StyleController = this.dataLayoutControl1;
            this.cbeLogPricing.TabIndex = 89;
            // 
            // cbeCoreCosts
            // 
            this.cbeCoreCosts.Location = new System.Drawing.Point(127, 84);
            this.cbeCoreCosts.Name = "cbeCoreCosts";
            this.cbeCoreCosts.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbeCoreCosts.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.cbeCoreCosts.Size = new System.Drawing.Size(141, 20);
            this.cbeCoreCosts.StyleController = this.dataLayoutControl1;
            this.cbeCoreCosts.TabIndex = 90;
            // 
            // cbeSorts
            // 
            this.cbeSorts.Location = new System.Drawing.Point(387, 12);
            this.cbeSorts.Name = "cbeSorts";
            this.cbeSorts.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbeSorts.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.cbeSorts.Size = new System.Drawing.Size(141, 20);
            this.cbeSorts.StyleController = this.dataLayoutControl1;
            this.cbeSorts.TabIndex = 91;
            // 
            // cbeGrades
            // 
            this.cbeGrades.Location = new System.Drawing.Point(647, 12);
            this.cbeGrades.MenuManager = this.barManager1;
            this.cbeGrades.Name = "cbeGrades";
            this.cbeGrades.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbeGrades.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.cbeGrades.Size = new System.Drawing.Size(141, 20);
            this.cbeGrades.StyleController = this.dataLayoutControl1;
            this.cbeGrades.TabIndex = 92;
            // 
            // cbeYardingSystem
            // 
            this.cbeYardingSystem.Location = new System.Drawing.Point(647, 84);
            this.cbeYardingSystem.Name = "cbeYardingSystem";
            this.cbeYardingSystem.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbeYardingSystem.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.cbeYardingSystem.Size = new System.Drawing.Size(141, 20);
            this.cbeYardingSystem.StyleController = this.dataLayoutControl1;
            this.cbeYardingSystem.TabIndex = 102;
            // 
            // cbeFormFactorTable
            // 
            this.cbeFormFactorTable.Location = new System.Drawing.Point(647, 108);
            this.cbeFormFactorTable.Name = "cbeFormFactorTable";
            this.cbeFormFactorTable.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbeFormFactorTable.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.cbeFormFactorTable.Size = new System.Drawing.Size(141, 20);
            this.cbeFormFactorTable.StyleController = this.dataLayoutControl1;
            this.cbeFormFactorTable.TabIndex = 101;
            // 
            // cbeBarkTable
            // 
            this.cbeBarkTable.Location = new System.Drawing.Point(387, 108);
            this.cbeBarkTable.Name = "cbeBarkTable";
            this.cbeBarkTable.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbeBarkTable.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.cbeBarkTable.Size = new System.Drawing.Size(141, 20);
            this.cbeBarkTable.StyleController = this.dataLayoutControl1;
            this.cbeBarkTable.TabIndex = 100;
            // 
            // cbeASuboTable
            // 
            this.cbeASuboTable.Location = new System.Drawing.Point(127, 108);
            this.cbeASuboTable.Name = "cbeASuboTable";
            this.cbeASuboTable.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbeASuboTable.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.cbeASuboTable.Size = new System.Drawing.Size(141, 20);
            this.cbeASuboTable.StyleController = this.dataLayoutControl1;
            this.cbeASuboTable.TabIndex = 99;
            // 
            // cbeCuFtRuleTable
            // 
            this.cbeCuFtRuleTable.Location = new System.Drawing.Point(387, 132);
            this.cbeCuFtRuleTable.Name = "cbeCuFtRuleTable";
            this.cbeCuFtRuleTable.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbeCuFtRuleTable.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.cbeCuFtRuleTable.Size = new System.Drawing.Size(141, 20);
            this.cbeCuFtRuleTable.StyleController = this.dataLayoutControl1;
            this.cbeCuFtRuleTable.TabIndex = 98;
            // 
            // cbeBdFtRuleTable
            // 
            this.cbeBdFtRuleTable.Location = new System.Drawing.Point(127, 132);
            this.cbeBdFtRuleTable.Name = "cbeBdFtRuleTable";
            this.cbeBdFtRuleTable.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbeBdFtRuleTable.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.cbeBdFtRuleTable.Size = new System.Drawing.Size(141, 20);
            this.cbeBdFtRuleTable.StyleController = this.dataLayoutControl1;
            this.cbeBdFtRuleTable.TabIndex = 97;
            // 
            // cbeHaulingCosts
            // 
            this.cbeHaulingCosts.Location = new System.Drawing.Point(387, 84);
            this.cbeHaulingCosts.Name = "cbeHaulingCosts";
            this.cbeHaulingCosts.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbeHaulingCosts.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.cbeHaulingCosts.Size = new System.Drawing.Size(141, 20);
            this.cbeHaulingCosts.StyleController = this.dataLayoutControl1;
            this.cbeHaulingCosts.TabIndex = 106;
            // 
            // cbeCrownPosition
            // 
            this.cbeCrownPosition.Location = new System.Drawing.Point(127, 156);
            this.cbeCrownPosition.Name = "cbeCrownPosition";
            this.cbeCrownPosition.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbeCrownPosition.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.cbeCrownPosition.Size = new System.Drawing.Size(141, 20);
            this.cbeCrownPosition.StyleController = this.dataLayoutControl1;
            this.cbeCrownPosition.TabIndex = 65;
            // 
            // cbeVigor
            // 
            this.cbeVigor.Location = new System.Drawing.Point(647, 156);
            this.cbeVigor.Name = "cbeVigor";
            this.cbeVigor.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbeVigor.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.cbeVigor.Size = new System.Drawing.Size(141, 20);
            this.cbeVigor.StyleController = this.dataLayoutControl1;
            this.cbeVigor.TabIndex = 65;
            // 
            // cbeDamage
            // 
            this.cbeDamage.Location = new System.Drawing.Point(127, 180);
            this.cbeDamage.Name = "cbeDamage";
            this.cbeDamage.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbeDamage.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.cbeDamage.Size = new System.Drawing.Size(141, 20);
            this.cbeDamage.StyleController = this.dataLayoutControl1;
            this.cbeDamage.TabIndex = 65;
            // 
            // cbeUserDefined
            // 
            this.cbeUserDefined.Location = new System.Drawing.Point(387, 180);
            this.cbeUserDefined.Name = "cbeUserDefined";
            this.cbeUserDefined.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbeUserDefined.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.cbeUserDefined.Size = new System.Drawing.Size(141, 20);
            this.cbeUserDefined.StyleController = this.dataLayoutControl1;
            this.cbeUserDefined.TabIndex = 65;
            // 
            // cbeComponent
            // 
            this.cbeComponent.Location = new System.Drawing.Point(127, 204);
            this.cbeComponent.Name = "cbeComponent";
            this.cbeComponent.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbeComponent.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.cbeComponent.Size = new System.Drawing.Size(141, 20);
            this.cbeComponent.StyleController = this.dataLayoutControl1;
            this.cbeComponent.TabIndex = 65;
            // 
            // cbeNonStocked
            // 
            this.cbeNonStocked.Location = new System.Drawing.Point(387, 204);
            this.cbeNonStocked.Name = "cbeNonStocked";
            this.cbeNonStocked.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbeNonStocked.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.cbeNonStocked.Size = new System.Drawing.Size(141, 20);
            this.cbeNonStocked.StyleController = this.dataLayoutControl1;
            this.cbeNonStocked.TabIndex = 65;
            // 
            // cbeNonTimbered
            // 
            this.cbeNonTimbered.Location = new System.Drawing.Point(647, 180);
            this.cbeNonTimbered.Name = "cbeNonTimbered";
            this.cbeNonTimbered.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbeNonTimbered.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.cbeNonTimbered.Size = new System.Drawing.Size(141, 20);
            this.cbeNonTimbered.StyleController = this.dataLayoutControl1;
            this.cbeNonTimbered.TabIndex = 65;
            // 
            // cbeTreeStatus
            // 
            this.cbeTreeStatus.Location = new System.Drawing.Point(127, 228);
            this.cbeTreeStatus.Name = "cbeTreeStatus";
            this.cbeTreeStatus.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbeTreeStatus.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.cbeTreeStatus.Size = new System.Drawing.Size(141, 20);
            this.cbeTreeStatus.StyleController = this.dataLayoutControl1;
            this.cbeTreeStatus.TabIndex = 65;
            // 
            // cbeWoodType
            // 
            this.cbeWoodType.Location = new System.Drawing.Point(387, 228);
            this.cbeWoodType.Name = "cbeWoodType";
            this.cbeWoodType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbeWoodType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.cbeWoodType.Size = new System.Drawing.Size(141, 20);
            this.cbeWoodType.StyleController = this.dataLayoutControl1;
            this.cbeWoodType.TabIndex = 65;
            // 
            // cbeStandSource
            // 
            this.cbeStandSource.Location = new System.Drawing.Point(647, 228);
            this.cbeStandSource.Name = "cbeStandSource";
            this.cbeStandSource.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbeStandSource.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.cbeStandSource.Size = new System.Drawing.Size(141, 20);
            this.cbeStandSource.StyleController = this.dataLayoutControl1;
            this.cbeStandSource.TabIndex = 65;
            // 
            // projectsBindingSource
            // 
            this.projectsBindingSource.DataSource = typeof(Db_Two2.DataProjectMain);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.ItemForSortsTableName,
            this.ItemForGradesTableName,
            this.ItemForLogPriceTableName,
            this.ItemForCoreCostsTableName,
            this.ItemForHaulingCostsTableName,
            this.ItemForSpeciesTableName,
            this.ItemForPolePricingTableName,
            this.ItemForPilingPricingTableName,
            this.ItemForYieldTableName,
            this.ItemForASuboTableName,
            this.ItemForBdFtRuleTableName,
            this.ItemForBarkTableName,
            this.ItemForFormTableName,
            this.ItemForCuFtRuleTableName,
            this.ItemForDomPriorityTableName,
            this.ItemForCrownPositionTbl,
            this.ItemForDamageTbl,
            this.ItemForComponentTbl,
            this.ItemForNonStockedTbl,
            this.ItemForNonTimberedTbl,
            this.ItemForTreeStatusTbl,
            this.ItemForWoodTypeTbl,
            this.ItemForStandSourceTbl,
            this.ItemForVigorTbl,
            this.LabelForT2,
            this.ItemForUserDefinedTbl,
            this.ItemForLthsAndDiasTableName,
            this.simpleLabelItem1,
            this.simpleLabelItem2,
            this.simpleLabelItem3});
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Size = new System.Drawing.Size(800, 260);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // ItemForSortsTableName
            // 
            this.ItemForSortsTableName.Control = this.cbeSorts;
            this.ItemForSortsTableName.Location = new System.Drawing.Point(260, 0);
            this.ItemForSortsTableName.Name = "ItemForSortsTableName";
            this.ItemForSortsTableName.Size = new System.Drawing.Size(260, 24);
            this.ItemForSortsTableName.Text = "Sorts Table";
            this.ItemForSortsTableName.TextSize = new System.Drawing.Size(103, 13);
            // 
            // ItemForGradesTableName
            // 
            this.ItemForGradesTableName.Control = this.cbeGrades;
            this.ItemForGradesTableName.Location = new System.Drawing.Point(520, 0);
            this.ItemForGradesTableName.Name = "ItemForGradesTableName";
            this.ItemForGradesTableName.Size = new System.Drawing.Size(260, 24);
            this.ItemForGradesTableName.Text = "Grades Table";
            this.ItemForGradesTableName.TextSize = new System.Drawing.Size(103, 13);
            // 
            // ItemForLogPriceTableName
            // 
            this.ItemForLogPriceTableName.Control = this.cbeLogPricing;
            this.ItemForLogPriceTableName.Location = new System.Drawing.Point(0, 24);
            this.ItemForLogPriceTableName.Name = "ItemForLogPriceTableName";
            this.ItemForLogPriceTableName.Size = new System.Drawing.Size(260, 24);
            this.ItemForLogPriceTableName.StartNewLine = true;
            this.ItemForLogPriceTableName.Text = "Log Pricing Table";
            this.ItemForLogPriceTableName.TextSize = new System.Drawing.Size(103, 13);
            // 
            // ItemForCoreCostsTableName
            // 
            this.ItemForCoreCostsTableName.Control = this.cbeCoreCosts;
            this.ItemForCoreCostsTableName.Location = new System.Drawing.Point(0, 72);
            this.ItemForCoreCostsTableName.Name = "ItemForCoreCostsTableName";
            this.ItemForCoreCostsTableName.Size = new System.Drawing.Size(260, 24);
            this.ItemForCoreCostsTableName.Text = "Costs Table";
            this.ItemForCoreCostsTableName.TextSize = new System.Drawing.Size(103, 13);
            // 
            // ItemForHaulingCostsTableName
            // 
            this.ItemForHaulingCostsTableName.Control = this.cbeHaulingCosts;
            this.ItemForHaulingCostsTableName.Location = new System.Drawing.Point(260, 72);
            this.ItemForHaulingCostsTableName.Name = "ItemForHaulingCostsTableName";
            this.ItemForHaulingCostsTableName.Size = new System.Drawing.Size(260, 24);
            this.ItemForHaulingCostsTableName.Text = "Hauling Costs Table";
            this.ItemForHaulingCostsTableName.TextSize = new System.Drawing.Size(103, 13);
            // 
            // ItemForSpeciesTableName
            // 
            this.ItemForSpeciesTableName.Control = this.cbeSpecies;
            this.ItemForSpeciesTableName.Location = new System.Drawing.Point(0, 0);
            this.ItemForSpeciesTableName.Name = "ItemForSpeciesTableName";
            this.ItemForSpeciesTableName.Size = new System.Drawing.Size(260, 24);
            this.ItemForSpeciesTableName.Text = "Species Table";
            this.ItemForSpeciesTableName.TextSize = new System.Drawing.Size(103, 13);
            // 
            // ItemForPolePricingTableName
            // 
            this.ItemForPolePricingTableName.Control = this.cbePolePricing;
            this.ItemForPolePricingTableName.Location = new System.Drawing.Point(260, 24);
            this.ItemForPolePricingTableName.Name = "ItemForPolePricingTableName";
            this.ItemForPolePricingTableName.Size = new System.Drawing.Size(260, 24);
            this.ItemForPolePricingTableName.Text = "Pole Pricing Table";
            this.ItemForPolePricingTableName.TextSize = new System.Drawing.Size(103, 13);
            // 
            // ItemForPilingPricingTableName
            // 
            this.ItemForPilingPricingTableName.Control = this.cbePilingPricing;
            this.ItemForPilingPricingTableName.Location = new System.Drawing.Point(520, 24);
            this.ItemForPilingPricingTableName.Name = "ItemForPilingPricingTableName";
            this.ItemForPilingPricingTableName.Size = new System.Drawing.Size(260, 24);
            this.ItemForPilingPricingTableName.Text = "Piling Pricing Table";
            this.ItemForPilingPricingTableName.TextSize = new System.Drawing.Size(103, 13);
            // 
            // ItemForYieldTableName
            // 
            this.ItemForYieldTableName.Control = this.cbeYardingSystem;
            this.ItemForYieldTableName.Location = new System.Drawing.Point(520, 72);
            this.ItemForYieldTableName.Name = "ItemForYieldTableName";
            this.ItemForYieldTableName.Size = new System.Drawing.Size(260, 24);
            this.ItemForYieldTableName.Text = "Yarding System Table";
            this.ItemForYieldTableName.TextSize = new System.Drawing.Size(103, 13);
            // 
            // ItemForASuboTableName
            // 
            this.ItemForASuboTableName.Control = this.cbeASuboTable;
            this.ItemForASuboTableName.Location = new System.Drawing.Point(0, 96);
            this.ItemForASuboTableName.Name = "ItemForASuboTableName";
            this.ItemForASuboTableName.Size = new System.Drawing.Size(260, 24);
            this.ItemForASuboTableName.Text = "ASubo Table";
            this.ItemForASuboTableName.TextSize = new System.Drawing.Size(103, 13);
            // 
            // ItemForBdFtRuleTableName
            // 
            this.ItemForBdFtRuleTableName.Control = this.cbeBdFtRuleTable;
            this.ItemForBdFtRuleTableName.Location = new System.Drawing.Point(0, 120);
            this.ItemForBdFtRuleTableName.Name = "ItemForBdFtRuleTableName";
            this.ItemForBdFtRuleTableName.Size = new System.Drawing.Size(260, 24);
            this.ItemForBdFtRuleTableName.Text = "Bd Ft Rule Table";
            this.ItemForBdFtRuleTableName.TextSize = new System.Drawing.Size(103, 13);
            // 
            // ItemForBarkTableName
            // 
            this.ItemForBarkTableName.Control = this.cbeBarkTable;
            this.ItemForBarkTableName.Location = new System.Drawing.Point(260, 96);
            this.ItemForBarkTableName.Name = "ItemForBarkTableName";
            this.ItemForBarkTableName.Size = new System.Drawing.Size(260, 24);
            this.ItemForBarkTableName.Text = "Bark Table";
            this.ItemForBarkTableName.TextSize = new System.Drawing.Size(103, 13);
            // 
            // ItemForFormTableName
            // 
            this.ItemForFormTableName.Control = this.cbeFormFactorTable;
            this.ItemForFormTableName.Location = new System.Drawing.Point(520, 96);
            this.ItemForFormTableName.Name = "ItemForFormTableName";
            this.ItemForFormTableName.Size = new System.Drawing.Size(260, 24);
            this.ItemForFormTableName.Text = "Form Table";
            this.ItemForFormTableName.TextSize = new System.Drawing.Size(103, 13);
            // 
            // ItemForCuFtRuleTableName
            // 
            this.ItemForCuFtRuleTableName.Control = this.cbeCuFtRuleTable;
            this.ItemForCuFtRuleTableName.Location = new System.Drawing.Point(260, 120);
            this.ItemForCuFtRuleTableName.Name = "ItemForCuFtRuleTableName";
            this.ItemForCuFtRuleTableName.Size = new System.Drawing.Size(260, 24);
            this.ItemForCuFtRuleTableName.Text = "Cu Ft Rule Table";
            this.ItemForCuFtRuleTableName.TextSize = new System.Drawing.Size(103, 13);
            // 
            // ItemForDomPriorityTableName
            // 
            this.ItemForDomPriorityTableName.Control = this.cbeDomPriorityTable;
            this.ItemForDomPriorityTableName.Location = new System.Drawing.Point(520, 120);
            this.ItemForDomPriorityTableName.Name = "ItemForDomPriorityTableName";
            this.ItemForDomPriorityTableName.Size = new System.Drawing.Size(260, 24);
            this.ItemForDomPriorityTableName.Text = "Dom Priority Table";
            this.ItemForDomPriorityTableName.TextSize = new System.Drawing.Size(103, 13);
            // 
            // ItemForCrownPositionTbl
            // 
            this.ItemForCrownPositionTbl.Control = this.cbeCrownPosition;
            this.ItemForCrownPositionTbl.CustomizationFormText = "Adjustments Table";
            this.ItemForCrownPositionTbl.Location = new System.Drawing.Point(0, 144);
            this.ItemForCrownPositionTbl.Name = "ItemForCrownPositionTbl";
            this.ItemForCrownPositionTbl.Size = new System.Drawing.Size(260, 24);
            this.ItemForCrownPositionTbl.Text = "T1 - Crown Pos Table";
            this.ItemForCrownPositionTbl.TextSize = new System.Drawing.Size(103, 13);
            // 
            // ItemForDamageTbl
            // 
            this.ItemForDamageTbl.Control = this.cbeDamage;
            this.ItemForDamageTbl.CustomizationFormText = "Adjustments Table";
            this.ItemForDamageTbl.Location = new System.Drawing.Point(0, 168);
            this.ItemForDamageTbl.Name = "ItemForDamageTbl";
            this.ItemForDamageTbl.Size = new System.Drawing.Size(260, 24);
            this.ItemForDamageTbl.Text = "T4 - Damage Table";
            this.ItemForDamageTbl.TextSize = new System.Drawing.Size(103, 13);
            // 
            // ItemForComponentTbl
            // 
            this.ItemForComponentTbl.Control = this.cbeComponent;
            this.ItemForComponentTbl.CustomizationFormText = "Adjustments Table";
            this.ItemForComponentTbl.Location = new System.Drawing.Point(0, 192);
            this.ItemForComponentTbl.Name = "ItemForComponentTbl";
            this.ItemForComponentTbl.Size = new System.Drawing.Size(260, 24);
            this.ItemForComponentTbl.Text = "Component Table";
            this.ItemForComponentTbl.TextSize = new System.Drawing.Size(103, 13);
            // 
            // ItemForNonStockedTbl
            // 
            this.ItemForNonStockedTbl.Control = this.cbeNonStocked;
            this.ItemForNonStockedTbl.CustomizationFormText = "Adjustments Table";
            this.ItemForNonStockedTbl.Location = new System.Drawing.Point(260, 192);
            this.ItemForNonStockedTbl.Name = "ItemForNonStockedTbl";
            this.ItemForNonStockedTbl.Size = new System.Drawing.Size(260, 24);
            this.ItemForNonStockedTbl.Text = "Non Stocked Table";
            this.ItemForNonStockedTbl.TextSize = new System.Drawing.Size(103, 13);
            // 
            // ItemForNonTimberedTbl
            // 
            this.ItemForNonTimberedTbl.Control = this.cbeNonTimbered;
            this.ItemForNonTimberedTbl.CustomizationFormText = "Adjustments Table";
            this.ItemForNonTimberedTbl.Location = new System.Drawing.Point(520, 168);
            this.ItemForNonTimberedTbl.Name = "ItemForNonTimberedTbl";
            this.ItemForNonTimberedTbl.Size = new System.Drawing.Size(260, 24);
            this.ItemForNonTimberedTbl.Text = "Non Timbered Table";
            this.ItemForNonTimberedTbl.TextSize = new System.Drawing.Size(103, 13);
            // 
            // ItemForTreeStatusTbl
            // 
            this.ItemForTreeStatusTbl.Control = this.cbeTreeStatus;
            this.ItemForTreeStatusTbl.CustomizationFormText = "Adjustments Table";
            this.ItemForTreeStatusTbl.Location = new System.Drawing.Point(0, 216);
            this.ItemForTreeStatusTbl.Name = "ItemForTreeStatusTbl";
            this.ItemForTreeStatusTbl.Size = new System.Drawing.Size(260, 24);
            this.ItemForTreeStatusTbl.Text = "Tree Status Table";
            this.ItemForTreeStatusTbl.TextSize = new System.Drawing.Size(103, 13);
            // 
            // ItemForWoodTypeTbl
            // 
            this.ItemForWoodTypeTbl.Control = this.cbeWoodType;
            this.ItemForWoodTypeTbl.CustomizationFormText = "Adjustments Table";
            this.ItemForWoodTypeTbl.Location = new System.Drawing.Point(260, 216);
            this.ItemForWoodTypeTbl.Name = "ItemForWoodTypeTbl";
            this.ItemForWoodTypeTbl.Size = new System.Drawing.Size(260, 24);
            this.ItemForWoodTypeTbl.Text = "Wood Type Table";
            this.ItemForWoodTypeTbl.TextSize = new System.Drawing.Size(103, 13);
            // 
            // ItemForStandSourceTbl
            // 
            this.ItemForStandSourceTbl.Control = this.cbeStandSource;
            this.ItemForStandSourceTbl.CustomizationFormText = "Adjustments Table";
            this.ItemForStandSourceTbl.Location = new System.Drawing.Point(520, 216);
            this.ItemForStandSourceTbl.Name = "ItemForStandSourceTbl";
            this.ItemForStandSourceTbl.Size = new System.Drawing.Size(260, 24);
            this.ItemForStandSourceTbl.Text = "Stand Source Table";
            this.ItemForStandSourceTbl.TextSize = new System.Drawing.Size(103, 13);
            // 
            // ItemForVigorTbl
            // 
            this.ItemForVigorTbl.Control = this.cbeVigor;
            this.ItemForVigorTbl.CustomizationFormText = "Adjustments Table";
            this.ItemForVigorTbl.Location = new System.Drawing.Point(520, 144);
            this.ItemForVigorTbl.Name = "ItemForVigorTbl";
            this.ItemForVigorTbl.Size = new System.Drawing.Size(260, 24);
            this.ItemForVigorTbl.Text = "T3 - Vigor Table";
            this.ItemForVigorTbl.TextSize = new System.Drawing.Size(103, 13);
            // 
            // LabelForT2
            // 
            this.LabelForT2.AllowHotTrack = false;
            this.LabelForT2.AppearanceItemCaption.BackColor = System.Drawing.Color.Silver;
            this.LabelForT2.AppearanceItemCaption.Options.UseBackColor = true;
            this.LabelForT2.CustomizationFormText = "T2 - Crown Ratio";
            this.LabelForT2.Location = new System.Drawing.Point(260, 144);
            this.LabelForT2.Name = "LabelForT2";
            this.LabelForT2.Size = new System.Drawing.Size(260, 24);
            this.LabelForT2.Text = "T2 - Crown Ratio";
            this.LabelForT2.TextSize = new System.Drawing.Size(103, 13);
            // 
            // simpleLabelItem1
            // 
            this.simpleLabelItem1.AllowHotTrack = false;
            this.simpleLabelItem1.AppearanceItemCaption.BackColor = System.Drawing.Color.Silver;
            this.simpleLabelItem1.AppearanceItemCaption.Options.UseBackColor = true;
            this.simpleLabelItem1.Location = new System.Drawing.Point(520, 192);
            this.simpleLabelItem1.Name = "simpleLabelItem1";
            this.simpleLabelItem1.Size = new System.Drawing.Size(260, 24);
            this.simpleLabelItem1.Text = " ";
            this.simpleLabelItem1.TextSize = new System.Drawing.Size(103, 13);
            // 
            // ItemForUserDefinedTbl
            // 
            this.ItemForUserDefinedTbl.Control = this.cbeUserDefined;
            this.ItemForUserDefinedTbl.CustomizationFormText = "Adjustments Table";
            this.ItemForUserDefinedTbl.Location = new System.Drawing.Point(260, 168);
            this.ItemForUserDefinedTbl.Name = "ItemForUserDefinedTbl";
            this.ItemForUserDefinedTbl.Size = new System.Drawing.Size(260, 24);
            this.ItemForUserDefinedTbl.Text = "T5 - User Def Table";
            this.ItemForUserDefinedTbl.TextSize = new System.Drawing.Size(103, 13);
            // 
            // cbeLthsAndDias
            // 
            this.cbeLthsAndDias.Location = new System.Drawing.Point(127, 60);
            this.cbeLthsAndDias.Name = "cbeLthsAndDias";
            this.cbeLthsAndDias.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbeLthsAndDias.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.cbeLthsAndDias.Size = new System.Drawing.Size(141, 20);
            this.cbeLthsAndDias.StyleController = this.dataLayoutControl1;
            this.cbeLthsAndDias.TabIndex = 90;
            // 
            // ItemForLthsAndDiasTableName
            // 
            this.ItemForLthsAndDiasTableName.Control = this.cbeLthsAndDias;
            this.ItemForLthsAndDiasTableName.ControlAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.ItemForLthsAndDiasTableName.CustomizationFormText = "Lths and Dias Table";
            this.ItemForLthsAndDiasTableName.Location = new System.Drawing.Point(0, 48);
            this.ItemForLthsAndDiasTableName.Name = "ItemForLthsAndDiasTableName";
            this.ItemForLthsAndDiasTableName.Size = new System.Drawing.Size(260, 24);
            this.ItemForLthsAndDiasTableName.Text = "Lths and Dias Table";
            this.ItemForLthsAndDiasTableName.TextSize = new System.Drawing.Size(103, 13);
            // 
            // simpleLabelItem2
            // 
            this.simpleLabelItem2.AllowHotTrack = false;
            this.simpleLabelItem2.AppearanceItemCaption.BackColor = System.Drawing.Color.Silver;
            this.simpleLabelItem2.AppearanceItemCaption.Options.UseBackColor = true;
            this.simpleLabelItem2.Location = new System.Drawing.Point(520, 48);
            this.simpleLabelItem2.Name = "simpleLabelItem2";
            this.simpleLabelItem2.Size = new System.Drawing.Size(260, 24);
            this.simpleLabelItem2.Text = " ";
            this.simpleLabelItem2.TextSize = new System.Drawing.Size(103, 13);
            // 
            // simpleLabelItem3
            // 
            this.simpleLabelItem3.AllowHotTrack = false;
            this.simpleLabelItem3.AppearanceItemCaption.BackColor = System.Drawing.Color.Silver;
            this.simpleLabelItem3.AppearanceItemCaption.Options.UseBackColor = true;
            this.simpleLabelItem3.Location = new System.Drawing.Point(260, 48);
            this.simpleLabelItem3.Name = "simpleLabelItem3";
            this.simpleLabelItem3.Size = new System.Drawing.Size(260, 24);
            this.simpleLabelItem3.Text = " ";
            this.simpleLabelItem3.TextSize = new System.Drawing.Size(103, 13);
            // 
            // ProjectTablesForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(805, 298);
            this.Controls.Add(this.dataLayoutControl1);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ProjectTablesForm";
            this.Text = "Default Project Tables";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ProjectTablesForm_FormClosing);
            this.Load += new System.EventHandler(this.ProjectTablesForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataLayoutControl1)).EndInit();
            this.dataLayoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cbePilingPricing.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbeSpecies.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbeDomPriorityTable.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbePolePricing.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbeLogPricing.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbeCoreCosts.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbeSorts.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbeGrades.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbeYardingSystem.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbeFormFactorTable.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbeBarkTable.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbeASuboTable.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbeCuFtRuleTable.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbeBdFtRuleTable.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbeHaulingCosts.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbeCrownPosition.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbeVigor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbeDamage.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbeUserDefined.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbeComponent.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbeNonStocked.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbeNonTimbered.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbeTreeStatus.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbeWoodType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbeStandSource.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.projectsBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForSortsTableName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForGradesTableName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForLogPriceTableName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForCoreCostsTableName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForHaulingCostsTableName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForSpeciesTableName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForPolePricingTableName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForPilingPricingTableName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForYieldTableName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForASuboTableName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForBdFtRuleTableName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForBarkTableName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForFormTableName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForCuFtRuleTableName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForDomPriorityTableName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForCrownPositionTbl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForDamageTbl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForComponentTbl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForNonStockedTbl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForNonTimberedTbl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForTreeStatusTbl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForWoodTypeTbl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForStandSourceTbl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForVigorTbl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LabelForT2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleLabelItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForUserDefinedTbl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._binding)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbeLthsAndDias.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForLthsAndDiasTableName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleLabelItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleLabelItem3)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.Bar bar2;
        private DevExpress.XtraBars.BarButtonItem barButtonItem1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem2;
        private DevExpress.XtraDataLayout.DataLayoutControl dataLayoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private System.Windows.Forms.BindingSource projectsBindingSource;
        private DevExpress.XtraEditors.ComboBoxEdit cbePilingPricing;
        private DevExpress.XtraEditors.ComboBoxEdit cbeSpecies;
        private DevExpress.XtraEditors.ComboBoxEdit cbeDomPriorityTable;
        private DevExpress.XtraEditors.ComboBoxEdit cbePolePricing;
        private DevExpress.XtraEditors.ComboBoxEdit cbeLogPricing;
        private DevExpress.XtraEditors.ComboBoxEdit cbeCoreCosts;
        private DevExpress.XtraEditors.ComboBoxEdit cbeSorts;
        private DevExpress.XtraEditors.ComboBoxEdit cbeGrades;
        private DevExpress.XtraEditors.ComboBoxEdit cbeYardingSystem;
        private DevExpress.XtraEditors.ComboBoxEdit cbeFormFactorTable;
        private DevExpress.XtraEditors.ComboBoxEdit cbeBarkTable;
        private DevExpress.XtraEditors.ComboBoxEdit cbeASuboTable;
        private DevExpress.XtraEditors.ComboBoxEdit cbeCuFtRuleTable;
        private DevExpress.XtraEditors.ComboBoxEdit cbeBdFtRuleTable;
        private DevExpress.XtraEditors.ComboBoxEdit cbeHaulingCosts;
        private DevExpress.XtraLayout.LayoutControlItem ItemForPilingPricingTableName;
        private DevExpress.XtraLayout.LayoutControlItem ItemForPolePricingTableName;
        private DevExpress.XtraLayout.LayoutControlItem ItemForFormTableName;
        private DevExpress.XtraLayout.LayoutControlItem ItemForASuboTableName;
        private DevExpress.XtraLayout.LayoutControlItem ItemForBdFtRuleTableName;
        private DevExpress.XtraLayout.LayoutControlItem ItemForSpeciesTableName;
        private DevExpress.XtraLayout.LayoutControlItem ItemForGradesTableName;
        private DevExpress.XtraLayout.LayoutControlItem ItemForSortsTableName;
        private DevExpress.XtraLayout.LayoutControlItem ItemForCoreCostsTableName;
        private DevExpress.XtraLayout.LayoutControlItem ItemForLogPriceTableName;
        private DevExpress.XtraLayout.LayoutControlItem ItemForDomPriorityTableName;
        private DevExpress.XtraLayout.LayoutControlItem ItemForCuFtRuleTableName;
        private DevExpress.XtraLayout.LayoutControlItem ItemForBarkTableName;
        private DevExpress.XtraLayout.LayoutControlItem ItemForYieldTableName;
        private DevExpress.XtraLayout.LayoutControlItem ItemForHaulingCostsTableName;
        private DevExpress.XtraBars.BarButtonItem barBtnPrint;
        private System.Windows.Forms.BindingSource _binding;
        private DevExpress.XtraEditors.ComboBoxEdit cbeCrownPosition;
        private DevExpress.XtraLayout.LayoutControlItem ItemForCrownPositionTbl;
        private DevExpress.XtraEditors.ComboBoxEdit cbeVigor;
        private DevExpress.XtraEditors.ComboBoxEdit cbeDamage;
        private DevExpress.XtraEditors.ComboBoxEdit cbeUserDefined;
        private DevExpress.XtraEditors.ComboBoxEdit cbeComponent;
        private DevExpress.XtraEditors.ComboBoxEdit cbeNonStocked;
        private DevExpress.XtraEditors.ComboBoxEdit cbeNonTimbered;
        private DevExpress.XtraEditors.ComboBoxEdit cbeTreeStatus;
        private DevExpress.XtraEditors.ComboBoxEdit cbeWoodType;
        private DevExpress.XtraLayout.LayoutControlItem ItemForVigorTbl;
        private DevExpress.XtraLayout.LayoutControlItem ItemForDamageTbl;
        private DevExpress.XtraLayout.LayoutControlItem ItemForUserDefinedTbl;
        private DevExpress.XtraLayout.LayoutControlItem ItemForComponentTbl;
        private DevExpress.XtraLayout.LayoutControlItem ItemForNonStockedTbl;
        private DevExpress.XtraLayout.LayoutControlItem ItemForNonTimberedTbl;
        private DevExpress.XtraLayout.LayoutControlItem ItemForTreeStatusTbl;
        private DevExpress.XtraLayout.LayoutControlItem ItemForWoodTypeTbl;
        private DevExpress.XtraLayout.SimpleLabelItem LabelForT2;
        private DevExpress.XtraEditors.ComboBoxEdit cbeStandSource;
        private DevExpress.XtraLayout.LayoutControlItem ItemForStandSourceTbl;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraLayout.SimpleLabelItem simpleLabelItem1;
        private DevExpress.XtraEditors.ComboBoxEdit cbeLthsAndDias;
        private DevExpress.XtraLayout.LayoutControlItem ItemForLthsAndDiasTableName;
        private DevExpress.XtraLayout.SimpleLabelItem simpleLabelItem2;
        private DevExpress.XtraLayout.SimpleLabelItem simpleLabelItem3;
    }
}
