/*
 * Event arguments for one beacon report. Beyond the base UUID they carry string fields: three
 * X/Y/Z sets, step, battery, RSSI, the bridge's UUID and raw data. A matching handler delegate
 * comes with them.
 */
using System;

namespace MasterCore.events
{
    public delegate void BeaconEventHandler(Object sender, BeaconEventArgs e);

    public class BeaconEventArgs : BaseEventArgs
    {
        public String X_axis0 { get; set; }
        public String Y_axis0 { get; set; }
        public String Z_axis0 { get; set; }
        public String X_axis1 { get; set; }
        public String Y_axis1 { get; set; }
        public String Z_axis1 { get; set; }
        public String X_axis2 { get; set; }
        public String Y_axis2 { get; set; }
        public String Z_axis2 { get; set; }
        public String Step { get; set; }
        public String Battery { get; set; }
        public String Rssi { get; set; }
        public String BridgeUUID { get; set; }
        public String Data { get; set; }
    }
}
