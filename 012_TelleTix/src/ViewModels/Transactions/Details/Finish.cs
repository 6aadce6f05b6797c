/*
 * Lets the user finish an incoming, code-protected transfer by entering its protection code. The
 * constructor builds one code field and keeps the form disabled. LoadData uses the Id and optional
 * PseudoPurse set beforehand to fetch the transaction, rejects any that cannot be finished, sets
 * the code-length rule and enables the form. SubmitAction sends the code, queues a check-in event,
 * then opens Index for the same transaction and removes this screen.
 */
using System.Threading.Tasks;
using App.Core.Exceptions;
using App.Core.Validation;
using Api.Core;
using TalvoTor.Api.Core.PseudoPurses;
using TelleTix.Controls.Models.FormFields;
using TelleTix.Core.Location;
using TelleTix.Core.Model;
using TelleTix.Pages;

namespace TelleTix.ViewModels.Transactions.Details
{
    [RegisterViewAttribite(typeof(FieldListFormPage))]
    public class Finish : FormViewModelBase
    {
        /// <summary>
        /// Id and PseudoPurse must be set before LoadData runs. A null PseudoPurse makes the lookup
        /// send system id 0 and a null name.
        /// </summary>
        public long Id { get; set; }
        public PseudoPurseId PseudoPurse { get; set; }
        
        private readonly QuaritroUserModel _user;
        private readonly InputField _pin;
        public InputField PinField => _pin;

        public Finish(QuaritroUserModel user)
        {
            _user = user;
            Title = Resx.SR.Transaction_Finish_Title;
            
            _pin = new InputField
            {
                Label = Resx.SR.Transaction_Finish_Code
            };
            AddField(_pin);
            // Stays disabled until LoadData has accepted the transaction, so no code can be
            // submitted for an ineligible one.
            DisableForm();
        }

        protected override async Task LoadData(ApiRequestMode mode)
        {
            var info = await _user.Transactions.Get(Id, PseudoPurse?.SystemId ?? 0, PseudoPurse?.Name)
                .ConfigureAwait(true);
            // Only incoming transfers protected by code (ProtectionTypes.Code = 2) can be finished here; anything else
            // fails screen initialisation with a message.
            if (!(info.IsIncome &&
                info.ProtectionType == IO.Swagger.Model.TalvoTorWebModelsTransactionsTransaction.ProtectionTypeEnum.NUMBER_2))
            {
                throw new ViewModelInitException(Resx.SR.Transaction_Finish_TransactionCantBeFinished);
            }

            // Minimum code length comes from the transaction, with 5 as the fallback when it is
            // not positive. For example, 0 gives 5 and 6 stays 6.
            _pin.SetValidator(
                new StringValidator(Resx.SR.Validation_ProtectionCode,
                    minLength: info.ProtectionCodeMinLength > 0
                        ? info.ProtectionCodeMinLength
                        : 5));
            
            EnableForm();
            _pin.Focus();
        }

        protected override async Task SubmitAction()
        {
            // Here a missing PseudoPurse is passed as a null system id, not the 0 used in the
            // lookup.
            await _user.Transactions.Finish(Id, _pin.Value, PseudoPurse?.SystemId)
                .ConfigureAwait(true);

            CheckInUtil.QueueEventAndStartUpload(CheckInEventType.TransactionFinish, Id);
            
            // Pushing Index before removing this view model replaces the code form, so going back
            // skips it.
            await Navigation.PushAsync<Index>((v, page) =>
                {
                    v.Id = Id;
                    v.PseudoPurse = PseudoPurse;
                })
                .ConfigureAwait(true);
            await Navigation.RemoveAsync(this).ConfigureAwait(false);
        }
    }
}
