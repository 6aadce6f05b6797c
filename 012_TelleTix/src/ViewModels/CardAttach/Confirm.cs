/*
 * Finishes a card attachment after the web page step. Its callback completes the operation
 * identified by OperationId and shows a short success toast. It then runs the success callbacks
 * the caller registered and returns to the purses root. An ApiCallException goes to its Handle
 * extension instead.
 */
using System.Threading.Tasks;

using Api.Core.Exceptions;

using Xamarin.Forms;

using TelleTix.Core;
using TelleTix.Core.Mvvm;
using TelleTix.Core.Model;
using TelleTix.Core.Extensions;
using TelleTix.Controls.Models;
using TelleTix.Pages;

namespace TelleTix.ViewModels.CardAttach
{
    [RegisterViewAttribite(typeof(WebViewPage))]
    public class Confirm : WebViewViewModel
    {
        private readonly QuaritroUserModel _user;

        public System.Guid OperationId { get; set; }

        public Confirm(QuaritroUserModel user)
        {
            _user = user;
            
            Title = Resx.SR.Card_Attach_Title;
        }

        protected override async Task Callback(string uri)
        {
            try
            {
                // OperationId must be set before the callback runs; Index sets it from the
                // ContextId in the initiate response.
                await _user.Cards.AttachComplete(OperationId);

                Dialogs.Toast(Resx.SR.Card_Attach_SuccessMessage, 2000);

                await GetSuccessCallback();

                await NavigationHelper.PursesRoot.ConfigureAwait(false);
            }
            catch (ApiCallException ex)
            {
                await ex.Handle().ConfigureAwait(false);
            }
        }
    }
}
