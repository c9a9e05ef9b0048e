using System.Drawing;
using System.Windows.Forms;
using BllCompute;
using BllEdit;
using Common;
using DevExpress.XtraEditors;

namespace IxteTro
{
    /// <summary>
    /// Piling prices and minimum diameters. Each grid row is a length class; the unbound columns
    /// "0" to "3" (Tag 0 to 3) are the two grades, each as a pair at 3 ft and at the top.
    /// </summary>
    public class PilingsForm : PilingsFormsBase
    {
        /// <summary>
        /// The caller's options object: Piling_Units is written back into it when the form closes.
        /// </summary>
        private OptionsReport _options;
        private ComboBoxEdit cbSpcsSet = Combo(78), cbSpecies_1 = Combo(190), cbSpecies_2 = Combo(260), cbSpecies_3 = Combo(330), cbSpecies_4 = Combo(400), cbUnits = Combo(560);
        private RadioButton rbPrices = new RadioButton { Text = "Prices", Location = new Point(640, 10), AutoSize = true, Size = new Size(65, 18) };
        private RadioButton rbDibs = new RadioButton { Text = "DIBs", Location = new Point(710, 10), AutoSize = true, Size = new Size(55, 18), Checked = true };
        private LabelControl lblUnits = new LabelControl { Text = "Units", Location = new Point(525, 34) };

        static ComboBoxEdit Combo(int x) => new ComboBoxEdit { Location = new Point(x, 30), Size = new Size(65, 20) };

        public PilingsForm(ComputeProject project, ComputeStand stand, Flags ProjectFlags, OptionsReport options)
            : base(project, stand, ProjectFlags)
        {
            _options = options;
            var c = new TableFormControls(this, "Pilings", "LowerLength", "#0", "#1", "#2", "#3");
            c.view.Columns["LowerLength"].OptionsColumn.AllowEdit = false;
            for (int i = 0; i < 4; i++) c.view.Columns[i.ToString()].Tag = i;
            c.pnlTop.Height = 60;
            c.pnlTop.Controls.AddRange(new Control[] { new LabelControl { Text = "Species Set", Location = new Point(8, 34) }, cbSpcsSet,
                new LabelControl { Text = "Species", Location = new Point(145, 34) }, cbSpecies_1, cbSpecies_2, cbSpecies_3, cbSpecies_4, lblUnits, cbUnits, rbPrices, rbDibs });
            c.view.CustomUnboundColumnData += gv_CustomUnboundColumnData;
            addTopPanelControls(cbSpcsSet, cbSpecies_1, cbSpecies_2, cbSpecies_3, cbSpecies_4, rbPrices, cbUnits, lblUnits);
            InitTable(c, new ValidatePnP(), ShadowedObject.PilingPricing);
            Load += (s, e) => SetHandlers();
            FormClosing += PilingsForm_FormClosing;
        }

        /// <summary>
        /// Units and selectors are set up only when the table loads.
        /// </summary>
        protected override bool shadowInit()
        {
            bool shadowed = base.shadowInit();
            if (shadowed)
            {
                initUnits(_options.Piling_Units);
                LoadSelectors(BeingEditedShadowTableId);
            }
            return shadowed;
        }

        /// <summary>
        /// The chosen units are looked up by name; with no match (or no value) Piling_Units keeps its
        /// value.
        /// </summary>
        private void PilingsForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            var u = _dbforms.UnitTypes.ReadOne(x => x.Name == UnitsName);
            if (u?.EnumValue != null)
                _options.Piling_Units = (UnitType)u.EnumValue;
        }
    }
}
