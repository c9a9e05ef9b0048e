/*
 * Shows computed species summaries for a grown stand in a grid, building on VmStandInputBase.
 * getData fetches the stand's computed input, sets whether any growth exists, updates normalities
 * and stores per-species footers on the summarizer. gv_CustomSummaryCalculate then hands those
 * footers to the grid, and unset BirthYear cells are shown blank.
 */
using System.Collections.Generic;
using System;
using System.Windows.Forms;
using Common;
using DbAccess;
using ObneBex;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.Data;
using DTOs;
using VmFalcon;
using BllCompute;

namespace VmFalcon
{
    public class VmStandInputGrown : VmStandInputBase<ComputesSpeciesSummary>
    {
        private OptionsCompute _options;

        public override void init(IMainform mainform, IDbHandler dbh, OptionsCompute options, MetaStand StandManager, BindingSource binding,
                               GridView gv, VmfSummarize summarizer, VmfCompute computer, MetaStandInput msimanager)
        {
            base.init(mainform, dbh, options, StandManager, binding, gv, summarizer, computer, msimanager);
            _gv.CustomColumnDisplayText += gv_CustomColumnDisplayText; ;
        }

        /// <summary>
        /// _options is assigned only here, not by init.
        /// </summary>
        public void initCustom(OptionsCompute options)
        {
            _options = options;
        }

        protected override void gv_CustomSummaryCalculate(object sender, CustomSummaryEventArgs e)
        {
            // The Start and Calculate passes are skipped because the footer values come from the
            // GrowthSummaries that getData stored.
            if (e.SummaryProcess != CustomSummaryProcess.Finalize)
                return;

            _summarizer.AssignGrowthSummary(e);
        }

        protected override string getReadonlymessage()
        {
            return "Growth data cannot be edited.";
        }
        protected override List<ComputesSpeciesSummary> getData(One8Handler db)
        {
            ComputeStandGrown stand = GetGrownStand();
            List<ComputesSpeciesSummary> ss = stand?.GetComputedStandInput(db, false);
            // ss?.Count > 0 is false for a null stand, a null list or an empty list, so each case
            // marks no growth and clears old footers before returning null.
            _msiManager.AnyGrowth = ss?.Count > 0;
            if (!(ss?.Count > 0))
            {
                _summarizer.GrowthSummaries = null;
                return null;
            }

            // stand cannot be null here, since a non-empty ss came from it.
            ComputeStandGrown.UpdateNormalities(db, _standManager.Parent._compute, ss, stand.DominantPriority);

            _summarizer.GrowthSummaries = _computer.GetSpeciesFootersForStand(ss);
            return ss;
        }

        /// Birth year gets displayed as 0001 when the value is unset, so fix this.
        /// But only for the required BirthYear column.
        private void gv_CustomColumnDisplayText(object sender, CustomColumnDisplayTextEventArgs e)
        {
            // A negative source index is not a data row, such as a total row.
            if (e.ListSourceRowIndex < 0) return; //total rows

            var dat = e.Column.FieldName;
            switch (dat)
            {
                case "BirthYear":
                    ComputesSpeciesSummary rdo;
                    if ((rdo = _binding[e.ListSourceRowIndex] as ComputesSpeciesSummary) == null)
                        return;

                    // DateTime.MinValue is the default for an unset date and would otherwise
                    // display with year 0001.
                    if (rdo.BirthYear == DateTime.MinValue)
                        e.DisplayText = String.Empty;
                    break;
            }
        }
    }

}
