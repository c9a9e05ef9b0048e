/*
 * Tests of the main window's own services: saving a named setting, the licence menu under library
 * licensing, releasing the licence from any page, renewing against a refusing check, and recovery
 * after an unhandled error. Each test opens a window through TheWindow.Open, optionally with
 * AppGlobals marked for library licensing. Bar items are pressed through TheWindow.Click, and
 * message boxes are caught, recorded and closed by a TheWindow.Answer handler. The Connectors
 * collection keeps these tests from running in parallel with the other classes that share the
 * settings, the database and the log file.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Threading;
using System.Threading.Tasks;
using Common;
using DevExpress.XtraBars;
using Licensing;
using QlmLicenseLib;
using Xunit;

namespace SuperAce22.Tests
{
    /// <summary>The window's own services: settings, the library licence menu and recovery after an error.</summary>
    [Collection("Connectors")]
    public class AppTests
    {
        [Fact]
        public async Task ASettingIsSavedAtOnceAndAnUnknownOneRefused()
        {
            using (var form = await TheWindow.Open())
            {
                form.UpdateSetting("LastGisFolder", "gisdir");
                // Reload rereads the stored settings, so this value only survives if UpdateSetting
                // saved it and did not merely set it in memory.
                Properties.Settings.Default.Reload();
                Assert.Equal("gisdir", Properties.Settings.Default.LastGisFolder);
                // A name the settings class does not define makes UpdateSetting throw
                // SettingsPropertyNotFoundException.
                Assert.Throws<SettingsPropertyNotFoundException>(() => form.UpdateSetting("NoSuchSetting", "x"));
            }
        }

        [Fact]
        public async Task TheLibraryLicenceMenuShowsOnlyForALibraryLicence()
        {
            // Without library licensing the days-left item stays hidden.
            using (var form = await TheWindow.Open())
                Assert.Equal(BarItemVisibility.Never, TheWindow.Item(form, "barBtnLic_DaysLeft").Visibility);
            using (var form = await TheWindow.Open(licensed: new AppGlobals { IsLibraryLicensing = true }))
            {
                var days = TheWindow.Item(form, "barBtnLic_DaysLeft");
                Assert.NotEqual(BarItemVisibility.Never, days.Visibility);
                days.PerformClick();
                // The licence library's stand-in keeps no checkout date.
                Assert.Equal("Days left: ", days.Caption);
            }
        }

        [Fact]
        public async Task ReleaseClosesTheWindowFromAnyPage()
        {
            // On the home page, on Stand Master before the Stand Sampling page was ever loaded, and
            // on Stand Sampling.
            foreach (var page in new WhichScreen?[] { null, WhichScreen.StandMaster, WhichScreen.StandSamplings })
            {
                // Release closes the window, so each page gets a fresh window, and the finally
                // block disposes it even when the assertion fails.
                var form = await TheWindow.Open(licensed: new AppGlobals { IsLibraryLicensing = true });
                try
                {
                    if (page is WhichScreen p) { form.SwitchScreen(p); form.Activate(); }
                    var closed = false;
                    // The handler is attached before the click and checked right after it, so the
                    // window must close while Click is still running.
                    form.FormClosed += (s, e) => closed = true;
                    TheWindow.Click(form, "barBtnLic_Release");
                    Assert.True(closed, $"closed from {page?.ToString() ?? "the home page"}");
                }
                finally { form.Dispose(); }
            }
        }

        [Fact]
        public async Task RenewShowsTheLicenceServersRefusal()
        {
            using (var form = await TheWindow.Open(licensed: new AppGlobals { IsLibraryLicensing = true }))
            {
                var said = new List<string>();
                // Every form that shows a message is recorded and closed, so the modal call
                // returns; disposing the answerer after the click stops it catching later forms.
                using (TheWindow.Answer(f => { if (TheWindow.Said(f) is string s) { said.Add(s); f.Close(); } }))
                    TheWindow.Click(form, "barBtnLic_Renew");
                // The stand-in keeps no key, so the check refuses with its own words.
                Assert.Equal(new[] { new QlmLicense().ValidateLicenseEx(null, null) }, said);
                // Nothing was renewed: no checkout date is written.
                Assert.Null(new LicensingModel().ReadDaysLeft(new QlmLicense()));
            }
        }

        [Fact]
        public async Task AnUnhandledErrorIsShownLoggedAndTheProjectReopened()
        {
            using (var form = await TheWindow.Open())
            {
                // The current data source is kept so that a reload shows up as a different object.
                var stands = form._saView.binding.DataSource;
                var said = new List<string>();
                // A unique message lets the log check find this exception even if the log file
                // holds earlier ones.
                var boom = "boom " + Guid.NewGuid();
                // The private static handler is called directly through reflection with a null
                // sender, as Windows Forms would call it on a thread exception.
                using (TheWindow.Answer(f => { if (TheWindow.Said(f) is string s) { said.Add(s); f.Close(); } }))
                    typeof(Program).GetMethod("Application_ThreadException", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic)
                        .Invoke(null, new object[] { null, new ThreadExceptionEventArgs(new InvalidOperationException(boom)) });
                // Assert.Single requires that exactly one message box was shown.
                Assert.StartsWith("Application experienced an unexpected exception.\nSystem will attempt to recover to last project.", Assert.Single(said));
                Assert.Contains(boom, System.IO.File.ReadAllText("SuperAce22ErrorLog.txt"));
                // The last project is opened again: its stands are read anew.
                await TheWindow.Until(() => form._saView.binding.DataSource != stands);
                Assert.NotSame(stands, form._saView.binding.DataSource);
                // The reopened project again holds its two stands.
                Assert.Equal(2, ((System.Collections.IList)form._saView.binding.DataSource).Count);
            }
        }
    }
}
