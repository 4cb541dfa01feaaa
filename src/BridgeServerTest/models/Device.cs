/*
 * A plain holder for a device's UUID, EPC code, SNR and online flag.
 */
using System;

namespace BridgeServerTest.models
{
    public class Device
    {
        public String UUID { get; set; }
        public String EPC_Code { get; set; }
        public int SNR { get; set; }
        public bool Online { get; set; }
    }
}
