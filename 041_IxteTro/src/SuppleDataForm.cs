/*
 * Edits one supplementary data table in a grid, with a Title picker in the top panel beside the
 * grid. The constructor builds the grid's controls and adds the label and picker to them.
 * shadowInit then calls InitSelectors on the picker and sets the grid's default shadow table, by
 * name and id, from the project and the title held in _title, before the base set-up runs.
 */
using BllCompute;
using BllEdit;
using Common;
using DevExpress.XtraEditors;
using System.Drawing;

namespace IxteTro
{
    /// <summary>
    /// One supplementary code table; the title picker above the grid switches between the titles.
    /// </summary>
    public class SuppleDataForm : SuppleDataFormBase
    {
        /// <summary>
        /// Placed at x 380 in the top panel, to the right of the Title label at x 330.
        /// </summary>
        private ComboBoxEdit cbTitle = new ComboBoxEdit { Location = new Point(380, 8), Size = new Size(180, 20) };
        private SuppleTitles _title;

        public SuppleDataForm(ComputeProject project, ComputeStand stand, Flags ProjectFlags, SuppleTitles SuppleTitle)
            : base(project, stand, ProjectFlags, SuppleTitle.ToString())
        {
            // Kept for shadowInit, which looks up the project default table for this title.
            _title = SuppleTitle;
            var c = new TableFormControls(this, "Supplementary Data",
                "data.Order", "data.Code", "data.Category", "data.Description", nameof(DTOs.FormsSuppleDataRecord.WoodTypeSpeciesIncluded));
            c.pnlTop.Controls.Add(new LabelControl { Text = "Title", Location = new Point(330, 11) });
            c.pnlTop.Controls.Add(cbTitle);
            InitTable(c, new ValidateGeneric(), null);
        }

        /// <summary>
        /// The project default is the supple set's table for the title.
        /// </summary>
        protected override bool shadowInit()
        {
            InitSelectors(cbTitle);
            _grid._currentDefaultShadowTableName = _shadower.GetSuppleShadowTablename(dbProject, _title);
            // The id is the entry for this title in the project's supplementary shadow set.
            _grid._currentDefaultShadowTableId = _shadower.GetSuppleSetEntry(dbProject.ShadowSetForSupple, _title);
            return base.shadowInit();
        }
    }
}
