/*
 * Shows the details of one credit line, chosen by the Wmid and Type properties, which must be set
 * before data is loaded. The constructor builds a toolbar item that opens the CreditLineLoans page
 * for the same Wmid and Type. It also builds a reject/delete command that asks for confirmation,
 * deletes the line and reloads the page. On every load, LoadData fetches the line and rebuilds the
 * field list, the reject/delete item and the bottom button from scratch, based on the line's
 * state. For the Borrow type only, the bottom button either starts acceptance or opens loan
 * creation, and both refresh this page on success.
 */
using App.Core.Exceptions;
using App.Utils.Extensions;
using IO.Swagger.Model;
using System;
using System.Threading.Tasks;
using TelleTix.Controls;
using TelleTix.Controls.Models.DetailsFields;
using TelleTix.Core;
using TelleTix.Core.Model;
using TelleTix.Extensions;
using TelleTix.Pages;
using TelleTix.ViewModels.WmDebt.Credit;
using TelleTix.Views;
using Xamarin.Essentials;
using Xamarin.Forms;
using TalvoTor.Api.Core;
using Resx;

namespace TelleTix.ViewModels.WmDebt
{
    [RegisterViewAttribite(typeof(DetailsListPage<TelleTixDetailsListPageCellTemplateSelector>))]
    public class CreditLine : DetailsViewModelBase
    {
        private readonly QuaritroUserModel _user;
        private readonly Command _rejectCommand;
        /// <summary>
        /// While true, the command's CanExecute predicate returns false, so a second tap cannot
        /// start another delete while one is running.
        /// </summary>
        private bool _isRejecting;
        /// <summary>
        /// Kept in a field rather than added in the constructor, because LoadData removes it and
        /// adds it back on each load depending on the line's state.
        /// </summary>
        private readonly ToolbarItem _rejectTi;

        public string Wmid { get; set; }

        public TalvoTor.Api.Core.WmDebt.CreditOperationTypes Type { get; set; }

        public CreditLine(QuaritroUserModel user)
        {
            _user = user;

            _rejectCommand = new ApiCallCommand(this, async () =>
            {
                try
                {
                    // Borrow gets the reject wording; every other Type gets the delete wording.
                    var confirmMessage = Type == TalvoTor.Api.Core.WmDebt.CreditOperationTypes.Borrow
                        ? SR.WmDebt_CreditLine_DoYouReallyWantToReject
                        : SR.WmDebt_CreditLine_DoYouReallyWantToDelete;

                    var confirmed = await Dialogs.Confirm(confirmMessage).ConfigureAwait(true);

                    if (confirmed)
                    {
                        // The flag is set only after confirmation, so a cancelled dialog never
                        // disables the item, and ChangeCanExecute makes the toolbar ask the
                        // predicate again.
                        _isRejecting = true;
                        _rejectCommand.ChangeCanExecute();

                        await _user.WmDebt.DeleteCreditLine(Wmid, Type).ConfigureAwait(true);
                        // After a successful delete the page reloads, so the new state decides
                        // whether the item and the bottom button still appear.
                        await DoRefresh().ConfigureAwait(true);
                    }
                }
                finally
                {
                    // Runs whether the delete succeeded, threw, or the dialog was declined, so the
                    // item becomes usable again even when an exception escapes.
                    _isRejecting = false;
                    _rejectCommand.ChangeCanExecute();
                }
            }, s => !_isRejecting);

            var loansCommand = new Command(async () =>
            {
                await Navigation.PushAsync<CreditLineLoans>((vm, p) =>
                {
                    vm.Icon = TelleTix.ImageHelper.Tabs.WmDebtClCurrentLoans;
                    vm.Wmid = Wmid;
                    vm.Type = Type;
                }).ConfigureAwait(false);
            });

            AddToolbarItem(new ToolbarItem
            {
                Text = SR.WmDebt_CreditLineLoans_Title,
                IconImageSource = "assets/all/toolbar/toolbar_history.png",
                Command = loansCommand
            });

            _rejectTi = new ToolbarItem
            {
                Text = SR.WmDebt_CreditLine_Delete,
                IconImageSource = "assets/all/toolbar/toolbar_delete.png",
                Command = _rejectCommand
            };
        }

