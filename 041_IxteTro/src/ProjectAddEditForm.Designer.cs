using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraDataLayout;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;

namespace IxteTro
{
	partial class ProjectAddEditForm
	{
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			barManager1 = new BarManager(components) { Form = this };
			barButtonItem1 = new BarButtonItem { Caption = "Save", Id = 0, Name = "barButtonItem1" };
			barButtonItem2 = new BarButtonItem { Caption = "Close", Id = 1, Name = "barButtonItem2" };
			barButtonItem1.ItemClick += barButtonItem1_ItemClick;
			barButtonItem2.ItemClick += barButtonItem2_ItemClick;
			bar2 = new Bar { BarName = "Main menu", Text = "Main menu" };
			bar2.LinksPersistInfo.Add(new LinkPersistInfo(barButtonItem1));
			bar2.LinksPersistInfo.Add(new LinkPersistInfo(barButtonItem2));
			barManager1.Bars.Add(bar2);
			barManager1.MainMenu = bar2;
			barManager1.Items.AddRange(new BarItem[] { barButtonItem1, barButtonItem2 });
			barDockControlTop = new BarDockControl { Dock = DockStyle.Top, Manager = barManager1 };
			barManager1.DockControls.Add(barDockControlTop);
			projectsBindingSource = new BindingSource(components);
			dxErrorProvider1 = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider { ContainerControl = this };
			dataLayoutControl1 = new DataLayoutControl { Dock = DockStyle.Fill, Name = "dataLayoutControl1", DataSource = projectsBindingSource };

			// project page: the bound fields
			layoutControlGroup3 = new LayoutControlGroup { Text = "Project", Location = new Point(0, 30) };
			int y = 0;
			LayoutControlItem item(LayoutControlGroup g, Control c, string text)
			{
				dataLayoutControl1.Controls.Add(c);
				var it = new LayoutControlItem { Control = c, Text = text, TextSize = new Size(150, 20), Location = new Point(10, y), Size = new Size(500, c is MemoEdit ? 60 : 26) };
				y += it.Size.Height;
				g.Items.Add(it);
				return it;
			}
			TextEdit bound<TE>(string field, string text) where TE : TextEdit, new()
			{
				var te = new TE { Name = field };
				te.DataBindings.Add("Text", projectsBindingSource, field, true, DataSourceUpdateMode.OnPropertyChanged);
				te.MouseUp += Editor_MouseUp;
				item(layoutControlGroup3, te, text);
				return te;
			}
			ProjectNameTextBoxEdit = bound<TextEdit>("ProjectName", "Project Name");
			ProjectNameTextBoxEdit.Properties.CharacterCasing = CharacterCasing.Upper;
			ProjectNameTextBoxEdit.Validating += ProjectNameTextBoxEdit_Validating;
			ProjectNumberTextEdit = bound<TextEdit>("ProjectNumber", "Project Number");
			GISProjectNameTextEdit = bound<TextEdit>("GISProjectName", "GIS Project Name");
			SaleNameTextEdit = bound<TextEdit>("SaleName", "Sale Name");
			ProjectDateDateEdit = (DateEdit)bound<DateEdit>("ProjectDate", "Project Date");
			ProjectNotesMemoEdit = (MemoEdit)bound<MemoEdit>("ProjectNotes", "Project Notes");

			// table names page: one combo per shadowed or supplemental table
			layoutControlGroup5 = new LayoutControlGroup { Text = "Table Names", Location = new Point(0, 30) };
			layoutControlGroup5.Shown += layoutControlGroup5_Shown;
			y = 0;
			ComboBoxEdit combo(string text)
			{
				var cb = new ComboBoxEdit { Name = text };
				item(layoutControlGroup5, cb, text);
				return cb;
			}
			SpeciesTableNameComboBoxEdit = combo("Species");
			SortsTableNameComboBoxEdit = combo("Sorts");
			GradesTableNameComboBoxEdit = combo("Grades");
			LogPriceTableNameComboBoxEdit = combo("Log Prices");
			PilingPricingTableNameComboBoxEdit = combo("Piling Prices");
			PolePricingTableNameComboBoxEdit = combo("Pole Prices");
			LthsAndDiasTableNameComboBoxEdit = combo("Lengths and Diameters");
			CoreCostsTableNameComboBoxEdit = combo("Core Costs");
			HaulingCostsTableNameComboBoxEdit = combo("Hauling Costs");
			YardingSystemTableNameComboBoxEdit = combo("Yarding Systems");
			cbeStandSource = combo("Stand Sources");
			ASuboTableNameComboBoxEdit = combo("A and SubO");
			cbeBarkFactor = combo("Bark Factors");
			cbeFormFactor = combo("Form Factors");
			BdFtRuleTableNameComboBoxEdit = combo("BdFt Rules");
			CuFtRuleTableNameComboBoxEdit = combo("CuFt Rules");
			DomPriorityTableNameComboBoxEdit = combo("Dominance Priorities");
			cbeCrownPosition = combo("Crown Position");
			cbeVigor = combo("Vigor");
			cbeDamage = combo("Damage");
			cbeUserDefined = combo("User Defined");
			cbeComponent = combo("Component");
			cbeNonStocked = combo("Non Stocked");
			cbeNonTimbered = combo("Non Timbered");
			cbeTreeStatus = combo("Tree Status");
			cbeWoodType = combo("Wood Type");

			tabGroupMain = new TabbedControlGroup { Name = "tabGroupMain" };
			tabGroupMain.Items.Add(layoutControlGroup3);
			tabGroupMain.Items.Add(layoutControlGroup5);
			tabGroupMain.SelectedPageChanged += tabbedControlGroup1_SelectedPageChanged;
			layoutControlGroup1 = new LayoutControlGroup { GroupBordersVisible = false };
			layoutControlGroup1.Items.Add(tabGroupMain);
			dataLayoutControl1.Root = layoutControlGroup1;

			ClientSize = new Size(560, 780);
			Controls.Add(dataLayoutControl1);
			Controls.Add(barDockControlTop);
			barManager1.EndInit();
			Name = "ProjectAddEditForm";
			Text = "Project";
			Load += ProjectAddForm_Load;
			Shown += ProjectAddForm_Shown;
			FormClosing += ProjectAddEditForm_FormClosing;
		}
	}
}
