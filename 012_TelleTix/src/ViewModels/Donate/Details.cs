using System;
using System.Linq;
using System.Threading.Tasks;
using Api.Core;
using Resx;
using TelleTix.Controls.Models.DetailsFields;
using TelleTix.Core;
using TelleTix.Core.Model;
using TelleTix.Pages;
using TelleTix.Views;
using Xamarin.Forms;

namespace TelleTix.ViewModels.Donate
{
    /// <summary>
    /// A donation link (PaymentMethods opens it after creating one): its name and link to share,
    /// its payment methods (edited through PaymentMethods), and deleting it.
    /// </summary>
    [RegisterViewAttribite(typeof(DetailsListPage<TelleTixDetailsListPageCellTemplateSelector>))]
    public class Details : DetailsViewModelBase
    {
        private readonly QuaritroUserModel _user;

        public Guid Id { get; set; }

        public Details(QuaritroUserModel user)
        {
            _user = user;
            Title = SR.Donate_Details_Title;
            AddFabMenuItem(SR.Donate_Details_Delete, ImageHelper.Actions.Delete, new ApiCallCommand(this, async () =>
            {
                if (await Dialogs.Confirm(SR.Donate_Details_DeleteConfirmation).ConfigureAwait(true))
                {
                    await _user.Donate.Delete(Id).ConfigureAwait(true);
                    await Navigation.RemoveAsync(this, animated: true).ConfigureAwait(true);
                }
            }));
        }

        protected override async Task LoadData(ApiRequestMode mode)
        {
            var link = await _user.Donate.GetLink(Id).ConfigureAwait(true);
            var url = link.Urls?.Universal;

            Fields.Clear();
            Fields.Add(new DetailsField(SR.Donate_Create_Name, link.DisplayName));
            if (!string.IsNullOrEmpty(url))
            {
                Fields.Add(new UriDetailsField(SR.Donate_Details_Link, url, url, isShareable: true));
            }
            Fields.Add(new DetailsField(SR.Donate_Create_PaymentMethods,
                string.Join(", ", link.PaymentMethods?.Where(x => x.Enabled).Select(x => x.Method) ?? Enumerable.Empty<string>()), false)
            {
                NavigateCommand = new Command(async () => await Navigation.PushAsync<PaymentMethods>((vm, p) =>
                {
                    vm.Id = Id;
                    vm.Methods = link.PaymentMethods;
                    vm.Callback = async m => await DoRefresh().ConfigureAwait(false);
                }, false).ConfigureAwait(false))
            });
        }
    }
}
