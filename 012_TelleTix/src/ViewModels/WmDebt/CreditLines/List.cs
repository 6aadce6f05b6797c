/*
 * Turns credit lines into list items and defines a root page with two tabs that share the List
 * view model, one set to Loan and one to Invest. Each item gets its text, icons and context
 * actions from the credit line, the user and the owning List. Which actions appear depends on the
 * list's Type and the line's state. Every action calls the user's WmDebt service and then runs the
 * list's RefreshCommand. Tapping an item opens the CreditLine page for that correspondent.
 */
using System;

using System.Collections.Generic;

using TalvoTor.Api.Core.WmDebt;
using TelleTix.Core.Model;
using Xamarin.Forms;

namespace TelleTix.ViewModels.WmDebt.CreditLines
{
    public class CreditLineListItem : DetailsListItemBase
    {
        public IO.Swagger.Model.TalvoTorWebModelsWmDebtCreditLine Item { get; set; }

        /// <summary>
        /// vm is the list that holds this item. Its Type decides the labels and actions, and its
        /// RefreshCommand reloads the list after a change.
        /// </summary>
        public CreditLineListItem(IO.Swagger.Model.TalvoTorWebModelsWmDebtCreditLine p, QuaritroUserModel user, List vm)
        {
            DateText = $"{Resx.SR.WmDebt_Tender_Offers_UpTo} {p.ReturnPeriodString}, {Resx.SR.WmDebt_Tender_Index_ReturnPeriodicity} {p.ReturnPeriodicityString}";
            FormattedTextFunc = () => Extensions.GetCorrListItemTitleExtensions.GetCorrListItemTitle(p);
            FormattedDetailsFunc = () => Extensions.GetCorrListItemTitleExtensions.GetCorrListItemContent(p, user.Wmid);
            ImagePath = ImageExtensions.GetCorrIcon(p.CorrWmid);
            StatusImage = ImageExtensions.GetStatusImage(p);
            Item = p;

            var type = vm.Type;
            // The raw State number is cast to CreditLineStates so it can be compared with the
            // named states below.
            var state = (CreditLineStates)p.State;
            // Accept is offered only in Loan lists, and only while the line waits for acceptance.
            if (type == CreditOperationTypes.Loan && state == CreditLineStates.WaitingForAccept)
            {
                AddContextAction(new Xamarin.Forms.MenuItem()
                {
                    Text = Resx.SR.WmDebt_CreditLine_Accept, 
                    IconImageSource = TelleTix.ImageHelper.Toolbar.Ok, 
                    Command = new TelleTix.Core.ApiCallCommand(async () =>
                    {
                        if (await TelleTix.Core.Dialogs.UserDialogsHelper.Confirm(Resx.SR.WmDebt_CreditLine_AcceptConfirm))
                        {
                            // Starts acceptance with security data from
                            // ConfirmableFormInitViewModelBase. The result goes to the
                            // ConfirmAccept page, and the list refreshes only through that page's
                            // success callback.
                            var res = await user.WmDebt.AcceptCreditLineInitiate(Item.CorrWmid, new IO.Swagger.Model.TalvoTorWebModelsWmDebtAcceptCreditLineModel(ConfirmableFormInitViewModelBase.GetSecurityData()));
                            await Navigation.PushAsync<ConfirmAccept>((v, page) =>
                            {
                                v.Details = res;
                                v.AddSuccessCallback(async () =>
                                {
                                    vm.RefreshCommand?.Execute(null);
                                });
                            });
                        }
                    })
                });
            }

            // Offered in either list type while the line is Waiting or WaitingForAccept, so a
            // waiting-for-accept line in a Loan list shows both Accept and this action. Loan lists
            // label it Reject; other lists label it Delete.
            if (state == CreditLineStates.Waiting || state == CreditLineStates.WaitingForAccept)
            {
                AddContextAction(new Xamarin.Forms.MenuItem()
                {
                    Text = type == CreditOperationTypes.Loan ? Resx.SR.WmDebt_CreditLine_Reject : Resx.SR.WmDebt_CreditLine_Delete, 
                    IconImageSource = "assets/all/toolbar/toolbar_delete.png",
                    IsDestructive = true,
                    Command = new TelleTix.Core.ApiCallCommand(async () =>
                    {
                        if (await TelleTix.Core.Dialogs.UserDialogsHelper.Confirm(type == CreditOperationTypes.Loan ? Resx.SR.WmDebt_CreditLine_DoYouReallyWantToReject : Resx.SR.WmDebt_CreditLine_DoYouReallyWantToDelete))
                        {
                            // The refresh runs only after the delete call has finished.
                            await user.WmDebt.DeleteCreditLine(p.CorrWmid, type);
                            vm.RefreshCommand?.Execute(null);
                        }
                    })
                });
            }
        }

        public override bool Equals(object obj)
        {
            var to = (CreditLineListItem)obj;
            return to != null && Equals(to);
        }

        /// <summary>
        /// Two items are equal when correspondent, state and currency match and the base comparison
        /// agrees, so an item counts as different once its state changes.
        /// </summary>
        private bool Equals(CreditLineListItem to) => Item.CorrWmid == to.Item.CorrWmid && Item.State == to.Item.State && Item.Currency == to.Item.Currency && base.Equals(to);

        protected override System.Threading.Tasks.Task Navigate() => Navigation.PushAsync<CreditLine>((v, page) =>
        {
            v.Wmid = Item.CorrWmid;
            // TypeEnum NUMBER_0 opens as Borrow, and any other value opens as Lend.
            v.Type = Item.Type == IO.Swagger.Model.TalvoTorWebModelsWmDebtCreditLine.TypeEnum.NUMBER_0 ? CreditOperationTypes.Borrow : CreditOperationTypes.Lend;
        });
    }

    /// <summary>
    /// A root page with two tabs of the same List type. Each tab's setup callback sets its own icon
    /// and operation Type.
    /// </summary>
    [Pages.RegisterViewAttribite(typeof(Pages.RootPageBase))]
    public class CreditLinesRoot : RootViewModelBase
    {
        public CreditLinesRoot() : base()
        {
            Title = Resx.SR.WmDebt_CreditLinesRoot_Title;

            // The borrow tab lists Loan operations.
            Tabs.Add(new TabModel(this, typeof(List), (t, p) =>
            {
                var vm = (List)t;
                vm.Icon = "assets/all/tabs/tabs_debt_trustme.png";
                vm.Type = CreditOperationTypes.Loan;
            }, Resx.SR.WmDebt_CreditLinesRoot_BorrowTitle));

            // The lend tab lists Invest operations.
            Tabs.Add(new TabModel(this, typeof(List), (t, p) =>
            {
                var vm = (List)t;
                vm.Icon = "assets/all/tabs/tabs_debt_itrust.png";
                vm.Type = CreditOperationTypes.Invest;
            }, Resx.SR.WmDebt_CreditLinesRoot_LendTitle));
        }
    }
}
