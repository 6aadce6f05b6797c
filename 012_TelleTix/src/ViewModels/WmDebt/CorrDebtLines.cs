/*
 * Shows the credit lines between the signed-in user and one counterparty, identified by Wmid, in
 * both directions as a read-only form. LoadData fetches the IOwe and OweMe lines concurrently,
 * then adds a section header and a CreditLinePart for each. An opened line gets a tappable details
 * link that opens CreditLine with the matching type. If the user's own line is not opened, a
 * floating button leads to the creation page instead.
 */
using System.Threading.Tasks;
using Resx;
using Api.Core;
using TelleTix.Core;
using TelleTix.Core.Model;
using TelleTix.Pages;
using TalvoTor.Api.Requests.WmDebt.CreditLines;
using TelleTix.Controls.Models;
using TelleTix.Controls;
using IO.Swagger.Api;
using IO.Swagger.Model;
using Xamarin.Forms;
using TelleTix.Controls.Models.FormFields;
using static TelleTix.GuiHelper;

namespace TelleTix.ViewModels.WmDebt
{
    [RegisterViewAttribite(typeof(FieldListFormPage))]
    public class CorrDebtLines : FormViewModelBase
    {
        #region Fields

        readonly QuaritroUserModel _user;
        /// <summary>
        /// LoadData builds both requests from Wmid, so it has to be set before loading runs.
        /// </summary>
        string wmid;

        // В этой части будут лимит(-ы) и оборот(-ы) от меня к контрагенту
        CompositeFormPart _meToCorr;

        // В этой части будут лимит(-ы) и оборот(-ы) от контрагента ко мне
        CompositeFormPart _corrToMe;

        #endregion

        #region Properties

        public string Wmid
        {
            get => wmid;
            set => SetProperty(ref wmid, value);
        }

        #endregion

        public CorrDebtLines(QuaritroUserModel user)
        {
            _user = user;
            Title = SR.WmDebt_CorrDebtLines_Title;
            MainActionVisible = false;
            // The form only displays data; SubmitAction is empty and the main action is hidden.
            DisableForm();
        }

        protected override async Task LoadData(ApiRequestMode mode)
        {
            var meToCorr = _user.Execute(new GetCreditLineRequest(Wmid, TalvoTor.Api.Core.WmDebt.CreditOperationTypes.IOwe));
            var corrToMe = _user.Execute(new GetCreditLineRequest(Wmid, TalvoTor.Api.Core.WmDebt.CreditOperationTypes.OweMe));
            // ConfigureAwait(true) resumes on the captured context, so the field changes below run
            // there.
            await Task.WhenAll(meToCorr, corrToMe).ConfigureAwait(true);

            // Первая часть - долг к контрагенту
            AddField(new SectionHeaderField { Label = SR.WmDebt_CorrDebtLines_PartYouToCorr_Title });
            _meToCorr = new CreditLinePart(meToCorr.Result);
            AddField(_meToCorr);
            // Comparing with true means both null and false count as not opened and fall to the
            // else branch.
            if (meToCorr.Result.IsOpened == true)
            {
                var label = new FormattedString();
                label.Spans.Add(new Span { Text = SR.WmDebt_CorrDebtLines_Details, ForegroundColor = Colors.LinkColor });
                // The user's debt to the counterparty opens the details page as Borrow.
                AddField(new TappableLabelField { Value = label, TapCommand = new Command(async () => await Navigation.PushAsync<CreditLine>((v, p) => { v.Wmid = Wmid; v.Type = TalvoTor.Api.Core.WmDebt.CreditOperationTypes.Borrow; }).ConfigureAwait(false)) });
            }
            else
                BottomFloatingField = new TelleTixButtonField(SR.WmDebt_CorrDebtLines_OpenCreditLine, new ApiCallCommand(this, async () => await Navigation.PushAsync<TelleTix.ViewModels.WmDebt.CreditLines.Create>((v, p) => { v.Wmid = Wmid; }).ConfigureAwait(false)));

            // Вторая часть - долг контрагента ко мне
            AddField(new SectionHeaderField { Label = SR.WmDebt_CorrDebtLines_PartCorrToYou_Title });
            _corrToMe = new CreditLinePart(corrToMe.Result);
            AddField(_corrToMe);
            // Only the details link is offered here; this direction gets no create button.
            if (corrToMe.Result.IsOpened == true)
            {
                var label = new FormattedString();
                label.Spans.Add(new Span { Text = SR.WmDebt_CorrDebtLines_Details, ForegroundColor = Colors.LinkColor });
                AddField(new TappableLabelField { Value = label, TapCommand = new Command(async () => await Navigation.PushAsync<CreditLine>((v, p) => { v.Wmid = Wmid; v.Type = TalvoTor.Api.Core.WmDebt.CreditOperationTypes.Lend; }).ConfigureAwait(false)) });
            }
        }

        protected override Task SubmitAction()
        {
            return Task.CompletedTask;
        }
    }
}
