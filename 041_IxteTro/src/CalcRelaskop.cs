/*
 * A dialog that turns bar readings, distances and height readings into derived tree values and
 * hands them back as a FormsRdRecord. Each tracked input's Validated event runs validate and then
 * Calc, which rebuilds every read-only result and target box from the current input text. The
 * download button reads those result boxes back through buildResults, so the boxes are the only
 * state shared between calculating and returning. Result stays null unless download produces at
 * least one value; the caller can tell the outcome from DialogResult.
 */
using System;
using System.Linq;
using Common;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using DTOs;
using static Common.ComputeCore;

namespace IxteTro
{
    public partial class CalcRelaskop : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Reused by validate and cleared before each parse, so only the current field's messages
        /// are shown.
        /// </summary>
        private Common.Errors _errors = new Common.Errors();


        /// <summary>
        /// Set by download_Click, or set to null on cancel; the caller reads it after the dialog
        /// closes.
        /// </summary>
        public DTOs.FormsRdRecord Result { get; set; }

        public CalcRelaskop()
        {
            InitializeComponent();

            // Must run after InitializeComponent, because it subscribes to editors that method
            // creates.
            initEventHandler();
        }

        // ----------------------------------------------------------------------------------------
        // Register event handler 
        //
        void initEventHandler()
        {
            // tbTreeFp is not in this list, so editing it never triggers Calc; its text is read
            // directly in buildResults.
            tbFarTotalHt.Validated += tbFloat_Validated;
            tbTopogTotalHt.Validated += tbFloat_Validated;
            tbPercentTotalHt.Validated += tbFloat_Validated;
            tbTopogBoleHt.Validated += tbFloat_Validated;
            tbTopogCrown.Validated += tbFloat_Validated;
            tbPercentBoleHt.Validated += tbFloat_Validated;
            tbPercentBase.Validated += tbFloat_Validated;
            tbPercentCrown.Validated += tbFloat_Validated;
            tbTopogBase.Validated += tbFloat_Validated;
            tbFarBoleHt.Validated += tbFloat_Validated;
            tbFarDist.Validated += tbFloat_Validated;
            tbFarCrown.Validated += tbFloat_Validated;
            tbNearDist.Validated += tbFloat_Validated;
            tbFarBarsBreak.Validated += tbFloat_Validated;
            tbFarBarsFp.Validated += tbFloat_Validated;
            tbNearBarsBreak.Validated += tbFloat_Validated;
            tbNearBarsD4.Validated += tbFloat_Validated;
            tbNearBarsFp.Validated += tbFloat_Validated;
  
        }

        // ----------------------------------------------------------------------------------------
        // Form load
        // 
        private void CalcRDForm_Load(object sender, EventArgs e)
        {
        }


        // ---------------------------------------------------------------------------------------
        // selectall in mouse event
        private void Editor_MouseUp(object sender, MouseEventArgs e)
        {
            // Selects the whole value on click so a new reading replaces the old one.
            if (sender is TextEdit editor)
            {
                editor.SelectAll();
            }
        }


        #region Buttons
        // ----------------------------------------------------------------------------------------
        // Button Event - 
        //
        private void download_Click(object sender, System.EventArgs e)
        {
            // Calc runs first so the result boxes match the current inputs before buildResults
            // reads them.
            Calc();

            Result = buildResults();

            // Abort signals that every output was empty, in which case Result is null.
            this.DialogResult = (Result != null) ? DialogResult.OK : DialogResult.Abort;
            Close();
        }


        // ----------------------------------------------------------------------------------------
        // Button Event - 
        //
        private void cancel_Click(object sender, System.EventArgs e)
        {
            Result = null;


            this.DialogResult = DialogResult.Cancel;
            Close();
        }
        private void btnClear_Click(object sender, EventArgs e)
        {
            // Once the inputs are blank, Calc parses them as null or 0. That empties the targets
            // and all results, because each one needs a nonzero or present input.
            tbTreeFp.Text = "";
            tbNearBarsFp.Text = "";
            tbNearBarsD4.Text = "";
            tbNearBarsBreak.Text = "";
            tbFarBarsFp.Text = "";
            tbFarBarsBreak.Text = "";
            tbNearDist.Text = "";
            tbFarDist.Text = "";
            tbFarCrown.Text = "";
            tbFarBoleHt.Text = "";
            tbFarTotalHt.Text = "";
            tbTopogBase.Text = "";
            tbTopogCrown.Text = "";
            tbTopogBoleHt.Text = "";
            tbTopogTotalHt.Text = "";
            tbPercentBase.Text = "";
            tbPercentCrown.Text = "";
            tbPercentBoleHt.Text = "";
            tbPercentTotalHt.Text = "";
            Calc();
        }

