/*
 * Shows a created payment link as read-only fields: amount with currency, description, link and
 * pay-by time. It adds floating menu actions to copy or share one prepared message. Model, Link,
 * Purse and ValidTill must be set before LoadData runs, as Create does in its navigation callback.
 */
using System;
using System.Threading.Tasks;
using Api.Core;
using IO.Swagger.Model;
using Resx;
using TelleTix.Controls.Models.DetailsFields;
using TelleTix.Core.Ioc;
using TelleTix.Extensions;
using TelleTix.Pages;
using TelleTix.Views;
using Xamarin.Forms;

namespace TelleTix.ViewModels.PaymentLink
{
    [RegisterViewAttribite(typeof(DetailsListPage<TelleTixDetailsListPageCellTemplateSelector>))]
    public class Details : DetailsViewModelBase
    {
        public TalvoTorWebModelsPaymentLinkCreatePaymentLinkModel Model { get; set; }

        public string Link { get; set; }

        public string Purse { get; set; }

        public DateTime ValidTill { get; set; }

        public Details()
        {
            Title = SR.PaymentLink_Details_Title;
            ShowAllFabMenuItems = true;
        }

        /// <summary>
        /// No request is made; the fields and actions are built from the preset properties, and a
        /// completed task is returned.
        /// </summary>
        protected override Task LoadData(ApiRequestMode mode)
        {
            var dateStr = ValidTill.ToShortDateString() + " " + ValidTill.ToShortTimeString();
            
            // Built once and captured by both the copy and share commands, so both send the same
            // text.
            var copyMsg = string.Format(SR.PaymentLink_Details_ShareTemplate, Link, Model.Amount, Purse.GetCurrency(), dateStr, Model.Notes);

            // The amount is shown with two decimals, so 5 becomes "5.00" followed by the purse's
            // currency.
            Fields.Add(new DetailsField(SR.PaymentLink_Create_Amount, $"{Model.Amount:0.00} {Purse.GetCurrency()}", true));
            Fields.Add(new DetailsField(SR.PaymentLink_Create_Description, Model.Notes, true));

            var link = new DetailsField(SR.PaymentLink_Details_Link, Link, true, true);
            Fields.Add(link);
            Fields.Add(new DetailsField(SR.PaymentLink_Details_PayTill, dateStr, true));

            AddFabMenuItem(SR.PaymentLink_Create_Copy, ImageHelper.Actions.Copy, new Command(() =>
            {
                Resolver.Resolve<TelleTix.Core.IClipboardService>().CopyToClipboard(copyMsg);

                var msg = string.Format(SR.PaymentLink_Create_ResultTemplate, Link);

                Dialogs.Toast(msg, 2000);
            }));
            AddFabMenuItem(SR.PaymentLink_Create_Share, ImageHelper.Actions.Share, new Command(async () =>
            {
                // The share service is resolved when the action is tapped, not when the page
                // loads.
                await Resolver.Resolve<global::App.Core.Share.IShare>().Share(new global::App.Core.Share.ShareMessage { Text = copyMsg }).ConfigureAwait(false);
            }));

            return Task.CompletedTask;
        }
    }
}
