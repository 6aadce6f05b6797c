using System;
using System.Threading.Tasks;
using Api.Core;
using App.Core.Model;
using DraleNo.OAuth.Domain;
using Resx;
using TelleTix.Core.Logging;
using TelleTix.Core.OAuth;
using TelleTix.Pages;
using Xamarin.Forms;

namespace TelleTix.ViewModels.Login
{
    /// <summary>
    /// Web login: the sign-in site opens in the page's web view with an authorization request
    /// (code flow with a S256 challenge). When the site returns to the app's redirect address,
    /// the code is exchanged with the verifier for tokens, the token's WMID is read and the
    /// account is signed in.
    /// </summary>
    [RegisterViewAttribite(typeof(Views.Login.LoginPage))]
    public class LoginViewModel : DataViewModelBase
    {
        private readonly AppModel _model;
        private readonly IOAuthApi _oauth;
        private readonly CodeVerifier _verifier = CodeVerifier.NewVerifier();
        private WebViewSource _source;
        private bool _webViewVisible = true;
        private bool _done;

        public LoginViewModel(AppModel model, IOAuthApi oauth)
        {
            _model = model;
            _oauth = oauth;
            Title = SR.Login_Index_Title;

            var challenge = _verifier.Challenge(CodeChallengeMethod.S256);
            Source = new UrlWebViewSource
            {
                Url = OAuthApi.LoginUrl + "oauth/authorize"
                      + "?response_type=code"
                      + "&client_id=" + Uri.EscapeDataString(OAuthApi.Consumer)
                      + "&redirect_uri=" + Uri.EscapeDataString(OAuthApi.ReturnUri)
                      + "&scope=" + Uri.EscapeDataString(OAuthApi.Scope)
                      + "&code_challenge=" + Uri.EscapeDataString(challenge.ValueString)
                      + "&code_challenge_method=" + challenge.MethodString
            };
        }

        public WebViewSource Source
        {
            get => _source;
            private set => SetProperty(ref _source, value);
        }

        public bool WebViewVisible
        {
            get => _webViewVisible;
            private set => SetProperty(ref _webViewVisible, value);
        }

        /// <summary>
        /// Lets the site's own pages load; the return to the redirect address is stopped and
        /// finishes the login with its code (or the error the site sends).
        /// </summary>
        public async Task OnNavigating(WebNavigatingEventArgs e)
        {
            if (e.Url == null || !e.Url.StartsWith(OAuthApi.ReturnUri, StringComparison.OrdinalIgnoreCase))
                return;

            e.Cancel = true;
            if (_done)
                return;
            _done = true;

            var query = new Uri(e.Url).Query.TrimStart('?');
            string code = null, error = null;
            foreach (var pair in query.Split(new[] { '&' }, StringSplitOptions.RemoveEmptyEntries))
            {
                var kv = pair.Split(new[] { '=' }, 2);
                var value = kv.Length > 1 ? Uri.UnescapeDataString(kv[1]) : null;
                if (kv[0] == "code") code = value;
                else if (kv[0] == "error") error = value;
            }

            if (string.IsNullOrEmpty(code))
            {
                await Fail(error != null ? SR.Login_WmLogin_Error : SR.Login_WmLogin_InvalidParameters).ConfigureAwait(false);
                return;
            }

            WebViewVisible = false;
            try
            {
                var (token, refresh) = await _oauth.GetTokensByCode(code, _verifier.ToString()).ConfigureAwait(true);
                if (string.IsNullOrEmpty(token))
                {
                    await Fail(SR.Login_WmLogin_Error).ConfigureAwait(false);
                    return;
                }

                var wmid = await _oauth.GetTokenWmid(token).ConfigureAwait(true);
                if (string.IsNullOrEmpty(wmid))
                {
                    await Fail(SR.Login_WmLogin_Error).ConfigureAwait(false);
                    return;
                }

                await Navigation.RemoveAsync(this).ConfigureAwait(true);
                await _model.AddUser(new UserData(token, wmid, "Bearer", "WMID", refresh)).ConfigureAwait(false);
            }
            catch (Api.Core.Exceptions.NetworkErrorException ex)
            {
                Logger.Exception(this, ex);
                await Fail(SR.Login_WmLogin_NetworkError).ConfigureAwait(false);
            }
        }

        private async Task Fail(string message)
        {
            await Dialogs.Alert(message).ConfigureAwait(true);
            await Navigation.RemoveAsync(this).ConfigureAwait(false);
        }
    }
}
