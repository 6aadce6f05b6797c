/*
 * Shows a read-only POS payment form with amount, order id and POS id. The caller sets the public
 * properties, and LoadData copies them into the display fields and enables the form. Submit sends
 * an initiate request with those values. A positive invoice id opens the invoice payment page,
 * whose success callback shows a toast, starts a background state check and removes this page.
 * Otherwise a WaitingInvoice page opens with the same values, this form is enabled again, and
 * success on that page also removes this one.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using App.Core.Model;
using TelleTix.Controls.Models.FormFields;
using TelleTix.Extensions;
using TelleTix.Core.Model;
using Resx;
using TelleTix.Controls.Models;
using TelleTix.Core.Mvvm;
using TelleTix.Pages;
using Xamarin.Forms;
using App.Utils.Extensions;


namespace TelleTix.ViewModels.Pos
{
    [RegisterViewAttribite(typeof(FieldListFormPage))]
    public class Index : FormViewModelBase
    {
        private readonly QuaritroUserModel _user;
        private readonly TextDisplayField _amount;
        private readonly TextDisplayField _orderId;
        private readonly TextDisplayField _posId;

        public decimal Amount { get; set; }
        public byte Crc { get; set; }
        public long OrderId { get; set; }
        public string? PosId { get; set; }
        public int AgentId { get; set; }

        public Index(QuaritroUserModel user)
        {
            _user = user;
            Title = SR.Pos_Index_Title;

            _amount = new TextDisplayField
            {
                Label = SR.Pos_Index_Amount
            };
            AddField(_amount);
            
            _orderId = new TextDisplayField
            {
                Label = SR.Pos_Index_OrderId
            };            
            AddField(_orderId);
            
            _posId = new TextDisplayField
            {
                Label = SR.Pos_Index_PosId
            };
            AddField(_posId);

            // The form stays disabled until LoadData has filled the fields.
            DisableForm();
        }
        
        /// <summary>
        /// Values are read from the properties at load time, so they must be set before this runs;
        /// nothing here calls the server.
        /// </summary>
        protected override System.Threading.Tasks.Task LoadData(Api.Core.ApiRequestMode mode)
        {
            _amount.Value = Amount.Format();
            _orderId.Value = OrderId.ToString();
            _posId.Value = PosId;
            EnableForm();
            return Task.CompletedTask;
        }
        
        protected override async Task SubmitAction()
        {
            // These are the same five values WaitingInvoice sends when it repeats the initiation.
            var value = new IO.Swagger.Model.TalvoTorWebModelsPosInitiateModel
            {
                Amount = Amount,
                AgentId = AgentId,
                PosId = PosId,
                Crc = Crc,
                OrderId = OrderId
            };
            
            var res = await _user!.Execute(new Api.Core.Requests.Pos.InitiatePaymentRequest(value));
            
            // Only a positive invoice id counts as an issued invoice; zero or less goes to the
            // waiting page.
            if (res.InvoiceId > 0)
            {
                await Navigation.PushAsync<PayInvoice.Index>((vm, page) =>
                {
                    vm.Id = res.InvoiceId;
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
                await Navigation.PushAsync<WaitingInvoice>((vm, page) =>
                {
                    vm.OrderId = OrderId;
                    vm.Amount = Amount;
                    vm.PosId = PosId;
                    vm.AgentId = AgentId;
                    vm.Crc = Crc;

                    // When the waiting flow succeeds, this form is removed as well.
                    vm.AddSuccessCallback(() => { return Navigation.RemoveAsync(this); });
                });
                
                EnableForm();
            }
            

        }
        
        /// <summary>
        /// Sends CheckInvoiceStateRequest on a thread pool thread without awaiting it; the result
        /// is not used and any exception is dropped.
        /// </summary>
        private void SheduleCheckState(long orderId)
        {
            ThreadPool.QueueUserWorkItem(async s =>
            {
                try
                {
                    await _user!.Execute(new Api.Core.Requests.Pos.CheckInvoiceStateRequest(orderId));
                }
                catch (Exception ex)
                {
                }
            });
        }
    }
}
