/*
 * Runs a WinForms console for a bridge and beacon server. At startup, settings and the registered
 * bridges and beacons are loaded from setting.ini and shown in grids; they are edited with the add
 * and delete buttons and written back on Save. Start launches a background thread that builds a
 * MasterCoreService, registers the user, bridges and beacons with its database, subscribes to its
 * events and polls until a stop flag is set. Service events update the shared _bridges and
 * _beacons dictionaries and use Invoke to run grid refreshes and log lines on the UI thread;
 * beacon readings are also appended to CSV files under the save path. Each Beacon.Row_Index must
 * equal that beacon's row in dgBeacon, and the edit buttons stay hidden while the service runs.
 */
#region USING THE NAMESPACES
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using MasterCore;
using MasterCore.models;
using BridgeServerTest.models;
using MasterCore.utils;
using System.Threading;
using System.IO;
using System.Net;
using System.Net.Sockets;
using MasterCore.communication;
using MasterCore.events;
using System.Diagnostics;
using BridgeServerTest.Properties;

#endregion

namespace BridgeServerTest
{
    public partial class MainForm : Form
    {
        #region GLOBAL VARIABLE

        /// <summary>
        /// Status codes that TextStatusToString turns into display labels; values 0 to 3 are
        /// mapped, and any other value gives an empty label.
        /// </summary>
        public const int GATEWAY_STATUS_INIT = 0;
        public const int GATEWAY_STATUS_SENTED = 1;
        public const int GATEWAY_STATUS_HAVE_READ = 2;
        public const int GATEWAY_STATUS_TIMEOUT = 3;

        /// <summary>
        /// Created anew on the worker thread each time MasterThread runs and null until the first
        /// start, which is why btnBridgeConfig_Click checks it before sending a command.
        /// </summary>
        private MasterCoreService masterService;
        private Thread masterServiceThread;

        /// <summary>
        /// Stored under [User] UUID; LoadData generates it once as a GUID when absent, and it is
        /// passed to every AddBridge and AddBeacon call.
        /// </summary>
        private String _userUUID;
        /// <summary>
        /// Keyed by beacon UUID; each beacon's Row_Index is its position in enumeration order,
        /// which is also the order in which dgBeacon_Load adds grid rows.
        /// </summary>
        private Dictionary<String, Beacon> _beacons;
        /// <summary>
        /// Keyed by bridge UUID and shared between UI click handlers and service event handlers.
        /// </summary>
        private Dictionary<String, Bridge> _bridges;
        private Dictionary<String, Device> _devices;
        private Dictionary<int, TextMessage> _messages;
        private Dictionary<int, BuzzerCall> _buzzers;

        private Search formRead = null;

        private bool exitBrokerThread = false;
        /// <summary>
        /// Written on the UI thread by StopMaster and read by MasterThread's polling loop on the
        /// worker thread; volatile keeps the loop from working with a stale cached value.
        /// </summary>
        private volatile bool exitMasterThread = false;

        //Default Config
        private bool _bridgeEnableBandFilter = true;
        /// <summary>
        /// Defaults copied into each bridge added from the UI, and into any bridge whose Config is
        /// still null when MasterThread registers it.
        /// </summary>
        private bool _bridgeEnableTagFilter = true;
        private int _bridgeMessageSignalLimit = -90;
        private int _bridgeReportPeriod = 4;
        private int _bridgeScanSignalLimit = -80;
        private int _bridgeSelfReportPeriod = 10;
        private int _bridgeScanPeriod = 4;
        private int _bridgeLocationProcessPeriod = 5;
        private int _selfReportPeriod = 10;
        /// <summary>
        /// The two lost thresholds and the port are passed to the MasterCoreService constructor, so
        /// a change only takes effect at the next start.
        /// </summary>
        private int _bridgeLostThreshold = 20;
        private int _deviceLostThreshold = 10;
        private int _brokerLostThreshold = 10;
        private int _serverPort = 1884;
        /// <summary>
        /// Root of the per-beacon CSV tree; replaced by SavePath from setting.ini when that entry
        /// is present.
        /// </summary>
        private String _savePath = Directory.GetCurrentDirectory();

        /// <summary>
        /// Loaded from [LocationDeterminateRule] by LoadData, and these initial values are what
        /// gets written there when the entries are absent.
        /// </summary>
        private int _location_trust_diff = 6;
        private int _location_trust_cycle = 0;

        private bool _location_grayregion_enable = true;
        private int _location_grayregion_cycle = 3;


        /// <summary>
        /// Set true by the ServiceStart handler and false by the ServiceTerminate handler, both on
        /// the UI thread; btnExit_Click and MainForm_FormClosing refuse to close while it is true.
        /// </summary>
        private bool serviceRunning = false;

        private int _message_retry_count = 12;
        #endregion

        #region INSTANCE FIELD

        #endregion

        #region DIALOG'S METHODS

        #endregion

        #region INITIALIZATION

        public MainForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Adds a Log4NetTraceListener so Trace output, such as errors caught in
        /// MasterService_BeaconMessage, goes through it, then loads data and builds the grids.
        /// </summary>
        private void MainForm_Load(Object sender, EventArgs e)
        {
            Trace.Listeners.Add(new Log4NetTraceListener());
            Initialize();
        }

        /// <summary>
        /// Returns the first IPv4 address in the host's DNS entry, skipping addresses of other
        /// families; if there is none it throws, and Initialize stops before LoadData runs.
        /// </summary>
        public static String GetLocalIPAddress()
        {
            IPHostEntry host = Dns.GetHostEntry(Dns.GetHostName());
            foreach (IPAddress ip in host.AddressList)
            {
                if (ip.AddressFamily == AddressFamily.InterNetwork)
                {
                    return ip.ToString();
                }
            }
            throw new Exception("Local IP Address Not Found!");
        }

        #endregion

        #region GENERAL METHODS

        /// <summary>
        /// Resolves setting.ini next to the executable and creates it empty if it is missing, so
        /// IniFile always has an existing file to read and write; each call builds a new IniFile
        /// over the same path.
        /// </summary>
        private IniFile GetIniFile()
        {
            string DefaultPath = String.Format("{0}\\setting.ini", Application.StartupPath);
            if (!(File.Exists(DefaultPath)))
            {
                StreamWriter sw = File.CreateText(DefaultPath);
                sw.Close();
            }

            IniFile MyIni = new IniFile(DefaultPath);
            return MyIni;
        }

