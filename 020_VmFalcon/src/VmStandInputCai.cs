using Db_Two2;
using ObneBex;
using DbAccess;
using Common;
using DTOs;
using BllCompute;
using BllComputeHelpers;
using DevExpress.Data;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace VmFalcon
{
    /// <summary>
    /// Shows the current annual growth per species as the difference between the grown and the
    /// computed stand, with footers, read-only.
    /// </summary>
    public class VmStandInputCai : VmStandInputBase<ComputesSpeciesSummary>
    {
        private OptionsCompute _options;

        //Context: Cai Tree list view model
        //Description: Populate and handle events for PAI Tree list.

        #region init
        public override void init(
            IMainform mainform,
            IDbHandler dbh,
            OptionsCompute options,

            MetaStand StandManager,
            BindingSource binding,
            GridView gv,

            VmfSummarize summarizer,
            VmfCompute computer,
            MetaStandInput msimanager)
        {
            //This window class routine runs first
            base.init(mainform, dbh, options, StandManager, binding, gv, summarizer, computer, msimanager);
            //This window class routine runs second
            _gv.CustomColumnDisplayText += new CustomColumnDisplayTextEventHandler(gv_CustomColumnDisplayText);
        }
        /// <summary>
        /// Must be called before compute, since getData reads
        /// _options.ExtrapolateMissingVolumesForPAI.
        /// </summary>
        public void initCustom(OptionsCompute options)
        {
            _options = options;
        }
        #endregion init

        protected override void gv_CustomSummaryCalculate(object sender, CustomSummaryEventArgs e)
        {
            // Footers are assigned only once, at the Finalize stage, after all rows have been
            // passed.
            if (e.SummaryProcess != CustomSummaryProcess.Finalize)
            {
                return;
            }
            _summarizer.AssignPaiSummary(e);
        }
        protected override string getReadonlymessage()
        {
            return "CAI data cannot be edited.";
        }
        protected override List<ComputesSpeciesSummary> getData(One8Handler db)
        {
            // The names are swapped against computePai's parameters: orig_List holds the grown
            // stand and grown_List the computed one.
            var orig_List = GetGrownStand()?.GetComputedStandInput(db, false);
            var grown_List = GetComputedStand()?.GetComputedStandInput(db, _options.ExtrapolateMissingVolumesForPAI);
            // With either list missing or empty there is no data, and the footers from the last
            // stand are cleared.
            if (!(orig_List?.Count > 0) || !(grown_List?.Count > 0))
            {
                _summarizer.PaiSummaries = null;
                return null;
            }

            var tmp = computePai(grown_List, orig_List);
            if (tmp == null || tmp.Count == 0)
            {
                _summarizer.PaiSummaries = null;
            }
            else
            {
                _summarizer.PaiSummaries = _computer.GetSpeciesFootersForStand(tmp);
            }

            return tmp;
        }
        private List<ComputesSpeciesSummary> computePai(List<ComputesSpeciesSummary> orig, List<ComputesSpeciesSummary> growth)
        {
            //This routine matches two lists into one new list

            var ret_list = new List<ComputesSpeciesSummary>();


            //For each row in the first list, generate a pai row.
            foreach (var row in orig)
            {
                bool findMatch(ComputesSpeciesSummary x) => HelperCore.findMatch(x, row);

                //Match the first and second list;
                var grow = growth?.FirstOrDefault(findMatch);

                // grow may be null when no match exists; generatePaiRow decides whether a row is
                // produced, and null results are dropped.
                var pai_row = HelperSpeciesCommon.generatePaiRow(grow, row);

                //Add the pai_row
                ret_list.AddIfNotNull(pai_row);
            }
            return ret_list;
        }
        private void gv_CustomColumnDisplayText(object sender, CustomColumnDisplayTextEventArgs e)
        {
            //This routine eliminates default values from displaying and causing confusion

            //Catch errors
            if (e.ListSourceRowIndex < 0) 
                return;

            switch (e.Column.FieldName)
            {
                case "BirthYear":
                    if (!(_binding[e.ListSourceRowIndex] is ComputesSpeciesSummary row)) 
                        return;

                    // An unset or default birth year shows as blank and not as 01/01/0001.
                    if (row.BirthYear == null || row.BirthYear == DateTime.MinValue) e.DisplayText = string.Empty;
                    break;
            }
        }
    }
}
