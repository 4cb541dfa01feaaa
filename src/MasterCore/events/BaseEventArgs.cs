/*
 * Event arguments that carry only a UUID, with a matching handler delegate.
 */
using System;

namespace MasterCore.events
{
    public delegate void BaseEventHandler(Object sender, BaseEventArgs e);

    public class BaseEventArgs : EventArgs
    {
        public String UUID { get; set; }
    }
}