        /// <summary>
        /// Reads every setting with a write-back default: when a read comes back empty, the field
        /// keeps its current value and that value is written to the file, so the first run fills
        /// setting.ini with defaults. Entries that exist but do not parse make int.Parse or
        /// bool.Parse throw.
        /// </summary>
        private void LoadData()
        {
            IniFile MyIni = GetIniFile();

            // Setting
            String key = "Setting";
            String _savepath = MyIni.IniReadValue(key, "SavePath");
            if (_savepath.Equals("")) MyIni.IniWriteValue(key, "SavePath", _savePath);
            else _savePath = _savepath;

            String _locationPeriod = MyIni.IniReadValue(key, "LocationProcessPeriod");
            if (_locationPeriod.Equals("")) MyIni.IniWriteValue(key, "LocationProcessPeriod", _bridgeLocationProcessPeriod.ToString());
            else _bridgeLocationProcessPeriod = int.Parse(_locationPeriod);

            // These locals share the fields' names, so `this.` is what reaches the field; without
            // it the assignment would go to the local and the field would keep its default.
            String _selfReportPeriod = MyIni.IniReadValue(key, "SelfReportPeriod");
            if (_selfReportPeriod.Equals("")) MyIni.IniWriteValue(key, "SelfReportPeriod", this._selfReportPeriod.ToString());
            else this._selfReportPeriod = int.Parse(_selfReportPeriod);

            String _bridgeLostThreshold = MyIni.IniReadValue(key, "BridgeLostThreshold");
            if (_bridgeLostThreshold.Equals("")) MyIni.IniWriteValue(key, "BridgeLostThreshold", this._bridgeLostThreshold.ToString());
            else this._bridgeLostThreshold = int.Parse(_bridgeLostThreshold);

            String _deviceLostThreshold = MyIni.IniReadValue(key, "DeviceLostThreshold");
            if (_deviceLostThreshold.Equals("")) MyIni.IniWriteValue(key, "DeviceLostThreshold", this._deviceLostThreshold.ToString());
            else this._deviceLostThreshold = int.Parse(_deviceLostThreshold);

            String _brokerLostThreshold = MyIni.IniReadValue(key, "BrokerLostThreshold");
            if (_brokerLostThreshold.Equals("")) MyIni.IniWriteValue(key, "BrokerLostThreshold", this._brokerLostThreshold.ToString());
            else this._brokerLostThreshold = int.Parse(_brokerLostThreshold);

            String _port = MyIni.IniReadValue(key, "ServerPort");
            if (_port.Equals("")) MyIni.IniWriteValue(key, "ServerPort", this._serverPort.ToString());
            else _serverPort = int.Parse(_port);


            //Determinate
            String _location_trust_diff = MyIni.IniReadValue("LocationDeterminateRule", "TrustDiff");
            if (_location_trust_diff.Equals("")) MyIni.IniWriteValue("LocationDeterminateRule", "TrustDiff", this._location_trust_diff.ToString());
            else this._location_trust_diff = int.Parse(_location_trust_diff);

            String _location_trust_cycle = MyIni.IniReadValue("LocationDeterminateRule", "TrustCycle");
            if (_location_trust_cycle.Equals("")) MyIni.IniWriteValue("LocationDeterminateRule", "TrustCycle", this._location_trust_cycle.ToString());
            else this._location_trust_cycle = int.Parse(_location_trust_cycle);

            String _location_grayregion_enable = MyIni.IniReadValue("LocationDeterminateRule", "EnableGrayRegion");
            if (_location_grayregion_enable.Equals("")) MyIni.IniWriteValue("LocationDeterminateRule", "EnableGrayRegion", this._location_grayregion_enable.ToString());
            else this._location_grayregion_enable = bool.Parse(_location_grayregion_enable);

            String _location_grayregion_cycle = MyIni.IniReadValue("LocationDeterminateRule", "GrayRegionCycle");
            if (_location_grayregion_cycle.Equals("")) MyIni.IniWriteValue("LocationDeterminateRule", "GrayRegionCycle", this._location_grayregion_cycle.ToString());
            else this._location_grayregion_cycle = int.Parse(_location_grayregion_cycle);



            // User
            _userUUID = MyIni.IniReadValue("User", "UUID");
            // The user identity is created once and persisted, so later runs register under the
            // same UUID.
            if (_userUUID.Equals(""))
            {
                _userUUID = System.Guid.NewGuid().ToString();
                MyIni.IniWriteValue("User", "UUID", _userUUID);
            }

            // Bridge
            _bridges = new Dictionary<string, Bridge>();
            // Bridges are stored as Count plus per-index keys UUID_i and Config_*_i; only indices
            // below Count are read, so stale higher-index keys left by an earlier, larger save are
            // ignored.
            String bridgeCount = MyIni.IniReadValue("Bridge", "Count");
            if (bridgeCount.Equals(""))
            {
                MyIni.IniWriteValue("Bridge", "Count", "0");
            }
            else
            {
                int count = int.Parse(bridgeCount);
                for (int i = 0; i < count; i++)
                {
                    String option = String.Format("UUID_{0}", i);
                    String value = MyIni.IniReadValue("Bridge", option);
                    BridgeServerTest.models.Bridge b = new Bridge(value);

                    // All eight Config_*_i entries must exist for every index below Count; an
                    // empty value makes Int32.Parse or bool.Parse throw and ends the load.
                    BridgeConfigModel config = new BridgeConfigModel();

                    option = String.Format("Config_ScanPeriod_{0}", i);
                    config.ScanPeriod = Int32.Parse(MyIni.IniReadValue("Bridge", option));

                    option = String.Format("Config_ReportPeriod_{0}", i);
                    config.ReportPeriod = Int32.Parse(MyIni.IniReadValue("Bridge", option));

                    option = String.Format("Config_LocationCalPeriod_{0}", i);
                    config.LocationCalPeriod = Int32.Parse(MyIni.IniReadValue("Bridge", option));

                    option = String.Format("Config_ScanSignalLimit_{0}", i);
                    config.ScanSignalLimit = Int32.Parse(MyIni.IniReadValue("Bridge", option));

                    option = String.Format("Config_MessageSignalLimit_{0}", i);
                    config.MessageSignalLimit = Int32.Parse(MyIni.IniReadValue("Bridge", option));

                    option = String.Format("Config_SelfReportPeriod_{0}", i);
                    config.SelfReportPeriod = Int32.Parse(MyIni.IniReadValue("Bridge", option));

                    option = String.Format("Config_EnableBandFilter_{0}", i);
                    config.EnableBandFilter = bool.Parse(MyIni.IniReadValue("Bridge", option));

                    option = String.Format("Config_EnableTagFilter_{0}", i);
                    config.EnableTagFilter = bool.Parse(MyIni.IniReadValue("Bridge", option));

                    b.Config = config;
                    // A UUID that appears twice in the file makes Dictionary.Add throw
                    // ArgumentException.
                    _bridges.Add(value, b);
                }
            }

            //Beacon
            _beacons = new Dictionary<string, Beacon>();
            String beaconCount = MyIni.IniReadValue("Beacon", "Count");
            if (beaconCount.Equals(""))
            {
                MyIni.IniWriteValue("Beacon", "Count", "0");
            }
            else
            {
                int count = int.Parse(beaconCount);
                for (int i = 0; i < count; i++)
                {
                    String option = String.Format("UUID_{0}", i);
                    String value = MyIni.IniReadValue("Beacon", option);
                    BridgeServerTest.models.Beacon b = new Beacon(value);
                    // Row_Index is the count before Add, so beacons get 0, 1, 2 and so on in
                    // insertion order, matching the row order that dgBeacon_Load produces.
                    b.Row_Index = _beacons.Count;
                    _beacons.Add(value, b);
                }
            }

            // Messages and buzzer calls start empty on every load; SaveData does not write them.
            _messages = new Dictionary<int, models.TextMessage>();
            _buzzers = new Dictionary<int, models.BuzzerCall>();
        }

