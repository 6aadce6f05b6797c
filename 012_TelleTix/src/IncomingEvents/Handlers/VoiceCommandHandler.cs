/*
 * Turns a voice command that arrives as a URI into navigation. A messages command with text opens
 * a new chat filled with that text, a messages command without text opens the messages list, and
 * anything else does nothing.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using App.Core.IncomingEvents;
using App.Utils.Extensions;
using TelleTix.Core.IncomingEvents;
using TelleTix.Core.Ioc;
using TelleTix.Core.Mvvm;
using TelleTix.Core.Popup;
using TelleTix.ViewModels;
using TelleTix.ViewModels.Messages;
using Page = Xamarin.Forms.Page;

namespace TelleTix.IncomingEvents.Handlers
{
    public class VoiceCommandHandler : IncomingEventHandler<VoiceCommandIncomingEvent>
    {
        private readonly ViewModelNavigation _navigation;

        public VoiceCommandHandler(ViewModelNavigation navigation)
        {
            _navigation = navigation;
        }

        public override Task Handle(VoiceCommandIncomingEvent e)
        {
            // A null Uri gives a null query, and UrlDecode returns null for it, so the method
            // falls through to a completed task.
            string uri = System.Net.WebUtility.UrlDecode(e.Uri?.Query);

            if (!string.IsNullOrEmpty(uri))
            {
                Dictionary<string, string> query = uri.ParseQueryString();
                string type = query.GetValue("type");

                // Example: type messages with text hi pushes AddChat with Text set to hi, while
                // type messages with no text pushes the list.
                if (type == "messages")
                {
                    string text = query.GetValue("text");

                    if (!string.IsNullOrEmpty(text))
                    {
                        return _navigation.PushAsync<AddChat>((vm, p) => { vm.Text = text; });
                    }
                    else
                    {
                        return _navigation.PushAsync<MesagesIndexType>(false);
                    }
                }
            }

            // This is also reached for any type other than messages, so those commands are
            // ignored.
            return Task.CompletedTask;
        }
    }
}
