using System.Linq;
using Xamarin.Forms;

namespace App.Droid.Renderers
{
    /// <summary>
    /// Closes the open context actions of Forms' list adapters: it sends their close message with
    /// the adapter as sender, typed as the adapter's own (internal) class, which they subscribe
    /// under.
    /// </summary>
    internal static class Icu
    {
        public static void CloseContextActions(object adapter, string message = "Xamarin.CloseContextActions")
        {
            var send = typeof(MessagingCenter).GetMethods()
                .First(m => m.Name == nameof(MessagingCenter.Send) && m.IsStatic && m.GetParameters().Length == 2);
            send.MakeGenericMethod(adapter.GetType()).Invoke(null, new[] { adapter, message });
        }
    }
}
