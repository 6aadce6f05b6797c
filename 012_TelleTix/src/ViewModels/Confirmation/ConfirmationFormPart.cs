/*
 * Picks and runs one confirmation method for an operation from a set of child parts that are all
 * created up front. Start records the operation id, the available method flags and whether a push
 * registration id was sent. SelectMethod then walks the flags in a fixed priority order and either
 * initializes one part or shows a selector that lets the user choose between enum-style and SMS
 * confirmation. InitCurrentMethod gives the chosen part the shared operation id and push flag
 * before its Init runs. Validate, Complete and OnResume then delegate to the current part, so
 * Complete expects a method to have been selected.
 */
using System;
using System.Threading.Tasks;
using Api.Portable.Core;
using App.Core.Exceptions;
using App.Core.VendorChecks;
using IO.Swagger.Model;
using TelleTix.Controls.Models;
using TelleTix.Controls.Models.FormFields;
using TelleTix.Controls.Views;
using TelleTix.Core;
using TelleTix.Core.Attributes;
using TelleTix.Core.Exceptions;
using TelleTix.Core.Model;
using TelleTix.Core.Mvvm;
using Xamarin.Forms;
using ViewModel = TelleTix.Core.Mvvm.ViewModel;

namespace TelleTix.ViewModels.Confirmation
{
    [InputViewTypeAttribite(typeof(CompositeFormPartView))]
    public class ConfirmationFormPart : CompositeFormPart
    {
        bool _pushRegIdSent;
        readonly ConfirmableFormViewModel _vm;
        readonly SmsFormPart sms;
        readonly PushFormPart push;
        readonly EnumSimpleFormPart enumSimple;
        readonly EnumTransFormPart enumTrans;
        readonly CaptchaFormPart captcha;
        readonly SubmitButtonFormPart submitButton;
        readonly CompositeFormPart selector;
        readonly LabelField selectorSmsComissionWarning;
        /// <summary>
        /// Part that Validate, Complete and OnResume forward to; SelectMethod resets it to null at
        /// the start of each selection.
        /// </summary>
        ConfirmationMethodFormPartBase currentMethod;

        Guid OperationId { get; set; }
        /// <summary>
        /// Full set of flags from Start; the selector's enum button masks it down to the enum kinds
        /// instead of passing it whole.
        /// </summary>
        ConfirmationMethods ConfirmationMethods { get; set; }

        public string SmsComission
        {
            set
            {
                // Setting the commission shows the warning under the selector buttons and also
                // passes the value to the SMS part; until then the label stays hidden.
                var text = string.Format(Resx.SR.Confirmation_SmsComissionWarningTemplate, value);
                selectorSmsComissionWarning.Label = text;
                selectorSmsComissionWarning.Visible = true;
                sms.SmsComission = value;
            }
        }

        public ConfirmationFormPart(ConfirmationActionSource ds, ConfirmableFormViewModel vm, VendorCheckHelper vc, IMessagingCenter mc)
        {
            // _vm must be set before GetSelector because the selector's commands are built with
            // it, and the warning label must exist first because GetSelector adds it to the
            // selector.
            _vm = vm;
            
            selectorSmsComissionWarning = new LabelField { Visible = false };
            
            selector = GetSelector();
            AddField(selector);

            // Each method part is created once here and reused across selections; SelectMethod
            // only switches which one is current.
            sms = new SmsFormPart(ds, mc, vm);
            AddField(sms);

            push = new PushFormPart(ds, vc);
            AddField(push);
            
            enumSimple = new EnumSimpleFormPart(ds);
            AddField(enumSimple);
            
            enumTrans = new EnumTransFormPart(ds);
            AddField(enumTrans);
            
            captcha = new CaptchaFormPart(ds);
            AddField(captcha);
            
            submitButton = new SubmitButtonFormPart(ds);
            AddField(submitButton);
        }

        public override void Validate()
        {
            // With no method chosen there is nothing to check, so the composite counts as valid.
            if(currentMethod == null)
            {
                IsValid = true;
            }
            else
            {
                currentMethod.Validate();
                IsValid = currentMethod.IsValid;
            }
        }

        CompositeFormPart GetSelector()
        {
            // Hidden until SelectMethod finds both an enum kind and SMS available.
            var result = new CompositeFormPart { Visible = false };

            result.AddField(new SectionHeaderField { Label = Resx.SR.Confirmation_Title_SelectConfirmationMethod });

            var row = new ButtonsRow();
            // The mask keeps only the enum flags, so SelectMethod skips the SMS and selector
            // branches. With Enum|EnumTrans|Sms the mask gives Enum|EnumTrans and the EnumTrans
            // part runs; with Enum|Sms it gives Enum and the simple enum part runs. Both buttons
            // are enabled only while this composite is Enabled.
            row.Buttons.Add(new SubmitButtonExt
            {
                Image = ImageHelper.Buttons.Enum,
                BackgroundColor = Color.FromHex("#0375C5"),
                TextColor = Color.FromHex("#BBDEFB"),
                Text = Resx.SR.Confirmation_Enum,
                Command = new ApiCallCommand(_vm, async () => await SelectMethod(ConfirmationMethods & (ConfirmationMethods.Enum | ConfirmationMethods.EnumTrans)).ConfigureAwait(false),x => Enabled)
            });
            // Passes SMS alone, which goes straight to the SMS branch.
            row.Buttons.Add(new SubmitButtonExt
            {
                Image = ImageHelper.Buttons.Sms,
                Text = Resx.SR.Confirmation_Sms,
                BackgroundColor = Color.FromHex("#BBDEFB"),
                TextColor = Color.FromHex("#1F2934"),
                Command = new ApiCallCommand(_vm, async () => await SelectMethod(ConfirmationMethods.Sms).ConfigureAwait(false), x => Enabled)
            });
            
            result.AddField(row);
            result.AddField(selectorSmsComissionWarning);

            return result;
        }