        /// <summary>
        /// Writes the same layout that LoadData reads: Count, then UUID_i and the Config_*_i
        /// entries, with i counting in dictionary enumeration order. Booleans are written with
        /// ToString as True or False, which bool.Parse accepts on reload. Keys above the new Count
        /// from earlier saves stay in the file but are not read.
        /// </summary>
        private void SaveData()
        {
            int i;
            IniFile MyIni = GetIniFile();

            //User setting
            MyIni.IniWriteValue("User", "UUID", _userUUID);

            //Bridge
            MyIni.IniWriteValue("Bridge", "Count", _bridges.Count.ToString());
            i = 0;
            foreach (KeyValuePair<String, Bridge> kvp in _bridges)
            {
                String option = String.Format("UUID_{0}", i);
                MyIni.IniWriteValue("Bridge", option, kvp.Value.UUID);

                option = String.Format("Config_ScanPeriod_{0}", i);
                MyIni.IniWriteValue("Bridge", option, kvp.Value.Config.ScanPeriod.ToString());

                option = String.Format("Config_ReportPeriod_{0}", i);
                MyIni.IniWriteValue("Bridge", option, kvp.Value.Config.ReportPeriod.ToString());

                option = String.Format("Config_LocationCalPeriod_{0}", i);
                MyIni.IniWriteValue("Bridge", option, kvp.Value.Config.LocationCalPeriod.ToString());

                option = String.Format("Config_ScanSignalLimit_{0}", i);
                MyIni.IniWriteValue("Bridge", option, kvp.Value.Config.ScanSignalLimit.ToString());

                option = String.Format("Config_MessageSignalLimit_{0}", i);
                MyIni.IniWriteValue("Bridge", option, kvp.Value.Config.MessageSignalLimit.ToString());

                option = String.Format("Config_SelfReportPeriod_{0}", i);
                MyIni.IniWriteValue("Bridge", option, kvp.Value.Config.SelfReportPeriod.ToString());

                option = String.Format("Config_EnableBandFilter_{0}", i);
                MyIni.IniWriteValue("Bridge", option, kvp.Value.Config.EnableBandFilter.ToString());

                option = String.Format("Config_EnableTagFilter_{0}", i);
                MyIni.IniWriteValue("Bridge", option, kvp.Value.Config.EnableTagFilter.ToString());

                i++;
            }

            //Beacon
            MyIni.IniWriteValue("Beacon", "Count", _beacons.Count.ToString());
            i = 0;
            foreach (KeyValuePair<String, Beacon> kvp in _beacons)
            {
                String option = String.Format("UUID_{0}", i);
                MyIni.IniWriteValue("Beacon", option, kvp.Value.UUID);
                i++;
            }
        }

        /// <summary>
        /// Sets the window title from the local IPv4 address, loads data, and then for each grid
        /// builds the columns before the rows, because Rows.Add with a string array fills existing
        /// columns.
        /// </summary>
        private void Initialize()
        {
            String serverIp = GetLocalIPAddress();
            this.Text = String.Format("Ralvovex Bridge Server - [ {0} ]", serverIp);

            LoadData();
            dgBridge_Init();
            dgBridge_Load();
            dgBeacon_Init();
            dgBeacon_Load();
        }

        /// <summary>
        /// Drops the formRead reference once that form has closed.
        /// </summary>
        private void formRead_FormClosed(object sender, FormClosedEventArgs e)
        {
            formRead = null;
        }

        #endregion

        #region Bridge

        /// <summary>
        /// Builds a text column whose Name and HeaderText are both the given text. The column is
        /// non-sortable, which keeps rows in insertion order; dgBeacon_Update depends on that order
        /// when it finds a row by Row_Index.
        /// </summary>
        public static DataGridViewColumn TextBoxColumn(String text, int width)
        {
            DataGridViewColumn result = new DataGridViewTextBoxColumn();
            result.SortMode = DataGridViewColumnSortMode.NotSortable;
            result.Name = result.HeaderText = text;
            result.Width = width;
            return result;
        }

