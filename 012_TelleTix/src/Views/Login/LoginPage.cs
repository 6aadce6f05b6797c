/*
 * Shows a full-size web view whose Source and visibility bind to LoginViewModel, and passes every
 * navigation event to the model's OnNavigating. Navigating is subscribed in the constructor and
 * unsubscribed only in Dispose.
 */
using System;
using System.Threading.Tasks;
using App.Core.Controls;
using TelleTix.Pages;
using TelleTix.ViewModels.Login;
using Xamarin.Forms;

namespace TelleTix.Views.Login
{
    public class LoginPage : PageBase, IDisposable
    {
        private readonly WebView _webview;
        public LoginPage()
        {
            _webview = new WebView()
            {
                VerticalOptions   = LayoutOptions.FillAndExpand,
                HorizontalOptions = LayoutOptions.FillAndExpand,
            };
            _webview.SetBinding(WebView.SourceProperty, nameof(LoginViewModel.Source));
            _webview.SetBinding(IsVisibleProperty, nameof(LoginViewModel.WebViewVisible));
            _webview.Navigating += OnNavigating;

            var layout = new VerticalStack(_webview)
            {
                VerticalOptions   = LayoutOptions.FillAndExpand,
                HorizontalOptions = LayoutOptions.FillAndExpand,
            };


            SetContent(layout, nameof(LoginViewModel.WebViewVisible));
        }

        private async void OnNavigating(object sender, WebNavigatingEventArgs e)
        {
            // With no LoginViewModel bound, a completed task is awaited, so the event is ignored.
            await(ViewModel?.OnNavigating(e) ?? Task.CompletedTask).ConfigureAwait(false);
        }

        /// <summary>
        /// Null whenever the binding context is not a LoginViewModel.
        /// </summary>
        private LoginViewModel ViewModel => BindingContext as LoginViewModel;

        public void Dispose()
        {
            _webview.Navigating -= OnNavigating;
        }
    }
}
