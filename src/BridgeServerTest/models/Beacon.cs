/*
 * Holds the latest report of one beacon as strings: three X/Y/Z sets, step, battery, RSSI, the
 * bridge's UUID and raw data, plus a row index and an online flag.
 */
using System;

namespace BridgeServerTest.models
{
    public class Beacon
    {
        public String UUID { get; set; }
        public int Row_Index { get; set; }
        public bool Online { get; set; }
        public String Xaxis0 { get; set; }
        public String Yaxis0 { get; set; }
        public String Zaxis0 { get; set; }
        public String Xaxis1 { get; set; }
        public String Yaxis1 { get; set; }
        public String Zaxis1 { get; set; }
        public String Xaxis2 { get; set; }
        public String Yaxis2 { get; set; }
        public String Zaxis2 { get; set; }
        public String Step { get; set; }
        public String Battary { get; set; }
        public String Rssi { get; set; }
        public String BridgeUUID { get; set; }
        public String Data { get; set; }

        /// <summary>
        /// Only UUID is set here; the string properties stay null until assigned.
        /// </summary>
        public Beacon(String uuid)
        {
            UUID = uuid;
        }
    }
}
