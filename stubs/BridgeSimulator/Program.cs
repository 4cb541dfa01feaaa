// Stand-in for a bridge (a gateway device), which is not rebuilt here: it connects to the
// Ralvovex Bridge Server, sends HELLO, reports the beacons of a samples file and obeys CONFIG.
// Usage: BridgeSimulator.exe <host> <port> <bridge uuid> <samples file>
//   samples file: one report a line, the BEACON fields after the keyword:
//   <beacon uuid>,<x0>,<y0>,<z0>,<x1>,<y1>,<z1>,<x2>,<y2>,<z2>,<step>,<battery>,<rssi>
using System;
using System.IO;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace BridgeSimulator
{
    class Program
    {
        // Until the server sends a CONFIG
        private static int _selfReportPeriod = 10;
        private static int _reportPeriod = 4;
        private static int _scanSignalLimit = Int32.MinValue;

        private static StreamWriter _writer;
        private static AutoResetEvent _configReceived = new AutoResetEvent(false);

        static void Main(String[] args)
        {
            TcpClient client = new TcpClient(args[0], int.Parse(args[1]));
            String uuid = args[2];
            String[] samples = File.ReadAllLines(args[3]);

            _writer = new StreamWriter(client.GetStream(), new UTF8Encoding(false));
            _writer.NewLine = "\n";
            _writer.AutoFlush = true;
            StreamReader reader = new StreamReader(client.GetStream());

            Thread configThread = new Thread(() => ReadConfig(reader));
            configThread.IsBackground = true;
            configThread.Start();

            Thread helloThread = new Thread(() =>
            {
                while (true)
                {
                    Send("HELLO," + uuid);
                    _configReceived.WaitOne(_selfReportPeriod * 1000);
                }
            });
            helloThread.IsBackground = true;
            helloThread.Start();

            foreach (String sample in samples)
            {
                if (sample.Trim().Length == 0) continue;
                Thread.Sleep(_reportPeriod * 1000);
                String[] fields = sample.Split(',');
                if (int.Parse(fields[fields.Length - 1]) < _scanSignalLimit)
                {
                    Console.WriteLine("Skipped (RSSI below {0}): {1}", _scanSignalLimit, sample);
                    continue;
                }
                Send("BEACON," + sample);
            }

            Console.WriteLine("All samples sent; reporting HELLO until stopped.");
            configThread.Join();
        }

        private static void Send(String line)
        {
            lock (_writer) _writer.WriteLine(line);
            Console.WriteLine("> " + line);
        }

        // CONFIG,<ScanPeriod>,<ReportPeriod>,<LocationCalPeriod>,<ScanSignalLimit>,<MessageSignalLimit>,<SelfReportPeriod>,<EnableBandFilter>,<EnableTagFilter>
        private static void ReadConfig(StreamReader reader)
        {
            String line;
            while ((line = reader.ReadLine()) != null)
            {
                Console.WriteLine("< " + line);
                String[] fields = line.Split(',');
                if (!fields[0].Equals("CONFIG")) continue;
                _reportPeriod = int.Parse(fields[2]);
                _scanSignalLimit = int.Parse(fields[4]);
                _selfReportPeriod = int.Parse(fields[6]);
                _configReceived.Set();
            }
            Console.WriteLine("Server closed the connection.");
        }
    }
}