        #endregion
        /// <summary>
        /// Builds the record from the displayed result text rather than from Calc's internal
        /// values, so it uses the rounded numbers the user sees.
        /// </summary>
        private FormsRdRecord buildResults()
        {
            var result = new FormsRdRecord();
            result.BoleHeight = tbResultsBoleHt.Text.parse_f();
            result.CrownRatio = tbResultsCR.Text.parse_i();
            result.Dbh = tbResultsD4.Text.parse_f();
            result.FF = tbResultsFF.Text.parse_s();
            result.Fp = tbTreeFp.Text.parse_f();
            // TDF is kept as text, and an empty box becomes null rather than an empty string.
            result.TDF = string.IsNullOrEmpty(tbResultsTDF.Text) ? (string)null : tbResultsTDF.Text;
            result.TotalHeight = tbResultsTotalHeight.Text.parse_f();

            // The record counts as empty only when all seven fields are null; a single value is
            // enough to return it.
            if ((result.BoleHeight == null)
             && (result.CrownRatio == null)
             && (result.Dbh == null)
             && (result.FF == null)
             && (result.Fp == null)
             && (result.TDF == null)
             && (result.TotalHeight == null))
                return null;

            return result;
        }


        // ----------------------------------------------------------------------------------------
        // Calc
        //
        private void Calc()
        {
            // Only these three inputs default to 0 when blank. The others stay nullable so each
            // formula can tell "not entered" from zero.
            var netFp = tbNearBarsFp.Text.parse_f() ?? 0;
            var netD4 = tbNearBarsD4.Text.parse_f() ?? 0;
            var farFp = tbFarBarsFp.Text.parse_f() ?? 0;
            var netBreak = tbNearBarsBreak.Text.parse_f();
            var farBreak = tbFarBarsBreak.Text.parse_f();
            var netDist = tbNearDist.Text.parse_f();
            var farDist = tbFarDist.Text.parse_f();
            var farCrown = tbFarCrown.Text.parse_f();
            var farBole = tbFarBoleHt.Text.parse_f();
            var farTotalHt = tbFarTotalHt.Text.parse_f();
            var topogBase = tbTopogBase.Text.parse_f();
            var topogCrown = tbTopogCrown.Text.parse_f();
            var topogBole = tbTopogBoleHt.Text.parse_f();
            var topogTotalHt = tbTopogTotalHt.Text.parse_f();
            var percentBase = tbPercentBase.Text.parse_f();
            var percentCrown = tbPercentCrown.Text.parse_f();
            var percentBole = tbPercentBoleHt.Text.parse_f();
            var percentTotal = tbPercentTotalHt.Text.parse_f();

            // Example: a far FP reading of 20 shows targets of 8.0 and 10.0.
            var target410 = (farFp > 0) ? farFp * 0.4 : (double?)null;
            var target510 = (farFp > 0) ? farFp * 0.5 : (double?)null;

            var d4 = (double?)null;
            // Example: near D4 bars 8 at distance 33 gives (8·33·0.0606…·0.0416… + 33) · 8 ·
            // 0.0606…, which is about 16.3.
            if (!isZero(netD4) && !isZero(netDist))
                d4 = (netD4 * netDist * 0.06060606060606061 * 0.041666666666666664 + netDist) * netD4 * 0.06060606060606061;

            var ff = (int?)null;
            // Example: FP bars 12 and D4 bars 16 give 75.
            if (!isZero(netFp) && !isZero(netD4))
                ff = Round(netFp / netD4 * 100d);

            var tdf = (double?)null;
            // An explicit zero for a break reading forces TDF to 0. A null break leaves TDF to the
            // other branch or null.
            if (netBreak == 0)
                tdf = 0;
            else if (!isZero(netFp) && netBreak.HasValue)
                tdf = Round(netBreak / netFp * 100d);
            // The far reading is checked after the near one, so a usable far value overwrites the
            // near TDF. Example: near 6/12 gives 50, then far 3/10 replaces it with 30.
            if (farBreak == 0)
                tdf = 0;
            else if (!isZero(farFp) && farBreak.HasValue)
                tdf = Round(farBreak / farFp * 100d);

            var boleHt = (double?)farBole;
            var totalHt = (double?)farTotalHt;
            // Direct far entries are the first source. Example: total 80 with crown base 40 gives
            // CR 50; a blank crown base makes CR null.
            var cr = (totalHt > 0) ? 100.0 * (totalHt - farCrown) / totalHt : null;

            // Percent readings override the direct entries when present. Example: distance 100,
            // base -5, bole 40 gives 100·45·0.01 = 45.
            if (farDist.HasValue && percentBase.HasValue && percentBole.HasValue)
                boleHt = farDist * (percentBole - percentBase) * 0.01;

            if (farDist.HasValue && percentBase.HasValue && percentTotal.HasValue)
                totalHt = farDist * (percentTotal - percentBase) * 0.01;

            var percentDiff = percentTotal - percentBase;
            // Needs both percent total and percent base; otherwise percentDiff is null and this CR
            // is skipped.
            if (percentCrown.HasValue && !isZero(percentDiff))
                cr = 100.0 * (percentTotal - percentCrown) / percentDiff;

            // Topog readings come last, so they take precedence over both the percent and the
            // direct values. They use the same formula with a different scale factor.
            if (farDist.HasValue && topogBase.HasValue && topogBole.HasValue)
                boleHt = farDist * (topogBole - topogBase) * 0.015151515151515152;

            if (farDist.HasValue && topogBase.HasValue && topogTotalHt.HasValue)
                totalHt = farDist * (topogTotalHt - topogBase) * 0.015151515151515152;

            var topogDiff = topogTotalHt - topogBase;
            if (topogCrown.HasValue && !isZero(topogDiff))
                cr = 100.0 * (topogTotalHt - topogCrown) / topogDiff;

            // With TDF 0, bole and total height are made equal. If either is reported zero, both
            // take totalHt, or boleHt when totalHt is null. Otherwise both take the larger, so
            // bole 60 and total 75 both become 75.
            if (tdf == 0)
            {
                if (isZero(boleHt) || isZero(totalHt))
                    totalHt = boleHt = totalHt ?? boleHt;
                else
                    totalHt = boleHt = Math.Max(boleHt.Value, totalHt.Value);
            }

            // A value that could not be computed is shown as blank, and buildResults reads that
            // blank as null.
            tbTargetTdf_410.Text = target410.HasValue ? $"{target410:0.0}" : "";
            tbTargetTdf_510.Text = target510.HasValue ? $"{target510:0.0}" : "";
            tbResultsD4.Text = d4.HasValue ? $"{d4:0.0}" : "";
            tbResultsFF.Text = ff.HasValue ? $"{ff:0}" : "";
            tbResultsTDF.Text = tdf.HasValue ? $"{tdf:0}" : "";
            tbResultsBoleHt.Text = boleHt.HasValue ? $"{boleHt:0}" : "";
            tbResultsCR.Text = cr.HasValue ? $"{cr:0}" : "";
            tbResultsTotalHeight.Text = totalHt.HasValue ? $"{totalHt:0}" : "";
        }


        #region Validation

        // ----------------------------------------------------------------------------------------
        // Validate float values
        //
        private void tbFloat_Validated(object sender, EventArgs e)
        {
            // If validation fails, the results keep their previous values because Calc is not run.
            if (!validate(sender, e))
                return;

            Calc();
        }


        // ----------------------------------------------------------------------------------------
        // Validate float values
        //
        private bool validate(object sender, EventArgs e)
        {
            var control = sender as TextEdit;
            if (control == null)
                return false;
            // The Tag holds the display name used in error messages. An editor without a string
            // Tag fails validation silently.
            var displayName = control.Tag as string;
            if (displayName == null)
                return false;
            // A blank field is accepted so that Calc can clear the outputs that depend on it.
            if (string.IsNullOrEmpty(control.Text))
                return true;         // ok to be blank

            _errors.Clear();

            var validValue = Common.Valids.parseValidFloat(control.Text, null, null, displayName, _errors);
            if (validValue == null)
            {
                // Only the first message is shown, even if parsing recorded several.
                if (_errors.Count > 0)
                    MessageBox.Show(_errors.GetFirstMessage());

                return false;
            }

            return true;
        }

        #endregion

    }

}