        /// <summary>
        /// Same column as the other overload but without a fixed width, so the grid's default width
        /// applies.
        /// </summary>
        public static DataGridViewColumn TextBoxColumn(String text)
        {
            DataGridViewColumn result = new DataGridViewTextBoxColumn();
            result.SortMode = DataGridViewColumnSortMode.NotSortable;
            result.Name = result.HeaderText = text;
            return result;
        }

        private void dgBridge_Init()
        {
            dgBridge.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgBridge.Columns.Add(TextBoxColumn("UUID", 100));
            dgBridge.Columns.Add(TextBoxColumn("Online", 40));
            dgBridge.Columns.Add(TextBoxColumn("Scan Limit", 70));
        }

        /// <summary>
        /// Rebuilds the bridge grid from _bridges. The O mark and the scan limit appear only for
        /// online bridges, whose Config has been replaced by the one reported in
        /// MasterService_BridgeOnlined. Delete is hidden once no bridges remain.
        /// </summary>
        private void dgBridge_Load()
        {
            dgBridge.Rows.Clear();

            foreach (KeyValuePair<String, BridgeServerTest.models.Bridge> kvp in _bridges)
            {
                BridgeServerTest.models.Bridge value = kvp.Value;
                string[] row = new string[] { value.UUID, (value.Online) ? "O" : "", (value.Online) ? value.Config.ScanSignalLimit.ToString() : "" };
                int index = dgBridge.Rows.Add(row);
                DataGridViewRow addRow = dgBridge.Rows[index];
                addRow.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            }

            if (_bridges.Count <= 0) btnBridgeDel.Visible = false;
        }

        /// <summary>
        /// Enters add mode: enables the UUID box and swaps Add for Save; while the box is enabled,
        /// btnBridgeDel acts as cancel.
        /// </summary>
        private void btnBridgeAdd_Click(object sender, EventArgs e)
        {
            txtBridgeUuid.Enabled = true;
            txtBridgeUuid.Text = "";
            btnBridgeAdd.Visible = false;
            btnBridgeSave.Visible = true;
        }

        private void btnBridgeDel_Click(object sender, EventArgs e)
        {
            // In add mode the button cancels: the box is disabled and Add and Save visibility is
            // restored without touching _bridges.
            if (txtBridgeUuid.Enabled)
            {
                txtBridgeUuid.Enabled = false;
                btnBridgeAdd.Tag = null;
                btnBridgeAdd.Visible = true;
                btnBridgeSave.Visible = false;
            }
            else
            {
                // Otherwise deletes the selected bridge after confirmation; the removal exists
                // only in memory until Save rewrites setting.ini.
                DataGridViewRow selectRow = dgBridge.CurrentRow;
                if (selectRow == null || selectRow.IsNewRow) return;
                String uuid = selectRow.Cells[0].Value.ToString();
                if (MessageBox.Show(String.Format("Delete bridge [{0}] ?", uuid), "Warning", MessageBoxButtons.YesNo) != DialogResult.Yes) return;
                _bridges.Remove(uuid);
                dgBridge_Load();
            }
        }

        /// <summary>
        /// Rejects a UUID already in _bridges and stays in add mode. Otherwise it creates the
        /// bridge with the form's default config, reloads the grid, returns to browse mode and
        /// shows Delete, since at least one bridge now exists.
        /// </summary>
        private void btnBridgeSave_Click(object sender, EventArgs e)
        {
            String uuid = txtBridgeUuid.Text;

            if (_bridges.ContainsKey(uuid))
            {
                MessageBox.Show(String.Format("Bridge [{0}] already exists.", uuid), "Warning");
                return;
            }

            Bridge bridge = new Bridge(uuid);
            BridgeConfigModel config = new BridgeConfigModel();
            config.ScanPeriod = _bridgeScanPeriod;
            config.ReportPeriod = _bridgeReportPeriod;
            config.LocationCalPeriod = _bridgeLocationProcessPeriod;
            config.SelfReportPeriod = _bridgeSelfReportPeriod;
            config.ScanSignalLimit = _bridgeScanSignalLimit;
            config.MessageSignalLimit = _bridgeMessageSignalLimit;
            config.EnableBandFilter = _bridgeEnableBandFilter;
            config.EnableTagFilter = _bridgeEnableTagFilter;
            bridge.Config = config;

            _bridges.Add(uuid, bridge);

            dgBridge_Load();

            txtBridgeUuid.Enabled = false;
            btnBridgeAdd.Tag = null;
            btnBridgeAdd.Visible = true;
            btnBridgeSave.Visible = false;
            btnBridgeDel.Visible = true;
        }

        #endregion

        #region Beacon

        /// <summary>
        /// Column layout for dgDevice, a grid the designer creates hidden with zero height.
        /// </summary>
        private void dgDevice_Init()
        {
            dgDevice.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgDevice.Columns.Add(TextBoxColumn("UUID", 100));
            dgDevice.Columns.Add(TextBoxColumn("EPC Code", 200));
            dgDevice.Columns.Add(TextBoxColumn("SNR", 40));
            dgDevice.Columns.Add(TextBoxColumn("Online", 40));
        }

        /// <summary>
        /// Column order fixes the cell indices used by dgBeacon_Update: 0 UUID, 1 to 3 axes, 4
        /// Step, 5 Battery, 6 RSSI, 7 Online.
        /// </summary>
        private void dgBeacon_Init()
        {
            dgBeacon.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgBeacon.Columns.Add(TextBoxColumn("UUID", 100));
            dgBeacon.Columns.Add(TextBoxColumn("X_axis", 55));
            dgBeacon.Columns.Add(TextBoxColumn("Y_axis", 55));
            dgBeacon.Columns.Add(TextBoxColumn("Z_axis", 55));
            dgBeacon.Columns.Add(TextBoxColumn("Step", 50));
            dgBeacon.Columns.Add(TextBoxColumn("Battery", 60));
            dgBeacon.Columns.Add(TextBoxColumn("RSSI", 40));
            dgBeacon.Columns.Add(TextBoxColumn("Online", 40));
        }

