/*
 * Shows a bid next to the new bid proposed to split off from it, and submits the split once the
 * user confirms. The constructor disables the form. LoadData adds read-only fields in a fixed
 * order, first the current bid from Item and InitialTool and then the new bid from PayAmount,
 * ReceiveAmount, ToPurse and CurrentTool, and only then enables the form. These properties must
 * therefore be set before LoadData runs. SubmitAction sends the split, runs the success callback,
 * shows a toast and removes this page.
 */
using System;
using App.Extensions;
using App.Utils.Extensions;
using Api.Core;
using TelleTix.Core.Extensions;
using TelleTix.Core.Model;
using TelleTix.Pages;
using System.Threading.Tasks;
using TelleTix.Controls.Models.FormFields;
using TelleTix;
using Xamarin.Forms;
using static TelleTix.GuiHelper;
using Resx;

namespace TelleTix.ViewModels.TelsaNex.Split
{
    [RegisterViewAttribite(typeof(FieldListFormPage))]
    public class Confirm : FormViewModelBase
    {
        /// <summary>
        /// This user supplies the TelsaNex client that SubmitAction calls.
        /// </summary>
        private readonly QuaritroUserModel _user;

        public decimal PayAmount { get; set; }

        public string ToPurse { get; set; }

        public int ToPurseSystemId { get; set; }

        public decimal ReceiveAmount { get; set; }

        public IO.Swagger.Model.TalvoTorWebModelsTelsaNexExchangeTypeModel InitialTool { get; set; }

        public IO.Swagger.Model.TalvoTorWebModelsTelsaNexExchangeTypeModel CurrentTool { get; set; }

        public IO.Swagger.Model.TalvoTorWebModelsTelsaNexMyQueryModel Item { get; set; }

        /// <summary>
        /// Up to four decimals with trailing zeros dropped, so 0.04 prints as "0.04" and 1/3 as
        /// "0.3333".
        /// </summary>
        private const string RateFormat = "0.####";

        public Confirm(QuaritroUserModel user)
            : base()
        {
            _user = user;
            Title = SR.TelsaNex_Split_Title;
            DisableForm();
        }

        protected override async Task LoadData(ApiRequestMode mode)
        {
            AddField(new SectionHeaderField()
            {
                Label = SR.TelsaNex_Split_CurrentBid,
            });

            AddField(new OneRowTextDisplayField(SR.TelsaNex_MyOffer_AmountIn,
                Item.AmountIn.Format() + " " + InitialTool.GetInName()));

            AddField(new OneRowTextDisplayField(SR.TelsaNex_MyOffer_AmountOut,
                Item.AmountOut.Format() + " " + InitialTool.GetOutName()));

            AddField(new OneRowTextDisplayField()
            {
                Label = SR.Exchange_Index_ToPurse,
                Value = Item.OutPurse,
            });

            AddField(new OneRowTextDisplayField(SR.TelsaNex_Split_Rate,
                Item.GetMainRate(InitialTool.RateType).FormatDecimal())
            {
                Hint = InitialTool.GetRateHint(),
            });

            AddField(new SectionHeaderField()
            {
                Label = SR.TelsaNex_Split_NewBid,
            });

            // F2 rounds to two decimals, so 12.3456 prints as "12.35".
            AddField(new OneRowTextDisplayField()
            {
                Label = SR.TelsaNex_Split_PayAmount,
                TextColor = Colors.NegativeAmountColor,
                Value = $"{PayAmount:F2} {CurrentTool.GetInName()}",
            });

            AddField(new OneRowTextDisplayField()
            {
                Label = SR.TelsaNex_Create_ReceiveAmount,
                TextColor = Colors.PositiveAmountColor,
                Value = $"{ReceiveAmount:F2} {CurrentTool.GetOutName()}",
            });

            AddField(new OneRowTextDisplayField()
            {
                Label = SR.Exchange_Index_ToPurse,
                Value = ToPurse,
            });

            // With RateType 1, paying 100 to receive 4 gives a rate of 25; any other type gives
            // 0.04. A zero divisor throws DivideByZeroException, and the form then stays disabled.
            var rate = CurrentTool.RateType == 1
                ? PayAmount / ReceiveAmount
                : ReceiveAmount / PayAmount;

            AddField(new OneRowTextDisplayField()
            {
                Label = SR.TelsaNex_Split_Rate,
                Value = rate.ToString(RateFormat),
                Hint = CurrentTool.GetRateHint()
            });

            EnableForm();
        }

        protected override async Task SubmitAction()
        {
            var model = new IO.Swagger.Model.TalvoTorWebModelsTelsaNexSplitModel(ToPurse, ToPurseSystemId,
                PayAmount, ReceiveAmount, CurrentTool.Id);

            // If the split call throws, the callback, toast and page removal after it do not run.
            // ConfigureAwait(true) resumes on the captured context for the steps that follow.
            await _user.TelsaNex.Split(Item.Id, model, CurrentTool.Id)
                .ConfigureAwait(true);

            await GetSuccessCallback().ConfigureAwait(true);

            Dialogs.Toast(SR.TelsaNex_Split_Splitted, 2000);

            // ConfigureAwait(false) is used here because no code runs after this await.
            await Navigation.RemoveAsync(this, false).ConfigureAwait(false);
        }
    }
}
