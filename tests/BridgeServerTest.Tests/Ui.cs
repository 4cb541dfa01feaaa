/*
 * Holds test helpers that run everything on the test thread. Ui writes setting.ini with a fresh
 * save folder and a free port, opens MainForm and reads its private controls by reflection. On
 * Dispose it stops a running service and removes the ini and the saved data. Waiting is done by
 * pumping the message loop, and Answer reaches a modal dialog through a WinForms timer that ticks
 * inside that dialog's own loop. Parallel runs are off because every Ui uses the same setting.ini
 * path.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using BridgeServerTest;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace BridgeServerTest.Tests
{
    // Drives a MainForm the way a user does: clicks, typed values and answered dialogs.
    // The form opens setting.ini where MainForm.GetIniFile puts it; Dispose removes it again.
    public class Ui : IDisposable
    {
        public static readonly String IniPath = String.Format("{0}\\setting.ini", Application.StartupPath);

        public MainForm Form;
        public String SavePath = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
        public int Port = FreePort();

        // settingLines: extra [Setting] lines, written before the window opens
        public Ui(params String[] settingLines)
        {
            // settingLines follow the last [Setting] line. For example,
            // Ui("DeviceLostThreshold=1") writes [Setting], SavePath=…, ServerPort=…,
            // DeviceLostThreshold=1, and the form reads all of it when it opens.
            File.WriteAllLines(IniPath, new[] { "[Setting]", "SavePath=" + SavePath, "ServerPort=" + Port }.Concat(settingLines));
            Open();
        }

        public void Open()
        {
            Form = new MainForm();
            Form.Show();
            WaitFor(() => Form.Text.StartsWith("Ralvovex"));
        }

        public void Dispose()
        {
            // A running service is stopped first, so this test's service does not keep running
            // into the next test.
            if (Get<Button>("btnStop").Visible) Click("btnStop");
            Form.Dispose();
            File.Delete(IniPath);
            // Under Mono the backslashes of the data paths make names beside SavePath, not below it
            foreach (String saved in Directory.GetFileSystemEntries(Path.GetDirectoryName(SavePath), Path.GetFileName(SavePath) + "*"))
            {
                if (Directory.Exists(saved)) Directory.Delete(saved, true);
                else File.Delete(saved);
            }
        }

        public T Get<T>(String name)
        {
            // Controls are read from the form's private instance fields by name. A wrong name
            // makes GetField return null and the call throw; a wrong T fails the cast.
            return (T)Form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Form);
        }

        public void Click(String button)
        {
            Get<Button>(button).PerformClick();
        }

        public String Cell(String grid, int row, int column)
        {
            // An empty cell gives null; a value that is not a String throws on the cast.
            return (String)Get<DataGridView>(grid).Rows[row].Cells[column].Value;
        }

        public bool Logged(String line)
        {
            // The match is on the exact item text, tabs included.
            return Get<ListBox>("lstLog").Items.Contains(line);
        }

        public void AddBridge(String uuid)
        {
            Click("btnBridgeAdd");
            Get<TextBox>("txtBridgeUuid").Text = uuid;
            Click("btnBridgeSave");
        }

        public void AddBeacon(String uuid)
        {
            Click("btnDeviceAdd");
            Get<TextBox>("txtDeviceUuid").Text = uuid;
            Click("btnDeviceSave");
        }

        public void Start()
        {
            Click("btnStart");
            WaitFor(() => Get<Button>("btnStop").Visible);
            Pump(300);
        }

        // Runs action on the shown modal dialog, then returns what a message box said.
        public static String Answer(Action<Form> action, Action open)
        {
            String said = null;
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
            timer.Interval = 50;
            timer.Tick += (sender, e) =>
            {
                Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal && f.Visible);
                if (dialog == null) return;
                timer.Stop();
                FieldInfo text = dialog.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                if (text != null) said = (String)text.GetValue(dialog);
                action(dialog);
            };
            timer.Start();
            open();
            timer.Dispose();
            return said;
        }

        public static T Control<T>(Form form, String name) where T : Control
        {
            // The control is searched among all descendants; no match throws on [0].
            return (T)form.Controls.Find(name, true)[0];
        }

        public static void WaitFor(Func<bool> done, int seconds = 10)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (!done())
            {
                // The test fails with "timed out" once the deadline passes; done() is checked on
                // this thread between 20 ms pumps.
                Assert.True(DateTime.Now < end, "timed out");
                Pump(20);
            }
        }

        public static void Pump(int milliseconds)
        {
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            // The do-while pumps at least once, even for 0 ms.
            do
            {
                Application.DoEvents();
                Thread.Sleep(10);
            } while (DateTime.Now < end);
        }

        public static int FreePort()
        {
            // Port 0 makes the system pick a free port; it is released at once, so it stays free
            // only until something else binds it.
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }
    }

    // A bridge on the wire: one line a message.
    public class FakeBridge : IDisposable
    {
        private TcpClient _client;
        private StreamReader _reader;
        private StreamWriter _writer;

        public FakeBridge(int port)
        {
            _client = new TcpClient("127.0.0.1", port);
            // A Read that gets no line for 5 seconds throws an IOException instead of hanging; a
            // connection closed by the server gives null.
            _client.ReceiveTimeout = 5000;
            _reader = new StreamReader(_client.GetStream());
            _writer = new StreamWriter(_client.GetStream());
            // The "\n" endings and AutoFlush put each Send on the wire at once as one line.
            _writer.NewLine = "\n";
            _writer.AutoFlush = true;
        }

        public void Send(String line)
        {
            _writer.WriteLine(line);
        }

        public String Read()
        {
            return _reader.ReadLine();
        }

        public void Dispose()
        {
            _client.Close();
        }
    }
}
