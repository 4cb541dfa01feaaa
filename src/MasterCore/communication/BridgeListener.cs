/*
 * A TCP server that accepts bridges on every interface at the given port. Start begins listening
 * and runs AcceptLoop on a background thread. Each client is wrapped, added to the shared list,
 * and served on its own background thread, which passes every received line and its connection to
 * the callback. When a stream ends or fails, the connection is closed and removed. Stop closes the
 * listener, which ends the accept loop through an exception, then closes every remaining
 * connection.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace MasterCore.communication
{
    public class BridgeListener
    {
        #region GLOBAL VARIABLE

        private TcpListener _listener;
        private List<BridgeConnection> _connections = new List<BridgeConnection>();
        /// <summary>
        /// Called on each connection's own thread, so lines from different bridges can arrive
        /// concurrently.
        /// </summary>
        private Action<BridgeConnection, String> _lineReceived;

        #endregion

        public BridgeListener(int port, Action<BridgeConnection, String> lineReceived)
        {
            _listener = new TcpListener(IPAddress.Any, port);
            _lineReceived = lineReceived;
        }

        public void Start()
        {
            _listener.Start();
            Thread thread = new Thread(new ThreadStart(AcceptLoop));
            // Background threads do not keep the process alive after the main thread exits.
            thread.IsBackground = true;
            thread.Start();
        }

        public void Stop()
        {
            // Stopping the listener makes the blocking AcceptTcpClient throw, which ends
            // AcceptLoop.
            _listener.Stop();
            lock (_connections)
            {
                // Closing a client ends its Serve loop. That loop's later Remove then finds
                // nothing, since the list was already cleared.
                foreach (BridgeConnection connection in _connections) connection.Close();
                _connections.Clear();
            }
        }

        private void AcceptLoop()
        {
            try
            {
                // Any accept failure ends the loop for good; nothing restarts it.
                while (true)
                {
                    BridgeConnection connection = new BridgeConnection(_listener.AcceptTcpClient());
                    lock (_connections) _connections.Add(connection);
                    Thread thread = new Thread(new ParameterizedThreadStart(Serve));
                    thread.IsBackground = true;
                    thread.Start(connection);
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(String.Format("Listener stopped: {0}", ex.Message));
            }
        }

        private void Serve(Object state)
        {
            BridgeConnection connection = (BridgeConnection)state;
            try
            {
                String line;
                while ((line = connection.Reader.ReadLine()) != null) _lineReceived(connection, line);
            }
            catch (Exception ex)
            {
                Trace.WriteLine(String.Format("Bridge {0}: {1}", connection.BridgeUUID, ex.Message));
            }
            // Reached both at end of stream (ReadLine returns null) and after an exception.
            connection.Close();
            lock (_connections) _connections.Remove(connection);
        }
    }
}
