/*
 * Holds a bridge's UUID, its BridgeConfigModel and an online flag; Config starts null.
 */
using System;
using MasterCore.models;

namespace BridgeServerTest.models
{
    public class Bridge
    {
        public String UUID { get; set; }
        public BridgeConfigModel Config { get; set; }
        public bool Online { get; set; }

        public Bridge(String uuid)
        {
            UUID = uuid;
        }
    }
}
