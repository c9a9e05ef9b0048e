/*
 * Tests the UiForms dialogs without modal loops. Each dialog is built from its inputs and shown
 * modeless. Its controls are then set directly, and one of its buttons is clicked by caption. The
 * test checks what the dialog writes back into the options object or exposes as its result. Find
 * searches the control tree for a control by type and text, and Click shows the form before
 * pressing the button.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Common;
using UiForms;
using Xunit;

namespace SuperAce22.Tests
{
    /// <summary>
    /// The dialogs are shown modeless (under a virtual display) and answered by clicking their buttons.
    /// </summary>
    public class UiFormsTests
    {
        /// <summary>
        /// Depth-first search: a control of type T with matching Text is returned, otherwise its
        /// children are searched. The first hit wins, and null comes back when nothing matches.
        /// </summary>
        private static T Find<T>(Control root, string text) where T : Control =>
            root.Controls.Cast<Control>().Select(c => c is T t && c.Text == text ? t : Find<T>(c, text)).FirstOrDefault(c => c != null);

        private static void Click(Form frm, string button)
        {
            // The form is shown first because PerformClick raises Click only on a button that can
            // be selected, and that needs a visible form.
            frm.Show();
            Find<Button>(frm, button).PerformClick();
        }

        [Fact]
        public void ComputeOptionsOkWritesTheChosenOptionsBack()
        {
            // The options start with a different strategy, PnpAsLogs on and an age of 30, so every
            // asserted value proves a write-back.
            var options = new OptionsCompute { GrowthStrategy = GrowthStrategyOption.ALL_LANDADEX, PnpAsLogs = true, MinASubOAge = 30 };
            using (var frm = new frmComputeOptions(options))
            {
                Assert.True(frm.Init());
                frm.Show();
                ((RadioButton)frm.Controls.Find("rbYieldForShortTrees", true)[0]).Checked = true;
                var height = (TextBox)frm.Controls.Find("tbYieldGrowthMaxHt", true)[0];
                // The height box first shows 35 before being changed to 60.
                Assert.Equal("35", height.Text);
                height.Text = "60";
                ((CheckBox)frm.Controls.Find("cbPnpAsLogs", true)[0]).Checked = false;
                Click(frm, "OK");
                Assert.Equal(DialogResult.OK, frm.DialogResult);
            }
            Assert.Equal(GrowthStrategyOption.SHORT_YIELD, options.GrowthStrategy);
            Assert.Equal(60, options.YieldGrowthShortTreesAt);
            Assert.False(options.PnpAsLogs);
            // The age comes back as 50, not the 30 passed in, so OK also overwrites fields the
            // test did not touch.
            Assert.Equal(50, options.MinASubOAge);
        }

        [Fact]
        public void DataEntryOptionsOkWritesTheChosenOptionsBack()
        {
            var options = new OptionsUi { FieldDataEntry = true, CursorStart = TreeInputStartColumn.Dbh, TreeErrorSplit = 20 };
            using (var frm = new frmDataEntryOptions(options))
            {
                Assert.True(frm.Init());
                frm.Show();
                // Radio buttons and check boxes are found by their captions.
                Find<RadioButton>(frm, "Desk data entry").Checked = true;
                Find<CheckBox>(frm, "One plot at a time").Checked = true;
                Click(frm, "OK");
            }
            Assert.False(options.FieldDataEntry);
            Assert.True(options.OnePlotAtTime);
            // The cursor start and error split were not touched and keep their values after OK.
            Assert.Equal(TreeInputStartColumn.Dbh, options.CursorStart);
            Assert.Equal(20, options.TreeErrorSplit);
        }

        [Fact]
        public void MultiSelectReturnsTheTickedItemsOnlyAfterOk()
        {
            var stands = new[] { new IdName(1, "S1"), new IdName(2, "S2"), new IdName(3, "S3") };
            // Id 2 is passed in as already ticked.
            using (var frm = new frmListMultiSelector("Select Stands to Export", "Stands", stands, new[] { 2 }, "OK", "CANCEL"))
            {
                frm.Show();
                // The checked list has no text, so it is found with an empty caption; index 2 is
                // S3.
                Find<CheckedListBox>(frm, "").SetItemChecked(2, true);
                Click(frm, "OK");
                // The result holds the pre-ticked S2 and the newly ticked S3, in list order.
                Assert.Equal(new[] { 2, 3 }, frm.ResultIdns.Select(x => x.Id));
            }
            using (var frm = new frmListMultiSelector("Select Stands to Export", "Stands", stands, new[] { 2 }, "OK", "CANCEL"))
            {
                Click(frm, "CANCEL");
                // Cancel leaves ResultIdns null instead of an empty list.
                Assert.Null(frm.ResultIdns);
            }
        }

        [Fact]
        public void ThreeButtonsAnswerOneToThreeAndZeroWhenClosed()
        {
            var frm = new frmListThreeButtons("Alert. Empty Plots", "Empty", new[] { "Plot 1" }, "Remove", "Ignore", "Cancel");
            Click(frm, "Ignore");
            // Ignore is the second button, so the result is 2.
            Assert.Equal(2, frm.Result);
            frm = new frmListThreeButtons("Alert. Empty Plots", "Empty", new[] { "Plot 1" }, "Remove", "Ignore", "Cancel");
            frm.Show();
            frm.Close();
            // Closing without pressing any button leaves the result at 0.
            Assert.Equal(0, frm.Result);
        }

        [Fact]
        public void GrowthGivesTheFirstOfTheChosenMonthWithinTheYearRange()
        {
            using (var frm = new frmGrowth(2000, 2120, 2030))
            {
                Click(frm, "OK");
                // The chosen year 2030 lies within 2000 to 2120, and the date is the first day of
                // the current month in that year.
                Assert.Equal(new DateTime(2030, DateTime.Now.Month, 1), frm.ResultGrowTo);
            }
            using (var frm = new frmGrowth(1990, 2005, 0))
            {
                Click(frm, "OK");
                // With 0 as the last argument, the year comes back as 2005, the top of the range.
                Assert.Equal(2005, frm.ResultGrowTo.Year);
            }
        }

        [Fact]
        public void FileSelectorAddsTheSuffixAndGivesTheFolder()
        {
            var dir = Path.GetTempPath();
            using (var frm = new frmBasicFileSelector("Export", "Name", dir, true, "stands", "Csv files (*.csv)|*.csv", ".csv"))
            {
                Click(frm, "OK");
                // The name "stands" gets the ".csv" suffix and is joined to the folder, and _Path
                // keeps the folder itself.
                Assert.Equal(Path.Combine(dir, "stands.csv"), frm.Result);
                Assert.Equal(dir, frm._Path);
            }
        }
    }
}
