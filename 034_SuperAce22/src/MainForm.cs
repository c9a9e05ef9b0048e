using System;
using System.Windows.Forms;
using Common;
using DevExpress.XtraEditors;
using Licensing;
using QlmLicenseLib;
using UiForms;

[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("SuperAce22.Tests")]

namespace SuperAce22
{
    /// <summary>
    /// The main window. The licence gate runs first in the constructor and decides HasExpired; an
    /// expired form is built but never run.
    /// </summary>
    public partial class MainForm : XtraForm
    {
        public bool HasExpired { get; private set; }

        public AppGlobals _AppGlobals { get; private set; } = new AppGlobals();

        public MainForm()
        {
            InitializeComponent();
            HasExpired = !CheckLicence(new LicensingModel(), new QlmLicense(), askActivationKey, showMessage, _AppGlobals);
            if (HasExpired) return;
            HasExpired = !Start();
        }

        /// <summary>
        /// Behind the licence gate: the window built with the licence flags it is given. Only the
        /// tests reach it; the program always starts through the gate.
        /// </summary>
        internal MainForm(AppGlobals licensed)
        {
            InitializeComponent();
            _AppGlobals = licensed;
            HasExpired = !Start();
        }

        /// <summary>
        /// The stored settings come first; app.config is read when none are stored, or when it
        /// asks for a reset, and is then kept in the settings.
        /// </summary>
        public static void LoadConfiguration()
        {
            if (ManageSettings.ForceConfigRefresh() || !ManageSettings.LoadSettings())
            {
                ManageSettings.ReadConfigSettings();
                Properties.Settings.Default.Save();
            }
        }

        static string askActivationKey()
        {
            using (var frm = new frmBasicInput("Activation", "Enter activation key"))
            {
                frm.StartPosition = FormStartPosition.CenterScreen;
                return frm.ShowDialog() == DialogResult.OK ? frm.Result : null;
            }
        }

        static void showMessage(string message) => MessageBox.Show(message, "Licence");

        /// <summary>
        /// The licence gate. Not activated: asks for the activation key (none given ends the start
        /// without trying) and activates it; a refusal is shown and ends the start. Activated: the
        /// features are refreshed, falling back to the local copies when offline. The licence flags
        /// go to the globals; a library licence past its checkout expires.
        /// </summary>
        public static bool CheckLicence(LicensingModel lm, QlmLicense lic, Func<string> askKey, Action<string> tell, AppGlobals globals)
        {
            var cid = lm.GetComputerId();
            if (!lm.WasActivated(lic))
            {
                var key = askKey();
                if (string.IsNullOrWhiteSpace(key)) return false;
                var (ok, err) = lm.Activate(lic, cid, key);
                if (!ok)
                {
                    tell(err);
                    return false;
                }
            }
            else
                lm.RefreshFeatures(lic, cid, lm.ReadComputerKey(lic));

            globals.IsLibraryLicensing = lm.IsLibraryLicense(lic) ?? false;
            globals.HasLicenseForGrowth = lm.HasGrowthModule(lic) ?? false;
            globals.FieldEntryOnly = lm.IsFieldEntryOnly(lic) ?? false;
            if (!globals.IsLibraryLicensing) return true;

            var days = lm.ReadDaysLeft(lic);
            if (days == null)
                lm.WriteExpiry(lic, DateTime.Today.AddDays(lm.ReadDurationProductProperty(lic) ?? LicensingConstants.DEFAULT_CHECKOUT_DURATION));
            else if (days < 0)
            {
                tell("The library checkout has expired.");
                return false;
            }
            return true;
        }

        /// <summary>
        /// Called after an unhandled exception; the program then carries on from the last project.
        /// </summary>
        public void ClearState()
        {
            _saDb?.db.RenewDatabases();
            _saMgrs.stand?.Clear();
            _saMgrs.plot?.Clear();
            _saMgrs.tree?.Clear();
            _saMgrs.seg?.Clear();
            if (_saCtrl.loader == null) return;
            _saCtrl.loader.clearScreens();
            _ = _saCtrl.loader.loadStartupProject(_saMgrs.project?._data?.ProjectName);
        }
    }
}
