/*
 * Edits an OptionsCompute object in place through a dialog of check boxes, growth-strategy radio
 * buttons and a short-tree height box. The constructor stores the object, Init copies its values
 * into the controls, and btnOk_Click writes them back before closing with DialogResult.OK. Init
 * must run before the form is shown, or the controls keep their designer defaults. The height box
 * is enabled only for the short-tree strategy. Its Validating handler writes an accepted value to
 * Options at once, not only on OK.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Common;

namespace UiForms
{
    public partial class frmComputeOptions : Form
    {
        /// <summary>
        /// The caller's object; this form sets its properties directly rather than returning a new
        /// one.
        /// </summary>
        public OptionsCompute Options { get; set; }

        private bool IsLoading = true;

        public frmComputeOptions(OptionsCompute options)
        {
            InitializeComponent();

            Options = options;
        }
        public bool Init()
        {
            cbPnpAsLogs.Checked = Options.PnpAsLogs;
            cbFillInVolumes.Checked = Options.ExtrapolateMissingVolumesForPAI;
            ckbBarkRatio.Checked = Options.UseFormulaicBarkRatios;
            ckbCapTreeHeight.Checked = Options.DoNotCapAtBoleHeight;
            ckbCountDbh.Checked = Options.IgnoreDbhCount;
            ckbDefaultAcreage.Checked = Options.UseDefaultAcreage;
            ckbTruncateCubics.Checked = Options.TruncateCubicFractions;
            ckbMaxDashDash.Checked = Options.MaximizeDashDashLogLens;
            // Any positive stored age checks the box, and OK saves back exactly 50 or 0. A stored
            // 30 therefore becomes 50 after OK.
            ckbMinAoAge.Checked = Options.MinASubOAge > 0;

            // Setting Checked below raises rbYieldOption_Changed. The flag makes that handler
            // ignore these changes, and the height box is set once, afterwards, from the final
            // state.
            isYieldChanging = true;
            rbUseLandadexGrowth.Checked = Options.GrowthStrategy == GrowthStrategyOption.ALL_LANDADEX;
            rbUseYieldGrowth.Checked = Options.GrowthStrategy == GrowthStrategyOption.ALL_YIELD;
            rbYieldForShortTrees.Checked = Options.GrowthStrategy == GrowthStrategyOption.SHORT_YIELD;
            toggleGrowthMaxHt(rbYieldForShortTrees.Checked);
            isYieldChanging = false;

            cbRemapSiteIndices.Checked = Options.RemapSiteIndicesForLandadex;

            IsLoading = false;

            return true;
        } // Init

        private void toggleGrowthMaxHt(bool turnOn)
        {
            if (turnOn)
            {
                // Reloads the last accepted height, so leaving the short-tree strategy and
                // returning restores the value instead of a blank box.
                tbYieldGrowthMaxHt.Text = Options.YieldGrowthShortTreesAt.ToString();
                tbYieldGrowthMaxHt.Enabled = true;
            }
            else
            {
                tbYieldGrowthMaxHt.Text = "";
                tbYieldGrowthMaxHt.Enabled = false;
            }
        }

        private void ckb_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            Options.PnpAsLogs = cbPnpAsLogs.Checked;
            Options.UseFormulaicBarkRatios = ckbBarkRatio.Checked;
            Options.DoNotCapAtBoleHeight = ckbCapTreeHeight.Checked;
            Options.IgnoreDbhCount = ckbCountDbh.Checked;
            Options.UseDefaultAcreage = ckbDefaultAcreage.Checked;
            Options.TruncateCubicFractions = ckbTruncateCubics.Checked;
            Options.MaximizeDashDashLogLens = ckbMaxDashDash.Checked;
            Options.MinASubOAge = (ckbMinAoAge.Checked) ? 50 : 0;
            Options.ExtrapolateMissingVolumesForPAI = cbFillInVolumes.Checked;
            Options.GrowthStrategy = parseGrowthOption();
            // For the other strategies the box is empty and disabled, so YieldGrowthShortTreesAt
            // keeps its earlier value.
            if (Options.GrowthStrategy == GrowthStrategyOption.SHORT_YIELD)
            {
                Options.YieldGrowthShortTreesAt = ConvertExtensions.cvt_zi(tbYieldGrowthMaxHt.Text);
            }

            Options.RemapSiteIndicesForLandadex = cbRemapSiteIndices.Checked;

            // Set before Close so that ShowDialog returns OK to the caller.
            DialogResult = DialogResult.OK;
            Close();
        } // btnOk_Click

        /// <summary>
        /// When neither the LANDADEX nor the Yield button is checked, this falls back to the short-tree
        /// strategy.
        /// </summary>
        private GrowthStrategyOption parseGrowthOption()
        {
            if (rbUseLandadexGrowth.Checked)
                return GrowthStrategyOption.ALL_LANDADEX;
            else if (rbUseYieldGrowth.Checked)
                return GrowthStrategyOption.ALL_YIELD;
            else
                return GrowthStrategyOption.SHORT_YIELD;
        }

        private void tbYieldGrowthMaxHt_Validating(object sender, CancelEventArgs e)
        {
            // The emptied box of the other strategies is not checked.
            if (!tbYieldGrowthMaxHt.Enabled) return;
            Errors errs = new Errors();
            // Accepts an integer bounded by 12 and 300. On failure, errs collects the message
            // shown below.
            int? mHtA = Valids.parseValidInt(tbYieldGrowthMaxHt.Text, 12, 300, "MaxHeight", errs, ErrorCategory.Landadex, null, true);
            if (mHtA == null)
            {
                MessageBox.Show(errs.joined, "Error");
                // Cancelling Validating keeps focus in the box until a valid height is entered.
                e.Cancel = true;
            }
            else
            {
                Options.YieldGrowthShortTreesAt = tbYieldGrowthMaxHt.Text.cvt_zi();
            }
        } // tbYieldGrowthMaxHt_Validating

        private bool isYieldChanging = false;

        private void rbYieldOption_Changed(object sender, EventArgs e)
        {
            // Re-entry guard: checking one radio button unchecks its sibling, which raises
            // CheckedChanged again.
            if (isYieldChanging) return;

            isYieldChanging = true;
            RadioButton rb;
            if ((rb = sender as RadioButton) == null)
                return;

            toggleGrowthMaxHt(rb == rbYieldForShortTrees);
            isYieldChanging = false;
        }
    } // frmComputeOptions

} // namespace UiForms