        protected override async Task LoadData(Api.Core.ApiRequestMode mode)
        {
            var cl = await _user.Execute(
                new TalvoTor.Api.Requests.WmDebt.CreditLines.GetCreditLineRequest(Wmid, Type)).ConfigureAwait(true);

            // A line that is not opened stops initialisation with an error instead of showing
            // empty fields.
            if (!cl.IsOpened)
            {
                throw new ViewModelInitException(SR.WmDebt_CreditLine_NoCreditLine);
            }

            // This reset lets a refresh, such as the one after a delete or an acceptance, start
            // from an empty state without duplicating fields or toolbar items.
            Fields.Clear();
            ToolbarItems.Remove(_rejectTi);
            HideMainAction();
            BottomFloatingField = null;

            string corrTypeString;
            // The title and the counterparty label come from the fetched cl.Type, not from the
            // Type property. For example, NUMBER_0 gives the borrow title and labels the
            // counterparty as the lender.
            if (cl.Type == TalvoTorWebModelsWmDebtCreditLine.TypeEnum.NUMBER_0)
            {
                Title = SR.WmDebt_CreditLine_TitleBorrow;
                corrTypeString = SR.WmDebt_CreditLine_Lender;
            }
            else
            {
                Title = SR.WmDebt_CreditLine_TitleLend;
                corrTypeString = SR.WmDebt_CreditLine_Borrower;
            }

            // The counterparty row can be tapped to navigate to its Wmid.
            var corrField = new ImageField(cl.CorrWmid.GetCorrIcon(), corrTypeString, cl.GetCorrText(), true)
            {
                NavigateCommand = NavigationHelper.CreateNavigateWmidCommand(cl.CorrWmid)
            };
            Fields.Add(corrField);
            Fields.Add(new DetailsField(SR.WmDebt_CreditLine_Purse, cl.Purse));
            Fields.Add(new DetailsField(SR.WmDebt_CreditLine_AmountMax, cl.AmountString));
            Fields.Add(new DetailsField(SR.WmDebt_CreditLine_ReturnPeriod, cl.ReturnPeriodString));
            Fields.Add(new DetailsField(SR.WmDebt_CreditLine_ReturnPercent, cl.ReturnPercentString));
            Fields.Add(new DetailsField(SR.WmDebt_CreditLine_ReturnPeriodicity, cl.ReturnPeriodicityString));
            Fields.Add(new DetailsField(SR.WmDebt_CreditLine_CreateDate, cl.CreateDate.FormatLocal()));
            Fields.Add(new DetailsField(SR.WmDebt_CreditLine_UpdateDate, cl.UpdateDate.FormatLocal()));

            var image = cl.GetStatusImage();
            // When the status has no image, the state is shown as a plain text field instead.
            var stateField = image != null
                ? new ImageField(cl.GetStatusImage(), SR.WmDebt_CreditLine_State, cl.StateDescription)
                : new DetailsField(SR.WmDebt_CreditLine_State, cl.StateDescription);
            Fields.Add(stateField);

            // Reject or delete is offered only while the line waits for acceptance or is active; in any other state
            // the item stays removed.
            switch ((TalvoTor.Api.Core.WmDebt.CreditLineStates)cl.State)
            {
                case TalvoTor.Api.Core.WmDebt.CreditLineStates.WaitingForAccept:
                case TalvoTor.Api.Core.WmDebt.CreditLineStates.Active:
                    // The label comes from the Type property: Lend shows "delete", any other type
                    // shows "reject".
                    _rejectTi.Text = Type == TalvoTor.Api.Core.WmDebt.CreditOperationTypes.Lend ? SR.WmDebt_CreditLine_Delete : SR.WmDebt_CreditLine_Reject;
                    AddToolbarItem(_rejectTi);
                    break;
            }

            // Only the borrowing side gets a bottom button. For Lend, BottomFloatingField keeps
            // the null set during the reset above.
            if (Type == TalvoTor.Api.Core.WmDebt.CreditOperationTypes.Borrow)
            {
                switch ((TalvoTor.Api.Core.WmDebt.CreditLineStates)cl.State)
                {
                    case TalvoTor.Api.Core.WmDebt.CreditLineStates.WaitingForAccept:
                        // Acceptance has two steps: the initiate call with security data, then a
                        // ConfirmAccept page that receives the server's response. If the user
                        // declines the first dialog, the method returns before any API call.
                        BottomFloatingField = new TelleTixButtonField(SR.WmDebt_CreditLine_AcceptTrustLimit, new ApiCallCommand(this, async () =>
                         {
                             var confirmed = await Dialogs.Confirm(SR.WmDebt_CreditLine_AcceptConfirm).ConfigureAwait(true);
                             if (!confirmed)
                             {
                                 return;
                             }

                             var req = new TalvoTorWebModelsWmDebtAcceptCreditLineModel(ConfirmableFormInitViewModelBase.GetSecurityData());
                             var res = await _user.WmDebt.AcceptCreditLineInitiate(cl.CorrWmid, req).ConfigureAwait(true);

                             await Navigation.PushAsync<CreditLines.ConfirmAccept>((v, page) =>
                             {
                                 v.Details = res;
                                 // On success this page reloads, so the line's new state replaces
                                 // this button, for example with "get a loan" once the line
                                 // becomes Active.
                                 v.AddSuccessCallback(async () => await DoRefresh());
                             }).ConfigureAwait(true);
                         }));
                        break;
                    case TalvoTor.Api.Core.WmDebt.CreditLineStates.Active:
                        BottomFloatingField = new TelleTixButtonField(SR.WmDebt_CreditLine_GetALoan, new ApiCallCommand(this, async () =>
                        {
                            await Navigation.PushAsync<Create>((v, page) =>
                            {
                                // The Create page receives the credit line object fetched by this
                                // particular load.
                                v.CreditLine = cl;
                                v.AddSuccessCallback(async () => await DoRefresh());
                            }).ConfigureAwait(true);
                        }));
                        break;
                }
            }
        }
    }
}
