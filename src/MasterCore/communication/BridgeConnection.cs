/*
 * Wraps one accepted TCP client with a UTF-8 line reader and a writer that sends "\n"-terminated
 * lines. Send logs failures to Trace instead of throwing. BridgeUUID is empty at construction and
 * is filled in by the caller, so early log lines show no UUID.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net.Sockets;
using System.Text;

namespace MasterCore.communication
{
    public class BridgeConnection
    {
        private TcpClient _client;
        private StreamWriter _writer;

        public StreamReader Reader { get; private set; }
        public String BridgeUUID { get; set; }

        public BridgeConnection(TcpClient client)
        {
            _client = client;
            Reader = new StreamReader(client.GetStream(), Encoding.UTF8);
            // UTF8Encoding(false) writes no byte-order mark, so the first line sent starts with
            // its own text.
            _writer = new StreamWriter(client.GetStream(), new UTF8Encoding(false));
            _writer.NewLine = "\n";
            // Each line is flushed as soon as it is written, with no separate Flush call.
            _writer.AutoFlush = true;
        }

        public void Send(String line)
        {
            try
            {
                // The lock keeps lines sent from different threads from interleaving on the
                // stream.
                lock (_writer) _writer.WriteLine(line);
            }
            catch (Exception ex)
            {
                Trace.WriteLine(String.Format("Bridge {0}: {1}", BridgeUUID, ex.Message));
            }
        }

        public void Close()
        {
            _client.Close();
        }
    }
}
