/*
 * Shows the result of an SBP QR-code top-up as read-only fields: a payment-system banner, the
 * purse, the amount with its currency, a QR code built from Url, and a hint. Index sets Purse,
 * Url, Amount and Currency when it pushes this page, and LoadData only builds fields from those
 * values.
 */
using System.Threading.Tasks;
using App.Core.Model;
using App.Utils.Extensions;
using Api.Core;
using IO.Swagger.Model;
using TelleTix.Controls.Models.DetailsFields;
using TelleTix.Controls.Models.FormFields;
using static TelleTix.GuiHelper;
using TelleTix.Pages;

namespace TelleTix.ViewModels.TopupFromSbp
{
    [RegisterViewAttribite(typeof(FieldListFormPage))]
    public class QrCode : FormViewModelBase
    {
        public string Purse { get; set; }
        public string Url { get; set; }
        public decimal Amount { get; set; }
        public string Currency { get; set; }

        public QrCode()
        {
            Title = Resx.SR.TopupFromSbp_Index_Title;

            // There is nothing to submit here, so submission and the main action are turned off
            // and SubmitAction does nothing.
            CanBeSubmitted = false;
            MainActionVisible = false;
        }

        protected override async Task LoadData(ApiRequestMode mode)
        {
            AddField(new ImageOneRowTextDisplayField { Value = Resx.SR.TopupFromSbp_Qr_QuickPaymentSystem, Source = ImageHelper.Telepay.Operators.Sbp });

            AddField(new OneRowTextDisplayField { Value = Purse, Label = Resx.SR.Card_Attach_Purse });

            // The amount is formatted and followed by the currency code in a single text value,
            // coloured as a positive amount.
            AddField(new OneRowTextDisplayField
            { 
                Value = $"{Amount.Format()} {Currency}",
                Label = Resx.SR.TopupFromCard_Index_Amount,
                TextColor = Colors.PositiveAmountColor
            });

            AddField(new QrCodeFormPart(Url));

            AddField(new AlertTappableField { Value = Resx.SR.TopupFromSbp_QrCode_Hint, HorizontalAlignment = Xamarin.Forms.LayoutOptions.Center });
        }

        protected override Task SubmitAction()
        {
            return Task.CompletedTask;
        }
    }
}
