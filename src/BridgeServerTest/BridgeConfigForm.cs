/*
 * A dialog for editing one bridge's settings. The constructor copies the UUID and the given
 * BridgeConfigModel into the controls. Clicking OK builds a new model from the controls and sets
 * DialogResult to OK. The caller's model is never changed, so the caller must read Config after
 * the dialog returns OK.
 */
#region USING THE NAMESPACES
using System;
using System.Windows.Forms;
using MasterCore.models;

#endregion

namespace BridgeServerTest
{
    public partial class BridgeConfigForm : Form
    {
        #region GLOBAL VARIABLE

        /// <summary>
        /// Stays null until btnOK_Click runs, so it is null whenever the dialog closes any other
        /// way.
        /// </summary>
        public BridgeConfigModel Config { get; private set; }

        #endregion

        #region INITIALIZATION

        public BridgeConfigForm(String uuid, BridgeConfigModel config)
        {
            InitializeComponent();

            lblUUIDValue.Text = uuid;
            // A NumericUpDown throws ArgumentOutOfRangeException if the stored value is outside
            // its Minimum and Maximum.
            numScanPeriod.Value = config.ScanPeriod;
            numReportPeriod.Value = config.ReportPeriod;
            numLocationCalPeriod.Value = config.LocationCalPeriod;
            numScanSignalLimit.Value = config.ScanSignalLimit;
            numMessageSignalLimit.Value = config.MessageSignalLimit;
            numSelfReportPeriod.Value = config.SelfReportPeriod;
            chkEnableBandFilter.Checked = config.EnableBandFilter;
            chkEnableTagFilter.Checked = config.EnableTagFilter;
        }

        #endregion

        #region GUI's Event Handling

        private void btnOK_Click(object sender, EventArgs e)
        {
            // A fresh model rather than the constructor's argument. The (int) casts drop any
            // fractional part of the decimal values.
            Config = new BridgeConfigModel();
            Config.ScanPeriod = (int)numScanPeriod.Value;
            Config.ReportPeriod = (int)numReportPeriod.Value;
            Config.LocationCalPeriod = (int)numLocationCalPeriod.Value;
            Config.ScanSignalLimit = (int)numScanSignalLimit.Value;
            Config.MessageSignalLimit = (int)numMessageSignalLimit.Value;
            Config.SelfReportPeriod = (int)numSelfReportPeriod.Value;
            Config.EnableBandFilter = chkEnableBandFilter.Checked;
            Config.EnableTagFilter = chkEnableTagFilter.Checked;
            // Setting DialogResult on a modal form closes it and returns this value from
            // ShowDialog.
            DialogResult = DialogResult.OK;
        }

        #endregion
    }
}
