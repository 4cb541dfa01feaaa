/*
 * Accepts bridge connections through a listener, parses each comma-separated line they send, and
 * tracks which bridges and beacons are online, raising events when that changes. HELLO lines
 * register a bridge that DataBase has a config for and send that config back. BEACON lines are
 * forwarded as beacon events only when they arrive on a registered connection and DataBase ties
 * the beacon to that bridge. A one-second timer drops entries not heard within their thresholds
 * and raises offline events. The dictionaries are guarded by _lock, and events are raised after
 * the lock is released.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using MasterCore.communication;
using MasterCore.events;
using MasterCore.models;

namespace MasterCore
{
    public class MasterCoreService
    {
        #region EVENTS

        public event EventHandler ServiceStart;
        public event EventHandler ServiceTerminate;
        public event BridgeOnlineEventHandler BridgeOnlined;
        public event BaseEventHandler BridgeOfflined;
        public event BaseEventHandler DeviceOnlined;
        public event BaseEventHandler DeviceOfflined;
        public event BeaconEventHandler BeaconMessage;

        #endregion

        #region GLOBAL VARIABLE

        /// <summary>
        /// Thresholds are in seconds and are compared with elapsed TotalSeconds in Lost.
        /// </summary>
        private int _bridgeLostThreshold;
        private int _deviceLostThreshold;
        private BridgeListener _listener;
        private Timer _lostTimer;
        /// <summary>
        /// Volatile so that Running sees the latest value from any thread. It is set to false under
        /// _lock, so handlers and LostCheck see the stop.
        /// </summary>
        private volatile bool _running = false;
        /// <summary>
        /// Guards the three dictionaries, the DataBase calls made here, and the transitions of
        /// _running.
        /// </summary>
        private Object _lock = new Object();

        // Online bridges and beacons, with the time they were last heard.
        private Dictionary<String, DateTime> _bridgeSeen = new Dictionary<String, DateTime>();
        private Dictionary<String, DateTime> _beaconSeen = new Dictionary<String, DateTime>();
        /// <summary>
        /// Maps a bridge UUID to the connection that most recently sent HELLO for it.
        /// CmdBridgeConfig uses it to reach that bridge.
        /// </summary>
        private Dictionary<String, BridgeConnection> _connections = new Dictionary<String, BridgeConnection>();

        public DataBase DataBase { get; private set; }

        #endregion

        #region INITIALIZATION

        /// <summary>
        /// Constructing the service does not listen yet. The listener passes every received line,
        /// with its connection, to Listener_LineReceived.
        /// </summary>
        public MasterCoreService(int port, int bridgeLostThreshold, int deviceLostThreshold)
        {
            DataBase = new DataBase();
            _bridgeLostThreshold = bridgeLostThreshold;
            _deviceLostThreshold = deviceLostThreshold;
            _listener = new BridgeListener(port, new Action<BridgeConnection, String>(Listener_LineReceived));
        }

        #endregion

        #region SERVICE

        /// <summary>
        /// Blocks the calling thread for delaySeconds first. Lines that arrive before _running is
        /// set are ignored by Hello and Beacon. The timer first fires after 1 s and then every
        /// second.
        /// </summary>
        public void Start(int delaySeconds)
        {
            Thread.Sleep(delaySeconds * 1000);
            _listener.Start();
            _running = true;
            _lostTimer = new Timer(new TimerCallback(LostCheck), null, 1000, 1000);
            ServiceStart?.Invoke(this, EventArgs.Empty);
        }

        public bool Running()
        {
            return _running;
        }

        /// <summary>
        /// The flag is checked and cleared under the lock, so only the first call tears down. The
        /// timer and listener are stopped outside the lock.
        /// </summary>
        public void StopMaster()
        {
            lock (_lock)
            {
                if (!_running) return;
                _running = false;
            }
            _lostTimer.Dispose();
            _listener.Stop();
            ServiceTerminate?.Invoke(this, EventArgs.Empty);
        }

        public void Terminate()
        {
            StopMaster();
        }

        /// <summary>
        /// The config is stored even when the bridge is offline. It is sent immediately only if a
        /// connection for the UUID is recorded.
        /// </summary>
        public void CmdBridgeConfig(String uuid, BridgeConfigModel config)
        {
            BridgeConnection connection;
            lock (_lock)
            {
                DataBase.SetBridgeConfig(uuid, config);
                _connections.TryGetValue(uuid, out connection);
            }
            if (connection != null) connection.Send(ConfigLine(config));
        }

        #endregion

        #region BRIDGE MESSAGES

        /// <summary>
        /// For example, ScanPeriod 10 and ReportPeriod 5 give a line starting CONFIG,10,5,...
        /// </summary>
        private static String ConfigLine(BridgeConfigModel config)
        {
            return String.Format("CONFIG,{0},{1},{2},{3},{4},{5},{6},{7}", config.ScanPeriod, config.ReportPeriod, config.LocationCalPeriod,
                config.ScanSignalLimit, config.MessageSignalLimit, config.SelfReportPeriod, config.EnableBandFilter, config.EnableTagFilter);
        }

        /// <summary>
        /// Exact field counts are required. HELLO,uuid has 2 fields. BEACON has 14: the tag, the
        /// uuid, nine axis values, step, battery and rssi. Any other line is ignored.
        /// </summary>
        private void Listener_LineReceived(BridgeConnection connection, String line)
        {
            String[] fields = line.Trim().Split(',');
            if (fields[0].Equals("HELLO") && fields.Length == 2) Hello(connection, fields[1]);
            else if (fields[0].Equals("BEACON") && fields.Length == 14) Beacon(connection, fields, line);
        }

        private void Hello(BridgeConnection connection, String uuid)
        {
            BridgeConfigModel config;
            bool onlined, connected;
            lock (_lock)
            {
                config = DataBase.GetBridgeConfig(uuid);
                if (!_running || config == null) return;
                // A repeated HELLO on the same connection gives false, so the config is not
                // resent.
                connected = !uuid.Equals(connection.BridgeUUID);
                connection.BridgeUUID = uuid;
                _connections[uuid] = connection;
                onlined = !_bridgeSeen.ContainsKey(uuid);
                _bridgeSeen[uuid] = DateTime.Now;
            }
            // A bridge that reconnects before its lost threshold needs its config on the new connection too.
            if (onlined || connected) connection.Send(ConfigLine(config));
            // BridgeOnlined fires only when the UUID was absent from _bridgeSeen, which is at
            // first contact or after LostCheck removed it.
            if (!onlined) return;
            BridgeOnlined?.Invoke(this, new BridgeOnlineEventArgs { UUID = uuid, Config = config });
        }

        private void Beacon(BridgeConnection connection, String[] fields, String line)
        {
            String uuid = fields[1];
            bool onlined;
            lock (_lock)
            {
                // The connection must have completed HELLO, and DataBase must link this beacon to
                // that bridge.
                if (!_running || connection.BridgeUUID == null || !DataBase.IsBeaconOf(connection.BridgeUUID, uuid)) return;
                onlined = !_beaconSeen.ContainsKey(uuid);
                _beaconSeen[uuid] = DateTime.Now;
            }
            // DeviceOnlined is raised before the first BeaconMessage for a beacon.
            if (onlined) DeviceOnlined?.Invoke(this, new BaseEventArgs { UUID = uuid });
            // Values stay as raw strings. Data keeps the original, untrimmed line.
            BeaconMessage?.Invoke(this, new BeaconEventArgs
            {
                UUID = uuid,
                X_axis0 = fields[2], Y_axis0 = fields[3], Z_axis0 = fields[4],
                X_axis1 = fields[5], Y_axis1 = fields[6], Z_axis1 = fields[7],
                X_axis2 = fields[8], Y_axis2 = fields[9], Z_axis2 = fields[10],
                Step = fields[11], Battery = fields[12], Rssi = fields[13],
                BridgeUUID = connection.BridgeUUID,
                Data = line
            });
        }

        #endregion

        #region LOST CHECK

        /// <summary>
        /// Runs on a timer thread. Lost UUIDs are collected under the lock, and the events are
        /// raised afterwards so that handlers do not run while holding it.
        /// </summary>
        private void LostCheck(Object state)
        {
            List<String> bridges, beacons;
            lock (_lock)
            {
                if (!_running) return;
                bridges = Lost(_bridgeSeen, _bridgeLostThreshold);
                beacons = Lost(_beaconSeen, _deviceLostThreshold);
            }
            foreach (String uuid in bridges) BridgeOfflined?.Invoke(this, new BaseEventArgs { UUID = uuid });
            foreach (String uuid in beacons) DeviceOfflined?.Invoke(this, new BaseEventArgs { UUID = uuid });
        }

        // Takes out of seen, and returns, what was last heard more than threshold seconds ago.
        private static List<String> Lost(Dictionary<String, DateTime> seen, int threshold)
        {
            // Keys are collected before removal, because removing from a Dictionary while
            // enumerating it throws. With threshold 30, an entry last heard 31 s ago is lost, and
            // one heard exactly 30 s ago is not.
            List<String> lost = new List<String>();
            foreach (KeyValuePair<String, DateTime> kvp in seen)
            {
                if ((DateTime.Now - kvp.Value).TotalSeconds > threshold) lost.Add(kvp.Key);
            }
            foreach (String uuid in lost) seen.Remove(uuid);
            return lost;
        }

        #endregion
    }
}
