/*
 * Pendingable event for shared text. Wmid is not set by the constructor and appears beside the
 * text in ToString.
 */
namespace App.Core.IncomingEvents
{
    public class ShareIncomingEvent : IncomingEvent
    {
        public ShareIncomingEvent(string text) : base(pendingable: true)
        {
            Text = text;
        }
        
        public string Text { get; set; }
        
        public string Wmid { get; set; }

        public override string ToString() => base.ToString() + " " + Wmid + " " + Text;
    }
}