        /// <summary>
        /// Maps the DeviceModel type constants to labels; any other value gives an empty string.
        /// </summary>
        private String deviceTypeToString(int type)
        {
            if (type == DeviceModel.DEVICE_TYPE_TAG) return "Tag";
            else if (type == DeviceModel.DEVICE_TYPE_BAND) return "Band";
            else return "";
        }

        /// <summary>
        /// Full rebuild of the beacon grid, adding rows in _beacons enumeration order so that row n
        /// belongs to the beacon whose Row_Index is n.
        /// </summary>
        private void dgBeacon_Load()
        {
            dgBeacon.Rows.Clear();

            foreach (KeyValuePair<String, BridgeServerTest.models.Beacon> kvp in _beacons)
            {
                BridgeServerTest.models.Beacon value = kvp.Value;
                string[] row = new string[]{
                    value.UUID,
                    value.Xaxis0,
                    value.Yaxis0,
                    value.Zaxis0,
                    value.Step,
                    value.Battary,
                    value.Rssi,
                    (value.Online) ? "O" : ""
                };

                int index = dgBeacon.Rows.Add(row);
                DataGridViewRow addRow = dgBeacon.Rows[index];
                addRow.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            }

            if (_beacons.Count <= 0) btnDeviceDel.Visible = false;
        }

        /// <summary>
        /// Updates one row in place, using Row_Index as the grid row index. Cells 1 to 6 are
        /// rewritten and the UUID and Online cells are left as they are. Row_Index must be below
        /// the grid's row count; renumbering after every add and delete keeps it there.
        /// </summary>
        private void dgBeacon_Update(BridgeServerTest.models.Beacon beacon)
        {
            DataGridViewRow row = dgBeacon.Rows[beacon.Row_Index];
            row.Cells[1].Value = beacon.Xaxis0;
            row.Cells[2].Value = beacon.Yaxis0;
            row.Cells[3].Value = beacon.Zaxis0;
            row.Cells[4].Value = beacon.Step;
            row.Cells[5].Value = beacon.Battary;
            row.Cells[6].Value = beacon.Rssi;
        }

        #endregion

        #region Device

        /// <summary>
        /// Rebuilds dgDevice from _devices, one row per entry with UUID, EPC code, SNR and an O
        /// when online, and hides Delete when there are no entries.
        /// </summary>
        private void dgDevice_Load()
        {
            dgDevice.Rows.Clear();

            foreach (KeyValuePair<String, BridgeServerTest.models.Device> kvp in _devices)
            {
                BridgeServerTest.models.Device value = kvp.Value;
                string[] row = new string[] { value.UUID, value.EPC_Code, value.SNR.ToString(), (value.Online) ? "O" : "" };
                int index = dgDevice.Rows.Add(row);
                DataGridViewRow addRow = dgDevice.Rows[index];
                addRow.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            }

            if (_devices.Count <= 0) btnDeviceDel.Visible = false;
        }

        private void btnDeviceAdd_Click(object sender, EventArgs e)
        {
            txtDeviceUuid.Enabled = true;
            txtDeviceUuid.Text = "";
            btnDeviceAdd.Visible = false;
            btnDeviceSave.Visible = true;
        }

        /// <summary>
        /// Same two roles as btnBridgeDel_Click, but acting on the selected dgBeacon row and on
        /// _beacons.
        /// </summary>
        private void btnDeviceDel_Click(object sender, EventArgs e)
        {
            if (txtDeviceUuid.Enabled)
            {
                txtDeviceUuid.Enabled = false;
                btnDeviceAdd.Tag = null;
                btnDeviceAdd.Visible = true;
                btnDeviceSave.Visible = false;
            }
            else
            {
                DataGridViewRow selectRow = dgBeacon.CurrentRow;
                if (selectRow == null || selectRow.IsNewRow) return;
                String uuid = selectRow.Cells[0].Value.ToString();
                if (MessageBox.Show(String.Format("Delete device [{0}] ?", uuid), "Warning", MessageBoxButtons.YesNo) != DialogResult.Yes) return;
                _beacons.Remove(uuid);
                // The service's database copy is removed only once exitMasterThread is set, which
                // happens after a stop; before the first start the flag is false and masterService
                // is still null, so the call is skipped.
                if (exitMasterThread) masterService.DataBase.DeleteBeacon(uuid);

                // Renumbers Row_Index from 0 in enumeration order so it matches the rebuilt grid;
                // for example, deleting B from beacons A, B, C leaves A at 0 and C at 1. Setting a
                // property on a value does not change the dictionary itself, so the foreach stays
                // valid.
                int row = 0;
                foreach (KeyValuePair<String, BridgeServerTest.models.Beacon> kvp in _beacons)
                {
                    _beacons[kvp.Key].Row_Index = row++;
                    System.Diagnostics.Debug.WriteLine(String.Format("[{0}] - {1}", kvp.Value.Row_Index, kvp.Key));
                }

                dgBeacon_Load();
            }
        }

        /// <summary>
        /// Maps combo position 0 to tag and 1 to band; any other index gives
        /// DeviceModel.DEVICE_TYPE_NONE.
        /// </summary>
        private int cboDeviceTypeToDeviceType(int index)
        {
            if (index == 0) return DeviceModel.DEVICE_TYPE_TAG;
            else if (index == 1) return DeviceModel.DEVICE_TYPE_BAND;
            else return DeviceModel.DEVICE_TYPE_NONE;
        }

        /// <summary>
        /// Adds a beacon under the typed UUID and rejects duplicates. It then renumbers every
        /// Row_Index before rebuilding the grid, and finally leaves add mode.
        /// </summary>
        private void btnDeviceSave_Click(object sender, EventArgs e)
        {
            String _uuid = txtDeviceUuid.Text;

            if (_beacons.ContainsKey(_uuid))
            {
                MessageBox.Show(String.Format("Device [{0}] already exists.", _uuid), "Warning");
                return;
            }

            Beacon beacon = new Beacon(_uuid);
            _beacons.Add(_uuid, beacon);

            int row = 0;
            foreach (KeyValuePair<String, BridgeServerTest.models.Beacon> kvp in _beacons)
            {
                _beacons[kvp.Key].Row_Index = row++;
                System.Diagnostics.Debug.WriteLine(String.Format("[{0}] - {1}", kvp.Value.Row_Index, kvp.Key));
            }



            dgBeacon_Load();

            txtDeviceUuid.Enabled = false;
            btnDeviceAdd.Tag = null;
            btnDeviceAdd.Visible = true;
            btnDeviceSave.Visible = false;
            btnDeviceDel.Visible = true;
        }

