/*
 * Wraps the URI that started a voice command as an incoming event. Its first base flag is the one
 * QuaritroPushIncomingEvent uses for pendingable, and here it is true.
 */
using System;
using App.Core.IncomingEvents;

namespace TelleTix.Core.IncomingEvents
{
    public class VoiceCommandIncomingEvent : IncomingEvent
    {
        public VoiceCommandIncomingEvent(Uri uri)
            : base(true, false)
        {
            Uri = uri;
        }

        public Uri Uri { get; set; }
    }
}
