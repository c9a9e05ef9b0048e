/*
 * Shows one stand's sampling page: header text boxes filled from the stand view, plus plot-factor
 * and permanent-plot view models that host code fetches through the two getters to wire up. Init
 * creates both models and must run before the getters or Load. InitControls stores the panel, the
 * status items and the header boxes. Load refreshes the stand, fills the header, loads both models
 * and sets the status bar.
 */
using Common;
using DbAccess;
using DevExpress.XtraEditors;
using DTOs;
using Microsoft.Win32;
using ObneBex;
using System;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using VmFalcon;


namespace VmMainScreens
{
    public class MnStandSampling
    {
        private MetaStand _mStand;
        private IDbHandler _dbh;
        private PanelControl _mainPanel;

        private DevExpress.XtraBars.BarStaticItem _status_01;
        private DevExpress.XtraBars.BarStaticItem _status_03;

        private TextEdit _tbState;
        private TextEdit _tbCounty;
        private TextEdit _tbTract;
        private TextEdit _tbStand;
        private TextEdit _tbTownship;
        private TextEdit _tbRange;
        private TextEdit _tbSection;
        private TextEdit _tbAcres;
        private TextEdit _tbNtns;


        /// <summary>
        /// Re-read on each use, and null when getDb returns null.
        /// </summary>
        protected One8Handler _db => _dbh.getDb()?._One8Handler;
        private VmPlotFactors _fvmPlotFactors;
        private VmPermPlots _fvmPermPlots;

        /// <summary>
        /// The form is only handed to the plot-factor model; it is not stored.
        /// </summary>
        public void Init(Form mainform, MetaStand standManager, IDbHandler dbh)
        {
            _mStand = standManager;
            _dbh = dbh;
            
            _fvmPlotFactors = new VmPlotFactors(mainform);
            _fvmPermPlots = new VmPermPlots();
        }

        public void InitControls(PanelControl samplesPanel,
            DevExpress.XtraBars.BarStaticItem Status01,
            DevExpress.XtraBars.BarStaticItem Status03,
        params TextEdit[] tbs)
        {
            _mainPanel = samplesPanel;
            _status_01 = Status01;
            _status_03 = Status03;

            // Nine boxes are required, in this order: state, county, tract, stand, township,
            // range, section, acres, NT_NS. Extra boxes are ignored.
            if (tbs.Length < 9)
                throw new ApplicationException("Insufficient header textboxes supplied to sampling header init");

            int i = 0;
            _tbState = tbs[i++];
            _tbCounty = tbs[i++];
            _tbTract = tbs[i++];
            _tbStand = tbs[i++];
            _tbTownship = tbs[i++];
            _tbRange = tbs[i++];
            _tbSection = tbs[i++];
            _tbAcres = tbs[i++];
            _tbNtns = tbs[i++];
        }

        /// <summary>
        /// Throws rather than returning null when called before Init; the permanent-plot getter
        /// below does the same.
        /// </summary>
        public VmPlotFactors GetPlotFactorInitializer()
        {
            if(_fvmPlotFactors == null)
                throw new ApplicationException("Request for PlotFactor Handler before it was initialized");


            return _fvmPlotFactors;
        }

        public VmPermPlots GetPermPlotInitializer()
        {
            if (_fvmPermPlots == null)
                throw new ApplicationException("Request for PermPlot Handler before it was initialized");


            return _fvmPermPlots;
        }

        public void Load()
        {
            // A stand without an id leaves every control as it was.
            if (!_mStand._Id.HasValue) return;

            _mStand.GetEditableStand(_db, _mStand._Id.Value);

            var sv = _mStand._view;
            populateHeaderTextBoxes(sv);


            _fvmPlotFactors.LoadStandPlotFactors(_db, _mStand);
            _fvmPermPlots.LoadPermPlots(_db, _mStand._Id.Value);

            // The samples panel is shown only when NT_NS is null; any other value hides it.
            _mainPanel.Visible = (sv.NT_NS == null);


            // Captions are set last, so a load that throws above leaves the previous status text
            // in place.
            _status_01.Caption = "Stand Sampling loaded";
            _status_03.Caption = "";
        }
        private void populateHeaderTextBoxes(ReadStandView sv)
        {
            _tbState.Text = sv.State;
            _tbCounty.Text = sv.County;
            _tbTract.Text = sv.TractName;
            _tbStand.Text = sv.StandName;
            _tbTownship.Text = sv.Township;
            _tbRange.Text = sv.Range;
            _tbSection.Text = sv.Section;
            // Two decimals: 12.5 shows as 12.50.
            _tbAcres.Text = String.Format("{0:0.00}", sv.Acres);
            _tbNtns.Text = sv.NT_NS;
        }
    }
}
