using System;
using Xamarin.Forms;

namespace App.Utils
{
    public static class PageExtensions
    {
        /// <summary>
        /// Releases a page that is no longer shown: the pages it holds (navigation stack, tabs,
        /// master and detail) first, then its view model and the page itself where they are
        /// disposable. A null page is ignored.
        /// </summary>
        public static void DisposePage(this Page page)
        {
            switch (page)
            {
                case null:
                    return;
                case NavigationPage nav:
                    foreach (var p in nav.Navigation.NavigationStack)
                    {
                        p.DisposePage();
                    }

                    break;
                case MasterDetailPage md:
                    md.Master.DisposePage();
                    md.Detail.DisposePage();
                    break;
                case TabbedPage tabs:
                    foreach (var p in tabs.Children)
                    {
                        p.DisposePage();
                    }

                    break;
            }

            (page.BindingContext as IDisposable)?.Dispose();
            (page as IDisposable)?.Dispose();
        }
    }
}
