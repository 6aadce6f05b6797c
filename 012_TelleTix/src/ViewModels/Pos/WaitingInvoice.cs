/*
 * Waits for a POS invoice. On load it sends the initiate request again, and if an invoice id comes
 * back at once it opens the invoice payment page. Otherwise it stores the returned order id and
 * polls its state every two seconds on the main thread until an invoice appears, then acts on that
 * invoice's state. The _continue flag is shared by the cancel command, the load and the poll loop.
 * Cancel clears it, and each step rechecks it after every await so a result that arrives late is
 * ignored.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using App.Core;
using App.ViewModels.Pos;
using Api.Core;
using Api.Core.Requests.Pos;
using IO.Swagger.Model;
using TelleTix.Core.Model;
using TelleTix.Core.Extensions;
using TelleTix.Extensions;
using TelleTix.Pages;
using Resx;
using TelleTix.ViewModels.PayInvoice;
using TelleTix.Core.Mvvm;
using Xamarin.Forms;

namespace TelleTix.ViewModels.Pos
{
    [RegisterViewAttribite(typeof(Pages.WaitingPage))]
    public class WaitingInvoice : WaitingViewModel
    {
        private readonly QuaritroUserModel _user;
        public decimal Amount { get; set; }
        public byte Crc { get; set; }
        public long OrderId { get; set; }
        public string? PosId { get; set; }
        public int AgentId { get; set; }

        public long InnerOrderId { get; set; }

        public WaitingInvoice(QuaritroUserModel user)
        {
            _user = user;
            Title = SR.WaitingPage_Title;
            CancelCommand = new Command(async () =>
            {
                // Cleared before removal so an in-flight load or poll stops at its next check
                // instead of navigating.
                _continue = false;
                await base.Navigation.RemoveAsync(this, true).ConfigureAwait(false);
            });
            Text = SR.Pos_Waiting_Text;
        }
        
        /// <summary>
        /// True until cancel or the first positive invoice id in the poll loop; once false it is
        /// never set back to true.
        /// </summary>
        private bool _continue = true;

        protected override async System.Threading.Tasks.Task LoadData(ApiRequestMode mode)
        {
            var value = new TalvoTorWebModelsPosInitiateModel
            {
                Amount = Amount,
                AgentId = AgentId,
                PosId = PosId,
                Crc = Crc,
                OrderId = OrderId
            };

            var res = await _user!.Execute(new InitiatePaymentRequest(value));

            // If the user cancelled while the request was in flight, the response is discarded.
            if (!_continue)
                return;

            if (res.InvoiceId > 0)
            {
                await Navigation.PushAsync<PayInvoice.Index>((vm, page) =>
                {
                    vm.Id = res.InvoiceId;
                    // Unlike Pos.Index, this path also passes the payment system id to the payment
                    // page.
                    vm.SystemId = res.PaymentSystemId;
                    vm.AddSuccessCallback(async () =>
                    {
                        Dialogs.Toast(SR.Pos_Index_OrderSuccessfullyPaid, 2000);
                        SheduleCheckState(OrderId);
                        await Navigation.RemoveAsync(this);
                    });
                });
            }
            else
            {
                // Polling uses the order id returned by the server, not the OrderId supplied by
                // the caller.
                InnerOrderId = res.OrderId;
                
                // Запросим состояние инвойса
                Device.BeginInvokeOnMainThread(
                    async () => { await CheckState().ConfigureAwait(false); });
            }
        }


        private void SheduleCheckState(long orderId)
        {
            ThreadPool.QueueUserWorkItem(async s =>
            {
                try
                {
                    await _user!.Execute(new CheckInvoiceStateRequest(orderId));
                }
                catch (Exception ex)
                {
                }
            });
        }

        /// <summary>
        /// Each pass waits two seconds, asks for the state of InnerOrderId and stops at the first
        /// positive invoice id. InProgress opens the payment page and then removes this one. Done
        /// and Cancelled show a toast and remove the page, and the three error states show an error
        /// toast and remove it. Any other state ends the loop with the page left open.
        /// </summary>
        private async Task CheckState()
        {
            try
            {
                while (_continue)
                {
                    if (!_continue)
                        break;
                    await Task.Delay(2000);
                    if (!_continue)
                        break;

                    var res = await _user!.Execute(new CheckInvoiceStateRequest(InnerOrderId));

                    if (!_continue)
                        break;

                    // A zero invoice id means the invoice is not ready yet, so the loop keeps
                    // polling.
                    if (res.InvoiceId > 0)
                    {
                        _continue = false;
                        switch (res.State)
                        {
                            case (int) ReconItemState.InProgress:
                                await Navigation.PushAsync<PayInvoice.Index>((vm, page) =>
                                {
                                    vm.SystemId = res.PaymentSystemId;
                                    vm.Id = res.InvoiceId;
                                    vm.AddSuccessCallback(SuccessCallbacks);
                                }).ConfigureAwait(true);

                                await Navigation.RemoveAsync(this).ConfigureAwait(true);
                                break;
                            case (int) ReconItemState.Done:
                                Dialogs.Toast(SR.Pos_Waiting_InvoicePaid, 2000);
                                await Navigation.RemoveAsync(this).ConfigureAwait(true);
                                break;
                            case (int) ReconItemState.Cancelled:
                                Dialogs.Toast(SR.Pos_Waiting_InvoiceRejected, 2000);
                                await Navigation.RemoveAsync(this).ConfigureAwait(true);
                                break;
                            case (int) ReconItemState.ErrorAccess:
                            case (int) ReconItemState.ErrorBalance:
                            case (int) ReconItemState.ErrorOther:
                                Dialogs.ToastError(SR.Pos_Waiting_InvoiceNotFound, 2000);
                                await Navigation.RemoveAsync(this).ConfigureAwait(true);
                                break;
                        }
                    }
                }
            }
            catch (Api.Core.Exceptions.ApiCallException e)
            {
                // An API failure is passed to Handle, and then this page is removed.
                await (e.Handle()).ConfigureAwait(true);
                await Navigation.RemoveAsync(this, false).ConfigureAwait(false);
            }
        }
    }
}
