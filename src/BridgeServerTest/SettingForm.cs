/*
 * Edits the Setting section of setting.ini in the application's startup folder. The constructor
 * reads six keys into the controls. OK writes all six back and closes with DialogResult OK. A key
 * missing from the file comes back as an empty string, and decimal.Parse then throws
 * FormatException, so the form cannot open unless every numeric key exists.
 */
#region USING THE NAMESPACES
using System;
using System.Windows.Forms;
using MasterCore.utils;

#endregion

namespace BridgeServerTest
{
    public partial class SettingForm : Form
    {
        #region GLOBAL VARIABLE

        /// <summary>
        /// Every key this form touches lives under this one section name.
        /// </summary>
        private const String SECTION = "Setting";
        private IniFile MyIni;

        #endregion

        #region INITIALIZATION

        public SettingForm()
        {
            InitializeComponent();

            // The same setting.ini as MainForm.GetIniFile
            MyIni = new IniFile(String.Format("{0}\\setting.ini", Application.StartupPath));
            txtSavePath.Text = MyIni.IniReadValue(SECTION, "SavePath");
            // Parsing uses the current culture, and the parsed value must also fit the control's
            // range, or the assignment throws.
            numLocationProcessPeriod.Value = decimal.Parse(MyIni.IniReadValue(SECTION, "LocationProcessPeriod"));
            numSelfReportPeriod.Value = decimal.Parse(MyIni.IniReadValue(SECTION, "SelfReportPeriod"));
            numBridgeLostThreshold.Value = decimal.Parse(MyIni.IniReadValue(SECTION, "BridgeLostThreshold"));
            numDeviceLostThreshold.Value = decimal.Parse(MyIni.IniReadValue(SECTION, "DeviceLostThreshold"));
            numServerPort.Value = decimal.Parse(MyIni.IniReadValue(SECTION, "ServerPort"));
        }

        #endregion

        #region GUI's Event Handling

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Each IniWriteValue call re-reads and rewrites the whole file, so saving rewrites it
            // six times.
            MyIni.IniWriteValue(SECTION, "SavePath", txtSavePath.Text);
            MyIni.IniWriteValue(SECTION, "LocationProcessPeriod", numLocationProcessPeriod.Value.ToString());
            MyIni.IniWriteValue(SECTION, "SelfReportPeriod", numSelfReportPeriod.Value.ToString());
            MyIni.IniWriteValue(SECTION, "BridgeLostThreshold", numBridgeLostThreshold.Value.ToString());
            MyIni.IniWriteValue(SECTION, "DeviceLostThreshold", numDeviceLostThreshold.Value.ToString());
            MyIni.IniWriteValue(SECTION, "ServerPort", numServerPort.Value.ToString());
            DialogResult = DialogResult.OK;
        }

        #endregion
    }
}
