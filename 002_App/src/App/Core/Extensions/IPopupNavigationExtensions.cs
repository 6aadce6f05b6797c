/*
 * Helpers that close popup pages without animation and tolerate failures. One pops the whole stack
 * only when it is non-empty, one removes a single page and swallows any exception, and one removes
 * every page except toast pages.
 */
using System.Linq;
using System.Threading.Tasks;
using Rg.Plugins.Popup.Contracts;
using TelleTix.Core.Popup;

namespace App.Core.Extensions
{
    public static class IPopupNavigationExtensions
    {
        /// <summary>
        /// Close all stacked pages
        /// </summary>
        /// <param name="pn"></param>
        public static Task CloseAllPopup(this IPopupNavigation pn)
        {
            // An empty stack gives an already completed task instead of calling PopAllAsync.
            return pn.PopupStack.Count > 0
                ? pn.PopAllAsync(animate: false)
                : Task.CompletedTask;
        }
        
        public static async Task RemovePopupPage(this IPopupNavigation pn, Rg.Plugins.Popup.Pages.PopupPage p)
        {
            try
            {
                await pn.RemovePageAsync(p, animate: false);
            }
            catch
            {
                // ignored
            }
        }

        public static async Task ClearStackBesidesToast(this IPopupNavigation pn)
        {
            try
            {
                // ToList takes a snapshot of the stack, so removing pages does not change the
                // collection being iterated.
                foreach (var page in pn.PopupStack.ToList())
                {
                    if (page is ToastPage)
                        continue;

                    await pn.RemovePopupPage(page);
                }
            }
            catch
            {
                // ignored
            }
        }
    }
}
