/*
 * Page holding one web view whose source and visibility are bound to the view model, with each
 * navigation event forwarded to that view model.
 */
using App.Core.Controls;
using TelleTix.Controls;
using static TelleTix.GuiHelper;
using TelleTix.ViewModels;
using Xamarin.Forms;

namespace TelleTix.Pages
{
    /// <summary>
    /// Empty subclass used as the page's web view.
    /// </summary>
    public class MyWebView : WebView
    {

    }
    public class WebViewPage : PageBase
    {
        private readonly WebView _webview;
        public WebViewPage()
        {
            _webview = new MyWebView
            {
                VerticalOptions = LayoutOptions.FillAndExpand,
                HorizontalOptions = LayoutOptions.FillAndExpand
            };
            _webview.SetBinding(WebView.SourceProperty, nameof(WebViewViewModel.Source));
            _webview.SetBinding(VisualElement.IsVisibleProperty, nameof(WebViewViewModel.IsVisible));
            // Handlers are attached once in the constructor, and the binding context is looked up
            // again on each event.
            _webview.Navigating += WebviewOnNavigating;
            _webview.Navigated += WebviewOnNavigated;

            var stack = new VerticalStack(_webview)
            {
                VerticalOptions = LayoutOptions.FillAndExpand,
                HorizontalOptions = LayoutOptions.FillAndExpand
            };

             SetContent(stack);
        }

        /// <summary>
        /// Forwards only when the context is a WebViewViewModel; with any other context the event
        /// is ignored.
        /// </summary>
        private void WebviewOnNavigating(object sender,
                                         WebNavigatingEventArgs e)
        {
            (BindingContext as WebViewViewModel)?.OnNavigating(e);
        }

        private void WebviewOnNavigated(object sender,
                                        WebNavigatedEventArgs e)
        {
            (BindingContext as WebViewViewModel)?.OnNavigated(e);
        }
    }
}
