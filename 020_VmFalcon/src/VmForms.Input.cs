/*
 * Shows computed per-species input rows for a cruised stand. init adds a display-text handler
 * after the base setup. getData loads the stand input and stores species footers in the
 * summarizer. The custom summary then hands those footers to the grid at its final pass. While the
 * view is disabled, both handlers return early and no read-only message is given.
 */
namespace VmFalcon
{
    using System;
    using System.Collections.Generic;

    using Common;
    using DbAccess;
    using ObneBex;
    using BllCompute;
    using DTOs;

    using DevExpress.XtraGrid.Columns;

    using System.Windows.Forms;
    using DevExpress.XtraGrid.Views.Base;
    using DevExpress.XtraGrid.Views.Grid;
    using DevExpress.Data;

    using BllCrud;



    public class VmStandInputCruised : VmStandInputBase<ComputesSpeciesSummary>
    {
        public override void init(IMainform mainform, IDbHandler dbh, OptionsCompute options, MetaStand StandManager, BindingSource binding, GridView gv, VmfSummarize summarizer, VmfCompute computer, MetaStandInput msimanager)
        {
            base.init(mainform, dbh, options, StandManager, binding, gv, summarizer, computer, msimanager);

            // Formats the text of each cell so that a placeholder birth year can be shown blank.
            _gv.CustomColumnDisplayText += new CustomColumnDisplayTextEventHandler(gv_CustomColumnDisplayText);
        }
        protected override void gv_CustomSummaryCalculate(object sender, CustomSummaryEventArgs e)
        {
            if (!Enabled) return;

            // Only the Finalize pass sets a value; Start and Calculate passes are skipped, because
            // the footers were already computed in getData.
            if (e.SummaryProcess != CustomSummaryProcess.Finalize) return;
            _summarizer.AssignInputSummary(e);
        }

        protected override string getReadonlymessage()  // base class requirements
        {
            return Enabled ? "Live cruise data cannot be edited" : null;
        }

        protected override List<ComputesSpeciesSummary> getData(One8Handler db)
        {
            var s = GetComputedStand();   // base class
            // A null stand, or one not cruised, yields null, so there are no rows.
            if (s?.WasCruised != true) return null;

            var standinput = s == null ? null : s.GetComputedStandInput(db, fillInMissingVolumes: false);

            // Footers are rebuilt on every load. An empty or null input sets them to null, so
            // totals from an earlier load are not kept.
            _summarizer.InputSummaries = standinput?.Count > 0 
                ? _computer.GetSpeciesFootersForStand(standinput)
                : null;
            return standinput;
        }
        private void gv_CustomColumnDisplayText(object sender, CustomColumnDisplayTextEventArgs e)
        {
            if (!Enabled) return;
            // Negative indexes belong to rows without a data-source record, such as group rows.
            if (e.ListSourceRowIndex < 0) return;
            switch (e.Column.FieldName)
            {
                case nameof(ComputesSpeciesSummary.BirthYear):
                    var row = _binding[e.ListSourceRowIndex] as ComputesSpeciesSummary;
                    if (row == null) return;
                    // A BirthYear equal to DateTime.MinValue is shown as an empty cell rather than
                    // as that date.
                    if (row.BirthYear == DateTime.MinValue) e.DisplayText = string.Empty;
                    break;
                default:
                    break;
            }
        }
    }
}
