/*
 * Exercises MasterCoreService without the window. The constructor seeds the service's DataBase,
 * records every event as a "Name value" string and starts the service on a free port; Dispose
 * stops it, so each test gets a fresh running service. FakeBridge plays the bridge on the wire,
 * and the tests poll the recorded list with Ui.WaitFor. Record and Events take the same lock, so
 * appends made by the event handlers never overlap the copies taken by the polling test.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MasterCore;
using MasterCore.events;
using MasterCore.models;
using Xunit;

namespace BridgeServerTest.Tests
{
    // MasterCoreService as MainForm.MasterThread joins it, with a TcpClient as the bridge.
    public class MasterCoreServiceTests : IDisposable
    {
        /// <summary>
        /// These are the fields after the UUID: x,y,z of three points as 1 to 9, then step 10,
        /// battery 90 and RSSI -60. A BeaconMessage therefore records X_axis0 1 and Rssi -60.
        /// </summary>
        private const String REPORT = ",1,2,3,4,5,6,7,8,9,10,90,-60";

        private int _port = Ui.FreePort();
        private MasterCoreService _service;
        private List<String> _events = new List<String>();

        public MasterCoreServiceTests()
        {
            _service = new MasterCoreService(_port, 1, 1);
            _service.DataBase.AddUser("U1");
            _service.DataBase.AddUser("U2");
            // Each odd entry is one case of the registry test: BR-9 belongs to U9, a user never
            // added; BC-D is deleted right after being added; BC-2 belongs to U2, not to U1, the
            // user of BR-1.
            _service.DataBase.AddBridge("U1", "BR-1", Config(-80));
            _service.DataBase.AddBridge("U9", "BR-9", Config(-80));
            _service.DataBase.AddBeacon("U1", "BC-1");
            _service.DataBase.AddBeacon("U1", "BC-D");
            _service.DataBase.DeleteBeacon("BC-D");
            _service.DataBase.AddBeacon("U2", "BC-2");

            _service.ServiceTerminate += (sender, e) => Record("Terminate", null);
            _service.BridgeOnlined += (sender, e) => Record("BridgeOnlined", e.UUID + " " + e.Config.ScanSignalLimit);
            _service.BridgeOfflined += (sender, e) => Record("BridgeOfflined", e.UUID);
            _service.DeviceOnlined += (sender, e) => Record("DeviceOnlined", e.UUID);
            _service.DeviceOfflined += (sender, e) => Record("DeviceOfflined", e.UUID);
            _service.BeaconMessage += (sender, e) => Record("BeaconMessage", e.UUID + " " + e.X_axis0 + " " + e.Rssi + " " + e.BridgeUUID + " " + e.Data);
            _service.Start(0);
        }

        public void Dispose()
        {
            _service.StopMaster();
        }

        /// <summary>
        /// BR-9 gets no CONFIG, so the first line read answers BR-1, and the BC-1 report sent
        /// before BR-1's HELLO raises no event. Afterwards only BC-1's two reports count, with one
        /// DeviceOnlined ahead of them, and Data holds the whole received line.
        /// </summary>
        [Fact]
        public void Registry_CountsOnlyRegisteredBridgesAndTheirUsersBeacons()
        {
            using (FakeBridge bridge = new FakeBridge(_port))
            {
                bridge.Send("HELLO,BR-9");
                bridge.Send("BEACON,BC-1" + REPORT);
                bridge.Send("HELLO,BR-1");
                Assert.Equal("CONFIG,4,4,5,-80,-90,10,True,True", bridge.Read());
                bridge.Send("BEACON,BC-2" + REPORT);
                bridge.Send("BEACON,BC-D" + REPORT);
                bridge.Send("BEACON,BC-1" + REPORT);
                bridge.Send("BEACON,BC-1" + REPORT);
                Ui.WaitFor(() => Events().Count(e => e.StartsWith("BeaconMessage")) == 2);

                Assert.Equal(new[] { "BridgeOnlined BR-1 -80", "DeviceOnlined BC-1", "BeaconMessage BC-1 1 -60 BR-1 BEACON,BC-1" + REPORT }, Events().Take(3));
            }
        }

        /// <summary>
        /// Silence after one HELLO and one report takes both offline. Another 2.5 seconds of silent
        /// pumping must not raise either event again. A config set while the bridge is offline is
        /// what the next HELLO receives and what BridgeOnlined carries.
        /// </summary>
        [Fact]
        public void Thresholds_TakeSilentOnesOfflineOnceAndHelloBringsTheBridgeBack()
        {
            using (FakeBridge bridge = new FakeBridge(_port))
            {
                bridge.Send("HELLO,BR-1");
                bridge.Read();
                bridge.Send("BEACON,BC-1" + REPORT);
                Ui.WaitFor(() => Events().Contains("BridgeOfflined BR-1") && Events().Contains("DeviceOfflined BC-1"));
                Ui.Pump(2500);
                Assert.Single(Events(), "BridgeOfflined BR-1");
                Assert.Single(Events(), "DeviceOfflined BC-1");

                _service.CmdBridgeConfig("BR-1", Config(-70));
                bridge.Send("HELLO,BR-1");
                Assert.Equal("CONFIG,4,4,5,-70,-90,10,True,True", bridge.Read());
                Ui.WaitFor(() => Events().Contains("BridgeOnlined BR-1 -70"));
            }
        }

        [Fact]
        public void Stop_StopsRunningAndTerminatesOnce()
        {
            _service.StopMaster();
            _service.Terminate();

            Assert.False(_service.Running());
            Assert.Single(Events(), "Terminate");
        }

        /// <summary>
        /// These match the form's default line, CONFIG,4,4,5,-80,-90,10,True,True, field for field.
        /// </summary>
        private static BridgeConfigModel Config(int scanSignalLimit)
        {
            BridgeConfigModel config = new BridgeConfigModel();
            config.ScanPeriod = 4;
            config.ReportPeriod = 4;
            config.LocationCalPeriod = 5;
            config.ScanSignalLimit = scanSignalLimit;
            config.MessageSignalLimit = -90;
            config.SelfReportPeriod = 10;
            config.EnableBandFilter = true;
            config.EnableTagFilter = true;
            return config;
        }

        private void Record(String name, String value)
        {
            lock (_events) _events.Add(value == null ? name : name + " " + value);
        }

        private List<String> Events()
        {
            lock (_events) return _events.ToList();
        }
    }
}
