/*
 * Shows the registration form for the user's Indx account. LoadData fetches the registration
 * state, adds a header and one switch per agreement text, and remembers the switches. SubmitAction
 * registers only when every switch is on, then runs the caller's Callback and removes this page
 * from navigation.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive;
using System.Reactive.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Api.Core;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using TelleTix.Controls.Models.FormFields;
using TelleTix.Pages;
using TelleTix.ViewModels.Indx;
using TelleTix.Models;
using TelleTix.Core.Model;

namespace TelleTix.ViewModels.Indx
{
    [RegisterViewAttribite(typeof(FieldListFormPage))]
    public class Register : FormViewModelBase
    {
        public ICommand Callback { get; set; }
        public object CallbackParameter { get; set; }

        private readonly QuaritroUserModel _user;
        private readonly List<HtmlSwitchField> _agreements = new();

        public Register(QuaritroUserModel user)
        {
            _user = user;
            Title = Resx.SR.Indx_Registration_Title;
        }

        protected override async Task LoadData(ApiRequestMode mode)
        {
            var state = await _user.Indx.RegistrationState.Get(mode);

            // With no agreements list, no switches are added. The check in SubmitAction then
            // passes on an empty list, so submitting registers straight away.
            if (state.Agreements is not null)
            {
                AddField(new SectionHeaderField() { Label = Resx.SR.Indx_Registration_AgreementsIntro });

                foreach (var agreement in state.Agreements)
                {
                    var checkField = new HtmlSwitchField() { Label = agreement };
                    _agreements.Add(checkField);
                    AddField(checkField);
                }
            }

            EnableForm();
        }

        protected override async Task SubmitAction()
        {
            if (_agreements.Any(x => !x.Value))
            {
                await ViewModelBase.Dialogs.Alert(Resx.SR.Indx_Registration_YouMustAcceptAllAgreements).ConfigureAwait(true);
            }
            else
            {
                // Callback and page removal run only after Register completes without throwing.
                // The callback runs before the page is removed.
                await _user.Indx.Register();

                Callback?.Execute(CallbackParameter);

                await Navigation.RemoveAsync<Register>(this, true);
            }

            EnableForm();
        }
    }
}
