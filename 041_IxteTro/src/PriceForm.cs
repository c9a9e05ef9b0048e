/*
 * Shows log pricing rules in a grid where eight unbound decimal columns map, by position, to the
 * log length classes read in shadowInit. shadowInit fills _lengths sorted by lower bound, then
 * sets which LthClass columns are visible and what their captions say. The grid's unbound-data
 * handler then reads a row's price for a class, or writes one, creating the price record when the
 * row has none for that class. The handler indexes _lengths, so until shadowInit loads it the list
 * is empty and every cell gets no value.
 */
using System.Collections.Generic;
using System.Linq;
using BllCompute;
using BllEdit;
using Common;
using Db_Two2;
using DevExpress.XtraGrid.Views.Base;
using DTOs;

namespace IxteTro
{
    /// <summary>
    /// Log prices: one row per pricing rule, and the unbound columns LthClass1 to LthClass8 hold its
    /// price for each class of the project's log length table, shortest first.
    /// </summary>
    public class PriceForm : PriceFormsBase
    {
        /// <summary>
        /// Starts empty, so the column loop and the handler still work when no length table is
        /// found; index n here is column LthClass(n+1).
        /// </summary>
        private List<ClassesLogLength> _lengths = new List<ClassesLogLength>();
        private TableFormControls _c;

        public PriceForm(ComputeProject project, ComputeStand stand, Flags ProjectFlags) : base(project, stand, ProjectFlags)
        {
            // The '#' prefix makes the eight LthClass fields unbound decimal columns named without
            // the '#', which lets the handler parse the class number from the field name.
            _c = new TableFormControls(this, "Log Prices",
                "rule.SpcsAbrvGroup", "rule.SortCodeGroup", "rule.GradeCodeGroup", "rule.ProductName", "rule.Destination", "UnitTypeDisplayCode", "rule.MinimumDiameter", "rule.MaximumDiameter", "rule.MaximumButt", "rule.SawUtil",
                "#LthClass1", "#LthClass2", "#LthClass3", "#LthClass4", "#LthClass5", "#LthClass6", "#LthClass7", "#LthClass8");
            _c.view.CustomUnboundColumnData += gv_CustomUnboundColumnData;
            InitTable(_c, new ValidateLogPrice(), ShadowedObject.LogPricing);
        }

        /// <summary>
        /// The lengths come from the stand's data set, else the project's; columns past the last
        /// length are hidden.
        /// </summary>
        protected override bool shadowInit()
        {
            // With no stand, dbStand?. passes null; a null result from the stand lookup falls back
            // to the project's own data set.
            LogLengthShadowId = _shadower.GetShadowSetEntry(dbStand?.ShadowSetForData, dbProject.ShadowSetForRule, ShadowedObject.LogLength)
                                ?? _shadower.GetShadowSetEntry(dbProject.ShadowSetForData, dbProject.ShadowSetForRule, ShadowedObject.LogLength);
            if (LogLengthShadowId != null)
                _lengths = _dbforms.LogLengths.ShadowGet(LogLengthShadowId.Value).OrderBy(t => t.Lower).ToList();
            for (int n = 1; n <= 8; n++)
            {
                var col = _c.view.Columns["LthClass" + n];
                col.Visible = n <= _lengths.Count;
                // Example: Lower 16 and Upper 20 give "16-20"; an Upper of 0 or less marks an open
                // class, so Lower 40 gives "40+".
                if (col.Visible) col.Caption = _lengths[n - 1].Upper > 0 ? $"{_lengths[n - 1].Lower}-{_lengths[n - 1].Upper}" : $"{_lengths[n - 1].Lower}+";
            }
            return base.shadowInit();
        }

        private void gv_CustomUnboundColumnData(object sender, CustomColumnDataEventArgs e)
        {
            var row = e.Row as FormsPriceRecord;
            // Field name "LthClass3" yields n = 2, the third shortest length.
            int n = int.Parse(e.Column.FieldName.Substring("LthClass".Length)) - 1;
            // Rows without a rule, and columns past the loaded lengths, show no value and ignore
            // edits.
            if (row?.rule == null || n >= _lengths.Count) return;
            var lengthId = _lengths[n].Id;
            var price = row.prices?.FirstOrDefault(p => p.ClassesLogLengthId == lengthId);
            if (e.IsGetData)
            {
                // A class with no price record shows as empty (null), not zero.
                e.Value = price?.Price;
                return;
            }
            if (price == null)
            {
                // The new record is linked by ids, then added to the rule, the data context and
                // the row's list, so the next read of this cell finds it.
                price = new PricesLog { ClassesLogLengthId = lengthId, ClassesLogPricingId = row.rule.Id };
                row.rule.PricesLogs.Add(price);
                _dbforms.LogPrices.Add(price);
                if (row.prices == null) row.prices = new List<PricesLog>();
                row.prices.Add(price);
            }
            // Reached for both a found record and a new one.
            price.Price = e.Value.parse_d();
            AnyChanges = true;
        }
    }
}
