/*
 * Forwards a read NFC card to the view model that is currently on top of navigation, but only if
 * that view model implements IAcceptNfcCard; otherwise the card is dropped. Both paths finish
 * synchronously and return an already completed task.
 */
using System.Threading.Tasks;
using App.Core.IncomingEvents;
using TelleTix.Core.Ioc;
using TelleTix.Core.Model;
using TelleTix.Core.Mvvm;
using TelleTix.Core.Popup;
using TelleTix.ViewModels;

namespace TelleTix.IncomingEvents.Handlers
{
    public class NfcCardReadIncomingEventHandler : IncomingEventHandler<NfcCardReadIncomingEvent>
    {
        readonly ViewModelNavigation _navigation;

        public NfcCardReadIncomingEventHandler(ViewModelNavigation navigation)
        {
            _navigation = navigation;
        }

        public override Task Handle(NfcCardReadIncomingEvent e)
        {
            if (_navigation.Current is IAcceptNfcCard v)
            {
                v.NfcCardRead(e.Card);
                return Task.CompletedTask;
            }
            else
            {
                return Task.CompletedTask;
            }
        }
    }
}
