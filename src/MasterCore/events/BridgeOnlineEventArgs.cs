/*
 * Event arguments that pair a bridge UUID with its BridgeConfigModel, with a matching handler
 * delegate.
 */
using System;
using MasterCore.models;

namespace MasterCore.events
{
    public delegate void BridgeOnlineEventHandler(Object sender, BridgeOnlineEventArgs e);

    public class BridgeOnlineEventArgs : BaseEventArgs
    {
        public BridgeConfigModel Config { get; set; }
    }
}