        #endregion

        #region Text-Message

        private String TextStatusToString(int status)
        {
            if (status == GATEWAY_STATUS_INIT) return "Wait";
            else if (status == GATEWAY_STATUS_SENTED) return "Sented";
            else if (status == GATEWAY_STATUS_HAVE_READ) return "Have Read";
            else if (status == GATEWAY_STATUS_TIMEOUT) return "Timeout";
            else return "";
        }

        #endregion

        #region Buzzer-Call


        #endregion

        #region Data

        /// <summary>
        /// Adds a line to the log list on the UI thread and scrolls so the newest item stays in
        /// view; Invoke blocks the calling thread until the UI thread has run the delegate.
        /// </summary>
        private void AppendLog(string message)
        {
            Invoke((MethodInvoker)(() =>
            {
                lstLog.Items.Add(message);
                // Example: with ClientSize.Height 420 and ItemHeight 12, visibleItems is 35, so
                // with 50 items TopIndex becomes 50 - 35 + 1 = 16; when fewer items than fit,
                // Math.Max keeps it at 0.
                int visibleItems = lstLog.ClientSize.Height / lstLog.ItemHeight;
                lstLog.TopIndex = Math.Max(lstLog.Items.Count - visibleItems + 1, 0);
            }));

            Debug.Write(message);
        }
        #endregion

        #region Master

        /// <summary>
        /// Body of the worker thread started by btnStart_Click. The user is added before bridges
        /// and beacons because both registrations take _userUUID. Handlers are attached before
        /// Start, so any event raised from Start already has a subscriber.
        /// </summary>
        private void MasterThread()
        {
            Console.WriteLine("Master Start.");
            masterService = new MasterCoreService(_serverPort, _bridgeLostThreshold, _deviceLostThreshold);
            masterService.DataBase.AddUser(_userUUID);
            foreach (KeyValuePair<String, BridgeServerTest.models.Bridge> kvp in _bridges)
            {
                BridgeServerTest.models.Bridge bridge = kvp.Value;
                // Every bridge starts offline here; MasterService_BridgeOnlined sets it back to
                // online when the service reports it.
                bridge.Online = false;

                // A bridge without a Config falls back to the form's default values before
                // registration.
                if (bridge.Config == null)
                {
                    bridge.Config = new BridgeConfigModel();
                    bridge.Config.EnableBandFilter = _bridgeEnableBandFilter;
                    bridge.Config.EnableTagFilter = _bridgeEnableTagFilter;
                    bridge.Config.LocationCalPeriod = _bridgeLocationProcessPeriod;
                    bridge.Config.MessageSignalLimit = _bridgeMessageSignalLimit;
                    bridge.Config.ReportPeriod = _bridgeReportPeriod;
                    bridge.Config.ScanSignalLimit = _bridgeScanSignalLimit;
                    bridge.Config.SelfReportPeriod = _bridgeSelfReportPeriod;
                    bridge.Config.ScanPeriod = _bridgeScanPeriod;
                }

                masterService.DataBase.AddBridge(_userUUID, bridge.UUID, bridge.Config);
            }

            foreach (KeyValuePair<String, BridgeServerTest.models.Beacon> kvp in _beacons)
            {
                BridgeServerTest.models.Beacon beacon = kvp.Value;
                beacon.Online = false;

                masterService.DataBase.AddBeacon(_userUUID, beacon.UUID);
            }

            masterService.ServiceStart += new EventHandler(MasterService_ServiceStart);
            masterService.ServiceTerminate += new EventHandler(MasterService_ServiceTerminate);
            masterService.DeviceOnlined += new BaseEventHandler(MasterService_DeviceOnlined);
            masterService.DeviceOfflined += new BaseEventHandler(MasterService_DeviceOfflined);
            masterService.BridgeOnlined += new BridgeOnlineEventHandler(MasterService_BridgeOnlined);
            masterService.BridgeOfflined += new BaseEventHandler(MasterService_BridgeOfflined);
            masterService.BeaconMessage += new BeaconEventHandler(MasterService_BeaconMessage);

            // Resets the flag here because a previous stop left it true; without the reset, this
            // run would terminate as soon as it started.
            exitMasterThread = false;
            try
            {
                // On a SocketException the message is logged and the thread ends without entering
                // the polling loop.
                masterService.Start(0);
            }
            catch (SocketException ex)
            {
                AppendLog(ex.Message);
                return;
            }
            Console.WriteLine("Master Service Running.");
            // The inner loop checks once a second while the service runs and calls Terminate when
            // the stop flag appears. The outer loop keeps checking the flag after Running() turns
            // false, so the thread ends only when exitMasterThread is true.
            while (!exitMasterThread)
            {
                while (masterService.Running())
                {
                    if (exitMasterThread) masterService.Terminate();
                    Thread.Sleep(1000);
                }
            }

            Console.WriteLine("Master Service Terminate.");
        }

