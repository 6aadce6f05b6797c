/*
 * Loads one transaction by Id and optional pseudo-purse and builds a details page from it: a
 * status field, labelled text rows, navigation buttons and one floating bottom button. LoadData
 * fetches the record into DataSource, clears the earlier header fields, then rebuilds the whole
 * layout, so each refresh replaces the previous one. The return and finish commands built in the
 * constructor share the _isRejecting flag, which disables both while a return is being confirmed
 * and sent. Id and PseudoPurse are set before loading, and IsEqual matches pages on exactly those
 * two values.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using TelleTix.Controls.Models.DetailsFields;
using TelleTix.Core;
using TelleTix.Core.Model;
using TelleTix.Pages;
using TelleTix.Views;
using TelleTix.ViewModels.Credit;
using TelleTix.ViewModels.IncomeInvoices;
using TelleTix.ViewModels.WmToPurse;
using TelleTix.ViewModels.Market;
using TelleTix.ViewModels.OutgoingInvoices;
using TelleTix.ViewModels.Telepay;
using TalvoTor.Api.Core.PseudoPurses;
using Xamarin.Forms;
using TelleTix.Controls;
using TelleTix.Controls.Models;
using Resx;
using TelleTix.Extensions;
using App.Utils.Extensions;

namespace TelleTix.ViewModels.Transactions.Details
{
    [RegisterViewAttribite(typeof(DetailsListPage<TelleTixDetailsListPageCellTemplateSelector>))]
    public class Index : DetailsViewModelBase
    {
        /// <summary>
        /// возвращение оплаты
        /// </summary>
        private readonly Command _returnCommand;
        /// <summary>
        /// завершение оплаты
        /// </summary>
        private readonly Command _finishCommand;

        /// <summary>
        /// True only during the return flow; both commands' can-execute predicates read it.
        /// </summary>
        private bool _isRejecting;

        public long Id { get; set; }
        public PseudoPurseId PseudoPurse { get; set; }
        readonly QuaritroUserModel _user;
        public IO.Swagger.Model.TalvoTorWebModelsTransactionsTransaction DataSource { get; private set; }

        public Index(QuaritroUserModel user)
        {
            _user = user;
            PopOnInitException = true;
            Title = " ";

            _returnCommand = new ApiCallCommand(this, async () =>
           {
               try
               {
                   // The flag is raised and both commands notified before the dialog opens, so
                   // both buttons stay disabled for the whole confirm-and-call span.
                   _isRejecting = true;
                   _returnCommand.ChangeCanExecute();
                   _finishCommand.ChangeCanExecute();
                    if (await Dialogs.Confirm(SR.Transaction_Details_DoYouReallyWantToReturn).ConfigureAwait(true))
                   {
                       // With no PseudoPurse, a null system id is passed.
                       await _user.Transactions.Return(Id, PseudoPurse?.SystemId).ConfigureAwait(true);
                       Dialogs.Toast(SR.Transaction_Return_Success, 2000);
                       // Reloading after a successful return rebuilds the buttons from the
                       // transaction's new state.
                       await this.DoRefresh().ConfigureAwait(true);
                   }
               }
               finally
               {
                   // Runs even when the user declines or the call throws, so the buttons never
                   // stay disabled.
                   _isRejecting = false;
                   _returnCommand.ChangeCanExecute();
                   _finishCommand.ChangeCanExecute();
               }
           }, s => !_isRejecting);

            // Unlike return, finish asks nothing and only opens the Finish page with this page's
            // Id and PseudoPurse.
            _finishCommand = new ApiCallCommand(this, async () =>
            {
                await this.Navigation.PushAsync<Finish>((v, page) =>
                {
                    v.Id = Id;
                    v.PseudoPurse = PseudoPurse;
                }, false).ConfigureAwait(false);
            }, s => !_isRejecting);
        }


        protected override async Task LoadData(Api.Core.ApiRequestMode mode)
        {
            // A null PseudoPurse sends system id 0 and a null name; ConfigureAwait(true) keeps the
            // rest on the captured context because it updates page fields.
            this.DataSource = await _user.Transactions.Get(Id, PseudoPurse?.SystemId ?? 0, PseudoPurse?.Name).ConfigureAwait(true);

            var tran = this.DataSource;
            // Without this a refresh would append a second copy of every header field.
            ClearHeaderFields();
            // Missing ids become 0, and the lambdas below capture these values.
            var telepayPaymentId = tran.TelepayPaymentId.GetValueOrDefault();
            var telepayContractorId = tran.TelepayContractorId.GetValueOrDefault();
            var marketHistoryId = tran.InnerRequestId.GetValueOrDefault();

            // SetButton replaces BottomFloatingField, so the last call wins: Refresh stays only
            // when none of the checks below match.
            SetButton(SR.Common_Refresh, this.RefreshCommand);

            // Order matters: a transaction both confirmation-allowed and rejectable gets Confirm,
            // not Reject.
            if (tran.IsConfirmationAllowed == true)
                SetButton(SR.Transaction_Details_ConfirmBtn, _finishCommand);
            else if (tran.IsRejectable == true)
                SetButton(SR.Transaction_Details_RejectBtn, _returnCommand);
            else if (tran.IsConfirmable() || tran.IsExecutable() || tran.CancellationAvailable == true)
            {
                SetButton(SR.Transaction_Details_ConfirmBtn, _finishCommand);
            }


            this.AddHeaderField(new StatusField
            {
                TargetClassName = nameof(TransactionStatusController),
                Object = tran
            });
            Title = tran.IsIncome ? SR.Transaction_Details_Title_Incoming : string.Format(SR.Transaction_Details_Title_Outgoing, tran.Id);
            // Rows whose value is null or empty are skipped, e.g. a transaction without a
            // protection code shows no such row.
            foreach (var (label, value) in new[]
            {
                (SR.Transaction_Details_Id, tran.Id.ToString()), (SR.Transaction_Create_Amount, $"{tran.Amount.Format()} {tran.Purse.GetCurrency()}"),
                (SR.Transaction_Details_Correspondent, tran.GetCorrText()), (SR.Transaction_Details_MyPurse, tran.Purse),
                (SR.Transaction_Details_CorrespondentPurse, tran.CorrPurse), (SR.Transaction_Details_Description, tran.Purpose),
                (SR.Transaction_Details_Created, tran.CreateDate.FormatLocal()), (SR.Transaction_Details_ProtectionCode, tran.ProtectionCode),
            })
                if (!string.IsNullOrEmpty(value))
                    AddHeaderField(new DetailsField(label, value, true));

            Action telepayAction = async () => await this.Navigation.PushAsync<TelleTix.ViewModels.Telepay.Payment>((vm, p) =>
            {
                vm.Id = telepayPaymentId;
                vm.ContractorId = telepayContractorId;
            }, false).ConfigureAwait(false);

            // This branch navigates to the payment page at once during load instead of adding a
            // button; the branches are exclusive, so such a transaction gets no market or invoice
            // button.
            if (tran.Type == "Модуль" && tran.TelepayPaymentId != null)
            {
                telepayAction();
            }
            else if (tran.OuterRequestId != null)
            {
                // The button is always added, but is hidden unless MarketStatus equals the fixed
                // status string.
                this.AddHeaderField(new ButtonField(SR.Transaction_Details_ShowPaymentBtn, async () => await this.Navigation.PushAsync<PurchaseDetails>((v, page) =>
                {
                    v.HistoryItemId = marketHistoryId;
                }, false).ConfigureAwait(false))
                {
                    IsVisible = tran.MarketStatus == "Успешно отправлен"
                });
            }
            else if (tran.InvoiceId != 0)
            {
                AddHeaderField(new ButtonField(SR.Transaction_Details_ShowInvoiceBtn, async () =>
                {
                    // Income transactions open the outgoing-invoice details with a pseudo-purse,
                    // others open the incoming-invoice details with just a system id.
                    if (tran.IsIncome)
                    {
                        await this.Navigation.PushAsync<OutgoingInvoices.Details>((vm, p) =>
                        {
                            vm.Id = tran.InvoiceId;
                            vm.PseudoPurse = new PseudoPurseId(tran.SystemId, tran.Purse);
                        }, false).ConfigureAwait(false);
                    }
                    else
                    {
                        await this.Navigation.PushAsync<IncomeInvoices.Details>((vm, p) =>
                        {
                            vm.Id = tran.InvoiceId;
                            vm.SystemId = tran.SystemId;
                        }, false).ConfigureAwait(false);
                    }
                }));
            }

            // The credit buttons are added only for a user whose purses are registered; the
            // Telepay pay button also requires a self-payment.
            if (_user.Purses.IsRegistered)
            {
                AddHeaderField(new ButtonField(SR.Sender_DetailsTransactionsBtn, async () => await this.Navigation.PushAsync<TelleTix.ViewModels.Credit.ListViewModel>((vm, p) => vm.Item = tran, false).ConfigureAwait(false)));
                AddHeaderField(new ButtonField(SR.Transaction_Details_ShowPaymentByCreditsBtn, async () => await this.Navigation.PushAsync<TelleTix.ViewModels.Credit.Index>((vm, p) => vm.Id = this.Id, false).ConfigureAwait(false)));

                if (tran.IsSelfPayment == true)
                    AddHeaderField(new ButtonField(SR.Transaction_Details_ShowPaymentByTelepayBtn, async () => await this.Navigation.PushAsync<Telepay.Pay>((page, p) => page.PayDataSource = new Telepay.PayDataSource { PaymentId = telepayPaymentId }, false).ConfigureAwait(false)));
            }

            // Both purse buttons can appear together when both flags are true; the bool passed to
            // WmToPurseDataSource tells the direction apart.
            if (tran.IsWmToPurse == true)
            {
                this.AddHeaderField(new ButtonField(SR.Transaction_Details_ShowPurseBtn, async () =>
                {
                    await this.Navigation.PushAsync<WmToPurse.Index>(
                    (vm, page) =>
                    {
                        vm.DataSource = new WmToPurseDataSource(tran, false);
                    }, false).ConfigureAwait(false);
                }));
            }
            if (tran.IsWmFromPurse == true)
            {
                this.AddHeaderField(new ButtonField(SR.Transaction_Details_ShowPurseBtn, async () =>
                    await this.Navigation.PushAsync<WmToPurse.Index>((vm, page) =>
                    {
                        vm.DataSource = new WmToPurseDataSource(tran, true);
                    }, false).ConfigureAwait(false)));
            }
        }

        /// <summary>
        /// Each call swaps in a new floating button bound to the given command.
        /// </summary>
        private void SetButton(string text, Command c)
        {
            this.BottomFloatingField = new TelleTixButtonField(text, c);
        }

        /// <summary>
        /// Anything not an Index is never equal; otherwise both Id and PseudoPurse must match.
        /// </summary>
        public override bool IsEqual(ViewModelBase obj)
        {
            var other = obj as Index;
            if (other == null)
                return false;

            return other.Id == Id && other.PseudoPurse == this.PseudoPurse;
        }
    }
}
