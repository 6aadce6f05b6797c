using System;
using System.Threading.Tasks;
using Api.Core;
using Api.Core.Exceptions;
using App.Utils;
using App.Utils.Extensions;
using TelleTix.Core.Extensions;
using TelleTix.Core.Model;
using TelleTix.Pages;

namespace TelleTix.ViewModels.CardDebit
{
    /// <summary>
    /// The bank's 3-D Secure step of a top-up from an attached card. The bank returns to the
    /// callback address with the result code (0 or OK is success) and an optional message.
    /// </summary>
    [RegisterViewAttribite(typeof(WebViewPage))]
    public class Confirm : WebViewViewModel
    {
        private readonly QuaritroUserModel _user;

        public Confirm(QuaritroUserModel user)
        {
            _user = user;
            Title = Resx.SR.Card_Debit_Title;
        }

        protected override async Task Callback(string uri)
        {
            try
            {
                var qs = TryGetQs(uri);
                var code = qs.GetValue("code") ?? qs.GetValue("result");
                if (string.Equals(code, "OK", StringComparison.OrdinalIgnoreCase))
                    code = "0";
                var ok = StringParser.ParseInt(code, -1) == 0;
                var message = qs.GetValue("message") ?? qs.GetValue("desc");
                message = string.IsNullOrEmpty(message)
                    ? ok ? Resx.SR.Card_Debit_SuccessResult : Resx.SR.Card_Debit_UnknownResult
                    : System.Net.WebUtility.UrlDecode(message);

                if (!ok)
                {
                    await Dialogs.Alert(message).ConfigureAwait(true);
                    await Navigation.RemoveAsync(this).ConfigureAwait(false);
                    return;
                }

                Dialogs.Toast(message, 2000);
                UpdateTimes.SetTime(UpdateTimes.UpdateTimesIds.Purses);
                UpdateTimes.SetTime(UpdateTimes.UpdateTimesIds.Transactions);
                _user.Purses.WmPurses.InvalidateCache();
                _user.Purses.PseudoPurses.InvalidateCache();
                _user.Cards.InvalidateCache();
                await GetSuccessCallback().ConfigureAwait(true);
                await Navigation.RemoveAsync(this).ConfigureAwait(false);
            }
            catch (ApiCallException e)
            {
                await e.Handle().ConfigureAwait(false);
            }
        }
    }
}
