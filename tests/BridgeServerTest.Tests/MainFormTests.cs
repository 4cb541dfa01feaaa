/*
 * Checks the server window end to end. Each test opens MainForm through Ui, acts by clicking its
 * private controls and answering its dialogs, and plays bridges with FakeBridge TCP clients. It
 * then reads the outcome from the grids, the log list box, setting.ini and the CSV files under
 * SavePath. Every Ui sits in a using block, so the service is stopped and the ini and saved data
 * are removed even when an assert fails. Any click that opens a modal dialog must go through
 * Ui.Answer, or the test blocks inside the dialog's loop.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using log4net;
using log4net.Appender;
using log4net.Repository.Hierarchy;
using MasterCore.utils;
using Xunit;

namespace BridgeServerTest.Tests
{
    // One test a job of ../shared/JOBS.md, through MainForm as the program opens it.
    public class MainFormTests
    {
        /// <summary>
        /// Opening the window alone must keep the ServerPort that Ui wrote and fill in the other
        /// defaults: LocationProcessPeriod 5, BridgeLostThreshold 20, no bridges and a non-empty
        /// user UUID. The memory appender is attached only after startup, so the last check sees
        /// just the one line traced here reaching log4net.
        /// </summary>
        [Fact]
        public void Start_TitlesTheWindowWritesDefaultsAndTracesToLog4Net()
        {
            using (Ui ui = new Ui())
            {
                Assert.Matches(new Regex(@"^Ralvovex Bridge Server - \[ \d+\.\d+\.\d+\.\d+ \]$"), ui.Form.Text);
                IniFile ini = new IniFile(Ui.IniPath);
                Assert.Equal("5", ini.IniReadValue("Setting", "LocationProcessPeriod"));
                Assert.Equal("20", ini.IniReadValue("Setting", "BridgeLostThreshold"));
                Assert.Equal(ui.Port.ToString(), ini.IniReadValue("Setting", "ServerPort"));
                Assert.Equal("0", ini.IniReadValue("Bridge", "Count"));
                Assert.NotEqual("", ini.IniReadValue("User", "UUID"));

                MemoryAppender memory = new MemoryAppender();
                ((Hierarchy)LogManager.GetRepository(typeof(Log4NetTraceListener).Assembly)).Root.AddAppender(memory);
                Trace.WriteLine("traced");
                Assert.Contains(memory.GetEvents(), e => e.RenderedMessage == "traced");
            }
        }

        /// <summary>
        /// Runs the same steps on the bridge list and on the device list, with the control names
        /// passed as data. Saving X-1 fills row 0, and a second X-1 is refused with a message box
        /// and adds no row. Two delete clicks go through plain Click and so pass only if no
        /// question box opens: one right after the refused save, and one with the current cell on
        /// the row after X-1. Only Yes deletes; after it the first cell of row 0 is null and the
        /// delete button is hidden.
        /// </summary>
        [Theory]
        [InlineData("btnBridgeAdd", "txtBridgeUuid", "btnBridgeSave", "btnBridgeDel", "dgBridge", "Delete bridge [X-1] ?")]
        [InlineData("btnDeviceAdd", "txtDeviceUuid", "btnDeviceSave", "btnDeviceDel", "dgBeacon", "Delete device [X-1] ?")]
        public void Lists_AddThenDeleteOnYesOnly(String add, String uuid, String save, String delete, String grid, String question)
        {
            using (Ui ui = new Ui())
            {
                ui.Click(add);
                ui.Get<TextBox>(uuid).Text = "X-1";
                ui.Click(save);
                Assert.Equal("X-1", ui.Cell(grid, 0, 0));
                ui.Click(add);
                ui.Get<TextBox>(uuid).Text = "X-1";
                Assert.Contains("[X-1] already exists", Ui.Answer(d => d.DialogResult = DialogResult.OK, () => ui.Click(save)));
                Assert.Null(ui.Cell(grid, 1, 0));
                ui.Click(delete);

                DataGridView view = ui.Get<DataGridView>(grid);
                view.CurrentCell = view.Rows[1].Cells[0];
                ui.Click(delete);
                view.CurrentCell = view.Rows[0].Cells[0];
                Assert.Equal(question, Ui.Answer(d => d.DialogResult = DialogResult.No, () => ui.Click(delete)));
                Assert.Equal("X-1", ui.Cell(grid, 0, 0));

                Ui.Answer(d => d.DialogResult = DialogResult.Yes, () => ui.Click(delete));
                Assert.Null(ui.Cell(grid, 0, 0));
                Assert.False(ui.Get<Button>(delete).Visible);
            }
        }

        /// <summary>
        /// Saving writes numbered keys counted from 0, so BC-2, the second beacon, is UUID_1. Each
        /// bridge also gets its config fields with the same suffix, and a new bridge's scan limit
        /// is -80.
        /// </summary>
        [Fact]
        public void Save_KeepsUserBridgesAndBeaconsForTheNextStart()
        {
            using (Ui ui = new Ui())
            {
                ui.AddBridge("BR-1");
                ui.AddBeacon("BC-1");
                ui.AddBeacon("BC-2");
                Assert.Equal("Save successful.", Ui.Answer(d => d.DialogResult = DialogResult.OK, () => ui.Click("btnSave")));

                IniFile ini = new IniFile(Ui.IniPath);
                Assert.Equal("BR-1", ini.IniReadValue("Bridge", "UUID_0"));
                Assert.Equal("-80", ini.IniReadValue("Bridge", "Config_ScanSignalLimit_0"));
                Assert.Equal("BC-2", ini.IniReadValue("Beacon", "UUID_1"));

                // Only the form is replaced. Open builds a new MainForm on the same setting.ini,
                // which the Ui constructor wrote once, so the rows can only come from what btnSave
                // stored.
                ui.Form.Dispose();
                ui.Open();
                Assert.Equal("BR-1", ui.Cell("dgBridge", 0, 0));
                Assert.Equal("BC-1", ui.Cell("dgBeacon", 0, 0));
                Assert.Equal("BC-2", ui.Cell("dgBeacon", 1, 0));
            }
        }

        /// <summary>
        /// Cancel must drop the port typed into the dialog, so ServerPort still holds the port Ui
        /// wrote; OK must write both changed values. The new port counts from the next Start of the
        /// same form: the TcpClient constructor throws if nothing listens there, which fails the
        /// test.
        /// </summary>
        [Fact]
        public void Setting_OkWritesTheIniAndTheNextStartListensOnTheNewPort()
        {
            using (Ui ui = new Ui())
            {
                int port = Ui.FreePort();
                Ui.Answer(d =>
                {
                    Ui.Control<NumericUpDown>(d, "numServerPort").Value = 1;
                    Ui.Control<Button>(d, "btnCancel").PerformClick();
                }, () => ui.Click("btnSetting"));
                Assert.Equal(ui.Port.ToString(), new IniFile(Ui.IniPath).IniReadValue("Setting", "ServerPort"));

                Ui.Answer(d =>
                {
                    Ui.Control<NumericUpDown>(d, "numServerPort").Value = port;
                    Ui.Control<NumericUpDown>(d, "numDeviceLostThreshold").Value = 3;
                    Ui.Control<Button>(d, "btnOK").PerformClick();
                }, () => ui.Click("btnSetting"));
                Assert.Equal(port.ToString(), new IniFile(Ui.IniPath).IniReadValue("Setting", "ServerPort"));
                Assert.Equal("3", new IniFile(Ui.IniPath).IniReadValue("Setting", "DeviceLostThreshold"));

                ui.Start();
                using (new TcpClient("127.0.0.1", port)) { }
            }
        }

        /// <summary>
        /// While another listener holds the port, btnStart must log one line and leave btnStart
        /// showing. A real start hides btnStart and btnBridgeAdd. Stop must log, bring both buttons
        /// back and close the bridge's connection. Read then returns null at end of stream; a
        /// connection left open would instead throw after FakeBridge's 5-second receive timeout.
        /// </summary>
        [Fact]
        public void StartStop_ListensThenFreesThePortAndStartsAgain()
        {
            using (Ui ui = new Ui())
            {
                TcpListener taken = new TcpListener(IPAddress.Loopback, ui.Port);
                taken.Start();
                ui.Click("btnStart");
                Ui.WaitFor(() => ui.Get<ListBox>("lstLog").Items.Count == 1);
                Assert.True(ui.Get<Button>("btnStart").Visible);
                taken.Stop();

                ui.Start();
                Assert.False(ui.Get<Button>("btnStart").Visible);
                Assert.False(ui.Get<Button>("btnBridgeAdd").Visible);
                using (FakeBridge bridge = new FakeBridge(ui.Port))
                {
                    ui.Click("btnStop");
                    Assert.True(ui.Logged("Server Stop"));
                    Assert.True(ui.Get<Button>("btnStart").Visible);
                    Assert.True(ui.Get<Button>("btnBridgeAdd").Visible);
                    Assert.Null(bridge.Read());
                }
                // Binding the port on every address throws if anything still holds it, so this
                // proves Stop released the listener.
                TcpListener free = new TcpListener(IPAddress.Any, ui.Port);
                free.Start();
                free.Stop();

                ui.Start();
                using (new TcpClient("127.0.0.1", ui.Port)) { }
            }
        }

        /// <summary>
        /// StartWith runs before the stranger connects, because the constructor argument is
        /// evaluated first. BR-1 gets the default config with the fields in this order: ScanPeriod,
        /// ReportPeriod, LocationCalPeriod, ScanSignalLimit, MessageSignalLimit, SelfReportPeriod,
        /// band filter, tag filter. A second connection for BR-1 gets it too. The log ends with
        /// exactly two lines, which means the unregistered BR-X and the repeated HELLO logged
        /// nothing.
        /// </summary>
        [Fact]
        public void Bridge_GoesOnlineOnHelloAndOfflineAfterTheThreshold()
        {
            using (Ui ui = new Ui("BridgeLostThreshold=1"))
            using (FakeBridge stranger = new FakeBridge(StartWith(ui)))
            using (FakeBridge bridge = new FakeBridge(ui.Port))
            {
                stranger.Send("HELLO,BR-X");
                bridge.Send("HELLO,BR-1");
                Assert.Equal("CONFIG,4,4,5,-80,-90,10,True,True", bridge.Read());
                Ui.WaitFor(() => ui.Logged("Bridge\tBR-1\tOnline"));
                Assert.Equal("O", ui.Cell("dgBridge", 0, 1));
                Assert.Equal("-80", ui.Cell("dgBridge", 0, 2));
                using (FakeBridge rebooted = new FakeBridge(ui.Port))
                {
                    rebooted.Send("HELLO,BR-1");
                    Assert.Equal("CONFIG,4,4,5,-80,-90,10,True,True", rebooted.Read());
                }

                Ui.WaitFor(() => ui.Logged("Bridge\tBR-1\tOffline"));
                Assert.Equal("", ui.Cell("dgBridge", 0, 1));
                Assert.Equal(2, ui.Get<ListBox>("lstLog").Items.Count);
            }
        }

        /// <summary>
        /// BC-9 is not registered, so its report adds nothing. BC-1's report fills row 0 with the
        /// UUID, the first point's x, y and z, then step, battery, RSSI and the online mark in
        /// column 7.
        /// </summary>
        [Fact]
        public void Beacon_ShowsTheReportSavesItAndGoesOfflineAfterTheThreshold()
        {
            using (Ui ui = new Ui("DeviceLostThreshold=1"))
            using (FakeBridge bridge = new FakeBridge(StartWith(ui)))
            {
                bridge.Send("HELLO,BR-1");
                bridge.Read();
                bridge.Send("BEACON,BC-9,1,1,1,1,1,1,1,1,1,1,1,-50");
                bridge.Send("BEACON,BC-1,12,-3,980,14,-2,975,11,-4,982,120,87,-62");
                Ui.WaitFor(() => ui.Cell("dgBeacon", 0, 1) != null);
                Assert.True(ui.Logged("Device\tBC-1\tOnline"));
                Assert.Equal(new[] { "BC-1", "12", "-3", "980", "120", "87", "-62", "O" },
                    ui.Get<DataGridView>("dgBeacon").Rows[0].Cells.Cast<DataGridViewCell>().Select(c => (String)c.Value));

                DateTime now = DateTime.Now;
                // There is one file per beacon, per day folder yyyyMMdd and per six-hour slot:
                // hour / 6 * 6 floors the hour, so 14:05 gives 14 / 6 = 2, times 6 = 12, and the
                // file is BC-1_12.csv.
                String file = String.Format("{0}\\Data\\{1}\\{2}{3:D2}{4:D2}\\{1}_{5:D2}.csv", ui.SavePath, "BC-1", now.Year, now.Month, now.Day, now.Hour / 6 * 6);
                String[] lines = File.ReadAllLines(file);
                // Each of the three points becomes its own x,y,z,step line; only the third line
                // also carries the time and the reporting bridge.
                Assert.Equal("12,-3,980,120", lines[0]);
                Assert.Equal("14,-2,975,120", lines[1]);
                Assert.Matches(new Regex(@"^11,-4,982,120,\d\d:\d\d:\d\d,BR-1$"), lines[2]);

                Ui.WaitFor(() => ui.Cell("dgBeacon", 0, 7) == "");
                Assert.True(ui.Logged("Device\tBC-1\tOffline"));
                Assert.False(ui.Logged("Device\tBC-9\tOnline"));
            }
        }

        /// <summary>
        /// A click with the current cell on the row after BR-1 must open nothing, and an offline
        /// BR-1 only gets a message. Once BR-1 is online, OK in the config dialog must send a full
        /// CONFIG line on the open connection, with only the scan limit and the tag filter changed,
        /// and must update column 2 and the log.
        /// </summary>
        [Fact]
        public void BridgeConfig_SendsTheNewConfigToAnOnlineBridgeOnly()
        {
            using (Ui ui = new Ui())
            using (FakeBridge bridge = new FakeBridge(StartWith(ui)))
            {
                ui.Get<DataGridView>("dgBridge").CurrentCell = ui.Get<DataGridView>("dgBridge").Rows[1].Cells[0];
                ui.Click("btnBridgeConfig");
                ui.Get<DataGridView>("dgBridge").CurrentCell = ui.Get<DataGridView>("dgBridge").Rows[0].Cells[0];
                Assert.Equal("Bridge [BR-1]not online.", Ui.Answer(d => d.DialogResult = DialogResult.OK, () => ui.Click("btnBridgeConfig")));

                bridge.Send("HELLO,BR-1");
                bridge.Read();
                Ui.WaitFor(() => ui.Cell("dgBridge", 0, 1) == "O");
                Ui.Answer(d =>
                {
                    Ui.Control<NumericUpDown>(d, "numScanSignalLimit").Value = -70;
                    Ui.Control<CheckBox>(d, "chkEnableTagFilter").Checked = false;
                    Ui.Control<Button>(d, "btnOK").PerformClick();
                }, () => ui.Click("btnBridgeConfig"));

                Assert.Equal("CONFIG,4,4,5,-70,-90,10,True,False", bridge.Read());
                Assert.Equal("-70", ui.Cell("dgBridge", 0, 2));
                Assert.True(ui.Logged("BR-1 ScanLimit Change to -70"));
            }
        }

        /// <summary>
        /// The files are written by hand in the layout the beacon test shows: slot 00 with three
        /// lines and slot 18 with one. The search lists them in slot order, so there are four rows
        /// and row 3 comes from slot 18. btnSearch returns with its window still open, so the test
        /// finds that window by its title. The rows follow each change of date or beacon, and BC-2
        /// has no folder.
        /// </summary>
        [Fact]
        public void Search_ListsTheSavedRecordsOfTheBeaconAndDay()
        {
            using (Ui ui = new Ui())
            {
                ui.AddBeacon("BC-1");
                ui.AddBeacon("BC-2");
                DateTime now = DateTime.Now;
                String folder = String.Format("{0}\\Data\\{1}\\{2}{3:D2}{4:D2}", ui.SavePath, "BC-1", now.Year, now.Month, now.Day);
                Directory.CreateDirectory(folder);
                File.WriteAllText(String.Format("{0}\\{1}_{2:D2}.csv", folder, "BC-1", 0), "1,2,3,4\n5,6,7,4\n8,9,10,4,00:00:01,BR-1\n");
                File.WriteAllText(String.Format("{0}\\{1}_{2:D2}.csv", folder, "BC-1", 18), "11,12,13,5\n");

                ui.Click("btnSearch");
                Form search = Application.OpenForms.Cast<Form>().Single(f => f.Text == "Search");
                ComboBox beacon = Ui.Control<ComboBox>(search, "cboBeacon");
                DataGridView data = Ui.Control<DataGridView>(search, "dgData");
                beacon.SelectedItem = "BC-1";
                Assert.Equal(4, data.Rows.Count);
                Assert.Equal("BR-1", data.Rows[2].Cells[5].Value);
                Assert.Equal("11", data.Rows[3].Cells[0].Value);

                Ui.Control<DateTimePicker>(search, "dtpDate").Value = now.AddDays(-1);
                Assert.Equal(0, data.Rows.Count);
                Ui.Control<DateTimePicker>(search, "dtpDate").Value = now;
                beacon.SelectedItem = "BC-2";
                Assert.Equal(0, data.Rows.Count);
                search.Close();
            }
        }

        /// <summary>
        /// The line is added straight to the list box, so only the effect of btnLogClear is
        /// checked.
        /// </summary>
        [Fact]
        public void ClearLog_EmptiesTheLog()
        {
            using (Ui ui = new Ui())
            {
                ui.Get<ListBox>("lstLog").Items.Add("line");
                ui.Click("btnLogClear");
                Assert.Empty(ui.Get<ListBox>("lstLog").Items);
            }
        }

        /// <summary>
        /// While the service runs, Close must show this message and leave the window up; after
        /// Stop, the same Close must dispose the form.
        /// </summary>
        [Fact]
        public void Close_IsRefusedWhileTheServiceRuns()
        {
            using (Ui ui = new Ui())
            {
                ui.Start();
                Assert.Equal("Master Serive is running, You have to stop Application first!",
                    Ui.Answer(d => d.DialogResult = DialogResult.OK, () => ui.Form.Close()));
                Assert.True(ui.Form.Visible);

                ui.Click("btnStop");
                ui.Form.Close();
                Assert.True(ui.Form.IsDisposed);
            }
        }

        // Registers bridge BR-1 and beacon BC-1, starts the master service and returns its port.
        private static int StartWith(Ui ui)
        {
            // Registration comes before Start because btnBridgeAdd is hidden while the service
            // runs.
            ui.AddBridge("BR-1");
            ui.AddBeacon("BC-1");
            ui.Start();
            return ui.Port;
        }
    }
}
