/*
 * Shared base for confirmation method parts. Subclasses implement Init to start a confirmation
 * through Initiate and store the resulting ConfirmationId, and Complete then sends the typed
 * answer for that id. When completion fails with code 409, the answer is cleared and Init runs
 * again for a fresh challenge before the error is rethrown. When the part is built with an answer
 * pattern, it can also fill the answer from the clipboard.
 */
using System;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Api.Core.Exceptions;
using Api.Portable.Core;
using IO.Swagger.Model;
using TelleTix.Core.Ioc;
using TelleTix.Controls.Models;
using TelleTix.Controls.Models.FormFields;
using TelleTix.Controls.Models.DetailsFields;
using TelleTix.Controls.Views;
using TelleTix.Core;
using TelleTix.Core.Attributes;
using TelleTix.Core.Model;
using TelleTix.Core.Mvvm;
using TelleTix.Core.Settings;
using TelleTix.Extensions;
using Xamarin.Forms;

namespace TelleTix.ViewModels.Confirmation
{
    public abstract class ConfirmationMethodFormPartBase : CompositeFormPart
    {
        readonly ConfirmationActionSource _ds;
        readonly string _answerRegex;
        readonly bool _canInsertFromClipboard;
        /// <summary>
        /// Last clipboard text put into Answer, so the same value is not inserted again on a later
        /// resume after the user has changed it.
        /// </summary>
        string _prevCopiedValue;

        public InputField Answer { get; set; }
        public Guid OperationId { get; set; }
        public bool PushRegIdSent { get; set; }
        
        protected Guid ConfirmationId{get;set;}

        protected ConfirmationMethodFormPartBase(ConfirmationActionSource ds, string answerRegex = null)
        {
            _ds = ds;
            _answerRegex = answerRegex;
            // Clipboard filling is turned on only by passing a non-empty pattern.
            _canInsertFromClipboard = !string.IsNullOrEmpty(answerRegex);
        }

        public Task<TalvoTorWebModelsConfirmationConfirmationInitiateResult> Initiate(ConfirmationMethods cm, TalvoTorWebModelsVendorCheckModel vm = null, string apphash = null)
        {
            // The flags are cast by numeric value, so each ConfirmationMethods value has to match
            // the request's TypeEnum value.
            var req = new TalvoTorWebModelsConfirmationConfirmationInitiateRequest
            {
                OperationId = OperationId,
                Type = (TalvoTorWebModelsConfirmationConfirmationInitiateRequest.TypeEnum)cm,
                VendorCheck = vm,
                AndoidAppHash = apphash
            };
            return _ds.Initiate(req);
        }

        public virtual async Task Complete()
        {
            try
            {
                // Input is disabled during the request and is re-enabled only on the failure path
                // below.
                Enabled = false;
                var answer = Answer.Value;
                var req = new TalvoTorWebModelsConfirmationVerifyAnswerModel(answer);
                await _ds.Complete(ConfirmationId, req).ConfigureAwait(true);
                
                var clipboard = TelleTix.Core.Ioc.Resolver.Resolve<IClipboardService>();
                var currentValue = await clipboard.GetValue().ConfigureAwait(true);
                // The clipboard is cleared only when it still holds the answer just sent; other
                // copied text is left alone.
                if(currentValue == answer)
                {
                    clipboard.CopyToClipboard(null);
                }
            }
            catch(ApiCallException e)
            {
                switch (e.ErrorCode)
                {
                    case 409:
                        // On 409 the old answer is discarded and Init starts a new confirmation,
                        // which in a subclass such as EnumSimpleFormPart sets a new ConfirmationId
                        // for the next attempt.
                        Answer.Value = null;
                        try
                        {
                            await Init().ConfigureAwait(true);
                        }
                        catch(Exception)
                        {
                            // The 409 below is the error the caller sees.
                        }
                        break;

                    default:
                        break;
                }
                Enabled = true;
                // Every ApiCallException is rethrown after the part is re-enabled, so the caller
                // still sees the error.
                throw;
            }
        }

        protected void SetFocusOnAnswer()
        {
            Answer.Focus();
        }

        public async Task<bool> TryFillAnswerFromClipboard()
        {
            if(!_canInsertFromClipboard)
            {
                return false;
            }
            var clipboard = Core.Ioc.Resolver.Resolve<IClipboardService>();
            var value = await clipboard.GetValue();
            if(!string.IsNullOrEmpty(value))
            {
                // Example with pattern ^\d{7}$: clipboard 1234567 fills Answer and returns true,
                // and the next call with the same clipboard returns false. Text that does not
                // match never updates the remembered value.
                if(_prevCopiedValue != value)
                {
                    var match = Regex.IsMatch(value, _answerRegex);
                    if(match)
                    {
                        Answer.Value = value;
                        _prevCopiedValue = value;
                        return true;
                    }
                }
            }

            return false;
        }

        public abstract Task<bool> Init();
    }
}
