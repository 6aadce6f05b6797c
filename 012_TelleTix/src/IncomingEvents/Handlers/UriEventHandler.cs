/*
 * Handles an app link by letting the link helper try to open it inside the app. For three source
 * kinds, it then writes a journal entry recording the URL, the source and whether the link was
 * handled.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using App.Core.AppScheme;
using App.Core.IncomingEvents;
using TalvoTor.Api.Core.Journal;
using TelleTix.Core.Logging;
using TelleTix.Core.Model;

namespace TelleTix.IncomingEvents.Handlers
{
    public class UriEventHandler : IncomingEventHandler<UriIncomingEvent>
    {
        readonly IAppLinkHelper _linkHelper;
        readonly QuaritroUserModel _user;

        static readonly EventSource[] JournalEnabledTypes = { 
            EventSource.WmDesktopMain,
            EventSource.WmSiteContent,
            EventSource.YandexMapUriData
        };

        public UriEventHandler(IAppLinkHelper linkHelper, QuaritroUserModel user)
        {
            _linkHelper = linkHelper;
            _user = user;
        }

        public override async Task Handle(UriIncomingEvent e)
        {
            Logger.Info(this, $"HandleSiteUri {e.Data.Url} src={e.Data.Src}");
            var handled = false;
            try
            {
                // Any exception from OpenInApp is swallowed and leaves handled false. For example,
                // a WmSiteContent link whose opening throws is still journaled with handled set to
                // "False".
                handled = await _linkHelper.OpenInApp(e.Data).ConfigureAwait(false);
            }
            catch (System.Exception)
            {}

            // Sources outside JournalEnabledTypes are only logged, never journaled.
            if (JournalEnabledTypes.Contains(e.Data.Src))
                _user.WriteJournal(JournalTypes.AppOpenedFromUrl, new Dictionary<string, string>()
            {
                {"handled", handled.ToString()},
                {"text", e.Data.Url },
                {"src", e.Data.Src.ToString()},
            });
        }
    }
}
