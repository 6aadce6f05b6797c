/*
 * Pendingable event wrapping a link together with its source. It is built either from a URL and a
 * source or from an existing LinkData, and ToString shows both.
 */
using App.Core.AppScheme;

namespace App.Core.IncomingEvents
{
    public class UriIncomingEvent : IncomingEvent
    {
        public UriIncomingEvent(string url, EventSource src) : base(pendingable: true)
        {
            Data = new LinkData(url, src);
        }
        
        public UriIncomingEvent(LinkData data) : base(pendingable: true)
        {
            Data = data;
        }
        
        public LinkData Data { get; set; }

        public override string ToString() =>
            $"{base.ToString()} {Data.Url} src={Data.Src}";
    }
}