        public async Task OnResume()
        {
            // Only a selected method can take a code from the clipboard; while nothing is chosen,
            // a resume does nothing.
            if(currentMethod != null)
            {
                await currentMethod.TryFillAnswerFromClipboard().ConfigureAwait(false);
            }
        }

        public Task Start(ConfirmationMethods cm, System.Guid operationId, bool pushRegIdSent)
        {
            // These values are stored before SelectMethod because InitCurrentMethod copies them
            // into the chosen part, and the selector buttons reuse ConfirmationMethods later.
            _pushRegIdSent = pushRegIdSent;
            ConfirmationMethods = cm;
            OperationId = operationId;
            return SelectMethod(cm);
        }

        public Task Complete()
        {
            return currentMethod.Complete();
        }

        async Task SelectMethod(ConfirmationMethods cm)
        {
            try
            {
                _vm.IsBusy = true;
                
                // Hiding the selector and clearing the current part on every call means a selector
                // button press starts from a clean state.
                selector.Visible = false;
                currentMethod = null;

                // Priority is Submit, then Captcha, then Push; each of the first two ends
                // selection whatever its Init returns.
                if(cm.HasFlag(ConfirmationMethods.Submit))
                {
                    currentMethod = submitButton;
                    await InitCurrentMethod().ConfigureAwait(true);
                    return;
                }

                if(cm.HasFlag(ConfirmationMethods.Captcha))
                {
                    currentMethod = captcha;
                    await InitCurrentMethod().ConfigureAwait(true);
                    return;
                }
                
                if(cm.HasFlag(ConfirmationMethods.Push))
                {
                    currentMethod = push;
                    // Push is the only method whose failed Init falls through: with Push|Sms and
                    // Init returning false, the SMS part is tried next.
                    if(await InitCurrentMethod().ConfigureAwait(true))
                        return;
                }

                // When an enum kind and SMS are both available, the selector is shown and the user
                // chooses, and no part is initialized yet.
                if(cm.HasFlag(ConfirmationMethods.Enum) || cm.HasFlag(ConfirmationMethods.EnumTrans))
                {
                    if(cm.HasFlag(ConfirmationMethods.Sms))
                    {
                        selector.Visible = true;
                        selector.Enabled = true;
                        return;
                    }
                }
            
                if(cm.HasFlag(ConfirmationMethods.Sms))
                {
                    currentMethod = sms;
                    await InitCurrentMethod().ConfigureAwait(true);
                    return;
                }

                // EnumTrans is preferred over the simple Enum when both remain.
                if(cm.HasFlag(ConfirmationMethods.EnumTrans))
                {
                    currentMethod = enumTrans;
                    await InitCurrentMethod().ConfigureAwait(true);
                    return;
                }

                if(cm.HasFlag(ConfirmationMethods.Enum))
                {
                    currentMethod = enumSimple;
                    await InitCurrentMethod().ConfigureAwait(true);
                    return;
                }

                // No flag matched, for example flags of zero, so the page is closed with a
                // message.
                await _vm.AlertAndPopPage(Resx.SR.Confirmation_YouHaveNoMethodsAvailable).ConfigureAwait(true);
            }
            catch(UserMessageException e)
            {
                // User-facing errors are shown and then the page is closed; ViewModelInitException
                // closes it without an alert.
                await _vm.AlertAndPopPage(e.Message).ConfigureAwait(true);
            }
            catch(ViewModelInitException)
            {
                await _vm.Pop().ConfigureAwait(true);
            }
            finally
            {
                // Busy is cleared on every exit, including the early returns and handled
                // exceptions.
                _vm.IsBusy = false;
            }
        }

        async Task<bool> InitCurrentMethod()
        {
            // These must be set before Init, since the base Initiate reads OperationId and a part
            // such as EnumSimpleFormPart reads PushRegIdSent.
            currentMethod.OperationId = OperationId;
            currentMethod.PushRegIdSent = _pushRegIdSent;
            var success = await currentMethod.Init().ConfigureAwait(true);
            if(success)
            {
                // A part is shown and enabled only after a successful Init; on false it is left as
                // it was and the caller decides what comes next.
                currentMethod.Visible = true;
                currentMethod.Enabled = true;
                _vm.EnableSubmitButton();
            }
            return success;
        }
    }
}
