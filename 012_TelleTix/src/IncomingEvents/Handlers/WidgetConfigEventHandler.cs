/*
 * Opens the Android widget settings screen for a widget configuration event and hands it the
 * event. The returned task is the navigation call's own, so the handler completes when the push
 * does.
 */
using System.Threading.Tasks;
using App.Core.IncomingEvents;
using TelleTix.Core.IncomingEvents;
using TelleTix.Core.Mvvm;
using TelleTix.ViewModels.Settings.Parts;

namespace TelleTix.IncomingEvents.Handlers
{
    public class WidgetConfigEventHandler : IncomingEventHandler<WidgetConfigEvent>
    {
        readonly ViewModelNavigation _navigation;

        public WidgetConfigEventHandler(ViewModelNavigation navigation)
        {
            _navigation = navigation;
        }

        public override Task Handle(WidgetConfigEvent e)
        {
            return _navigation.PushAsync<AndroidWidget>((vm, _) =>
            {
                vm.Event = e;
            }, false);
        }
    }
}
