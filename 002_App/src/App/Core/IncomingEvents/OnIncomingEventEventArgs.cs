/*
 * Event arguments that carry one incoming event to the subscribers of an incoming-event
 * notification.
 */
using System;

namespace App.Core.IncomingEvents
{
    public class OnIncomingEventEventArgs : EventArgs
    {
        public OnIncomingEventEventArgs(IncomingEvent data)
        {
            Event = data;
        }

        public IncomingEvent Event { get; set; }
    }
}