        /// <summary>
        /// Copies a reading into the beacon's model, then on the UI thread updates its grid row and
        /// appends the reading to a CSV file. The UUID must already be a key in _beacons; that
        /// lookup happens before the try block.
        /// </summary>
        private void MasterService_BeaconMessage(Object sender, BeaconEventArgs e)
        {
            String uuid = e.UUID;
            BridgeServerTest.models.Beacon beacon = _beacons[uuid];
            beacon.UUID = uuid;
            beacon.Xaxis0 = e.X_axis0;
            beacon.Yaxis0 = e.Y_axis0;
            beacon.Zaxis0 = e.Z_axis0;
            beacon.Xaxis1 = e.X_axis1;
            beacon.Yaxis1 = e.Y_axis1;
            beacon.Zaxis1 = e.Z_axis1;
            beacon.Xaxis2 = e.X_axis2;
            beacon.Yaxis2 = e.Y_axis2;
            beacon.Zaxis2 = e.Z_axis2;
            beacon.Step = e.Step;
            beacon.Battary = e.Battery;
            beacon.Rssi = e.Rssi;
            beacon.BridgeUUID = e.BridgeUUID;
            beacon.Data = e.Data;

            try
            {
                Invoke((MethodInvoker)(() =>
                {
                    dgBeacon_Update(beacon);

                    // Folder layout: the save path, then Data, the beacon UUID, and a folder named
                    // by the year followed by the two-digit month and two-digit day.
                    String savePath = String.Format("{0}\\Data\\{1}\\{2}{3:D2}{4:D2}", _savePath, beacon.UUID, DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day);
                    // One file per six-hour block, because Hour / 6 * 6 is integer division: hour
                    // 14 gives 12 and a name ending _12.csv, and hour 5 gives _00.
                    String filename = String.Format("{0}\\{1}_{2:D2}.csv", savePath, beacon.UUID, DateTime.Now.Hour / 6 * 6);

                    Directory.CreateDirectory(savePath);
                    // The file is opened in append mode for each message and closed at the end of
                    // the delegate.
                    StreamWriter sw = File.AppendText(filename);

                    // A block is written only when none of the nine axis strings is exactly "0";
                    // otherwise the file is opened and closed with nothing added.
                    if (!beacon.Xaxis0.Equals("0") && !beacon.Yaxis0.Equals("0") && !beacon.Zaxis0.Equals("0")
                        && !beacon.Xaxis1.Equals("0") && !beacon.Yaxis1.Equals("0") && !beacon.Zaxis1.Equals("0") && !beacon.Xaxis2.Equals("0") && !beacon.Yaxis2.Equals("0") && !beacon.Zaxis2.Equals("0"))
                    {
                        // Each message writes three lines of x,y,z,step, one per axis set; the
                        // third line also carries the time as hours, minutes and seconds and the
                        // reporting bridge UUID.
                        String log = String.Format("{0},{1},{2},{3}\n{4},{5},{6},{7}\n{8},{9},{10},{11},{12:D2}:{13:D2}:{14:D2},{15}",
                            beacon.Xaxis0, beacon.Yaxis0, beacon.Zaxis0, beacon.Step, beacon.Xaxis1, beacon.Yaxis1, beacon.Zaxis1, beacon.Step, beacon.Xaxis2, beacon.Yaxis2, beacon.Zaxis2, beacon.Step, DateTime.Now.Hour, DateTime.Now.Minute, DateTime.Now.Second, beacon.BridgeUUID);
                        sw.WriteLine(log);
                    }
                    sw.Close();
                }));
            }
            catch (Exception ex)
            {
                // Exceptions thrown inside the delegate, such as file I/O errors, come back
                // through Invoke and are only traced here.
                Trace.WriteLine(ex.Message);
            }
        }

        /// <summary>
        /// Detaches the data handlers and restores the editing controls. Removing with a newly
        /// built delegate works because delegate equality compares target and method. ServiceStart
        /// and ServiceTerminate stay attached, but the next start builds a new service object.
        /// </summary>
        private void MasterService_ServiceTerminate(Object sender, EventArgs e)
        {
            masterService.DeviceOnlined -= new BaseEventHandler(MasterService_DeviceOnlined);
            masterService.DeviceOfflined -= new BaseEventHandler(MasterService_DeviceOfflined);
            masterService.BridgeOnlined -= new BridgeOnlineEventHandler(MasterService_BridgeOnlined);
            masterService.BridgeOfflined -= new BaseEventHandler(MasterService_BridgeOfflined);
            masterService.BeaconMessage -= new BeaconEventHandler(MasterService_BeaconMessage);
            Invoke((MethodInvoker)(() =>
            {
                btnBridgeAdd.Visible = true;
                // Delete buttons come back only when there is something to delete.
                if (_bridges.Count > 0) btnBridgeDel.Visible = true;
                btnDeviceAdd.Visible = true;
                if (_beacons.Count > 0) btnDeviceDel.Visible = true;
                serviceRunning = false;
                btnStop.Visible = false;
                btnStart.Visible = true;
            }));
        }

        /// <summary>
        /// Hides every add, delete and save button while the service runs, so the keys and
        /// Row_Index values in _bridges and _beacons stay the ones the service was registered with.
        /// </summary>
        private void MasterService_ServiceStart(Object sender, EventArgs e)
        {
            Invoke((MethodInvoker)(() =>
            {
                btnBridgeAdd.Visible = false;
                btnBridgeDel.Visible = false;
                btnBridgeSave.Visible = false;
                btnDeviceAdd.Visible = false;
                btnDeviceDel.Visible = false;
                btnDeviceSave.Visible = false;
                serviceRunning = true;
                btnStart.Visible = false;
                btnStop.Visible = true;
            }));
        }

        /// <summary>
        /// Marks the bridge offline, rebuilds the bridge grid on the UI thread, then logs; the UUID
        /// must be a key in _bridges.
        /// </summary>
        private void MasterService_BridgeOfflined(Object sender, BaseEventArgs e)
        {
            Bridge bridge = _bridges[e.UUID];
            bridge.Online = false;
            Invoke((MethodInvoker)(() =>
            {
                dgBridge_Load();
            }));
            AppendLog(String.Format("Bridge\t{0}\tOffline", e.UUID));
        }

        /// <summary>
        /// Adopts the Config reported by the service; dgBridge_Load shows its scan limit, and
        /// btnBridgeConfig_Click opens it for editing.
        /// </summary>
        private void MasterService_BridgeOnlined(Object sender, BridgeOnlineEventArgs e)
        {
            Bridge bridge = _bridges[e.UUID];
            bridge.Online = true;
            bridge.Config = e.Config;
            Invoke((MethodInvoker)(() =>
            {
                dgBridge_Load();
            }));
            AppendLog(String.Format("Bridge\t{0}\tOnline", e.UUID));
        }

        /// <summary>
        /// Logs only on a change from online to offline, so repeated offline events stay silent;
        /// Rssi is cleared so the grid shows a blank signal.
        /// </summary>
        private void MasterService_DeviceOfflined(Object sender, BaseEventArgs e)
        {
            Beacon beacon = _beacons[e.UUID];
            if (beacon.Online) AppendLog(String.Format("Device\t{0}\tOffline", e.UUID));
            beacon.Online = false;
            beacon.Rssi = "";
            Invoke((MethodInvoker)(() =>
            {
                dgBeacon_Load();
            }));
        }

        private void MasterService_DeviceOnlined(Object sender, BaseEventArgs e)
        {
            Beacon beacon = _beacons[e.UUID];
            beacon.Online = true;
            Invoke((MethodInvoker)(() =>
            {
                dgBeacon_Load();
            }));
            AppendLog(String.Format("Device\t{0}\tOnline", e.UUID));
        }

        /// <summary>
        /// Only raises the flag; MasterThread sees it within about a second and calls Terminate.
        /// </summary>
        private void StopMaster()
        {
            exitMasterThread = true;
        }

        /// <summary>
        /// Clears every Online flag before a start, so the grids show nothing online until the
        /// service reports it.
        /// </summary>
        private void dataClear()
        {
            foreach (KeyValuePair<String, BridgeServerTest.models.Bridge> kvp in _bridges)
            {
                kvp.Value.Online = false;
            }
            foreach (KeyValuePair<String, BridgeServerTest.models.Beacon> kvp in _beacons)
            {
                kvp.Value.Online = false;
            }
        }
        #endregion

        #region GUI's Event Handling

        /// <summary>
        /// Refreshes the grids and clears the log, then runs MasterThread on a new thread; Start
        /// stays visible until the ServiceStart handler hides it.
        /// </summary>
        private void btnStart_Click(object sender, EventArgs e)
        {
            dataClear();
            dgBridge_Load();
            dgBeacon_Load();
            lstLog.Items.Clear();
            masterServiceThread = new Thread(new ThreadStart(MasterThread));
            masterServiceThread.Start();
        }

        /// <summary>
        /// Sets the stop flag and also asks the service to stop directly; the ServiceTerminate
        /// handler restores the buttons later.
        /// </summary>
        private void btnStop_Click(object sender, EventArgs e)
        {
            StopMaster();
            masterService.StopMaster();

            AppendLog("Server Stop");
        }

        /// <summary>
        /// Writes the in-memory user UUID, bridges and beacons to setting.ini; values under
        /// [Setting] are not written here.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            SaveData();
            MessageBox.Show("Save successful.", "Information");
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            if (serviceRunning)
            {
                MessageBox.Show("Master Serive is running, You have to stop Application first!", "Warning", MessageBoxButtons.OK);
            }
            else Close();

        }

        private void btnLogClear_Click(object sender, EventArgs e)
        {
            lstLog.Items.Clear();
        }


        #endregion

        /// <summary>
        /// After the dialog returns OK, re-reads the [Setting] values from setting.ini rather than
        /// from the dialog; an empty numeric entry makes int.Parse throw. Port and thresholds apply
        /// at the next start.
        /// </summary>
        private void btnSetting_Click(object sender, EventArgs e)
        {
            SettingForm dlg = new SettingForm();
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                IniFile MyIni = GetIniFile();

                _bridgeLocationProcessPeriod = int.Parse(MyIni.IniReadValue("Setting", "LocationProcessPeriod"));
                _selfReportPeriod = int.Parse(MyIni.IniReadValue("Setting", "SelfReportPeriod"));
                _bridgeLostThreshold = int.Parse(MyIni.IniReadValue("Setting", "BridgeLostThreshold"));
                _deviceLostThreshold = int.Parse(MyIni.IniReadValue("Setting", "DeviceLostThreshold"));
                _serverPort = int.Parse(MyIni.IniReadValue("Setting", "ServerPort"));
                _savePath = MyIni.IniReadValue("Setting", "SavePath");
            }
        }

        /// <summary>
        /// Opens the config dialog for the selected bridge only when it is online and has a Config.
        /// On OK the new config is stored, sent through the service when one exists, and logged.
        /// </summary>
        private void btnBridgeConfig_Click(object sender, EventArgs e)
        {
            DataGridViewRow selectRow = dgBridge.CurrentRow;
            if (selectRow == null || selectRow.IsNewRow) return;
            String uuid = selectRow.Cells[0].Value.ToString();
            BridgeServerTest.models.Bridge bridge = _bridges[uuid];
            if (bridge == null) return;
            if (!bridge.Online)
            {
                MessageBox.Show(String.Format("Bridge [{0}]not online.", uuid), "Information");
            }
            else if (bridge.Config == null)
            {
                MessageBox.Show(String.Format("Bridge [{0}] not support this function.", uuid), "Information");
            }
            else
            {
                BridgeConfigForm configForm = new BridgeConfigForm(bridge.UUID, bridge.Config);
                if (configForm.ShowDialog() == DialogResult.OK)
                {
                    bridge.Config = configForm.Config;
                    if (masterService != null)
                    {
                        masterService.CmdBridgeConfig(bridge.UUID, bridge.Config);
                        dgBridge_Load();
                    }
                    AppendLog(String.Format("{0} ScanLimit Change to {1}", bridge.UUID, bridge.Config.ScanSignalLimit));
                }
            }
        }

        /// <summary>
        /// Opens a non-modal Search window owned by this form and passes it the save path and the
        /// live _beacons dictionary.
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            Search dlg = new Search(_savePath, _beacons);
            dlg.StartPosition = FormStartPosition.CenterScreen;
            dlg.Show(this);
        }

        /// <summary>
        /// Opens the save path's Data folder with the shell; MasterService_BeaconMessage creates
        /// that folder when a reading is first logged.
        /// </summary>
        private void btnFolder_Click(object sender, EventArgs e)
        {
            String path = String.Format("{0}\\Data", _savePath);
            Process.Start(path);
        }

        /// <summary>
        /// Cancels closing while the service runs, the same check btnExit_Click makes.
        /// </summary>
        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (this.serviceRunning)
            {
                MessageBox.Show("Master Serive is running, You have to stop Application first!", "Warning", MessageBoxButtons.OK);
                e.Cancel = true;
            }
        }
    }
}
