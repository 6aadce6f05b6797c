/*
 * Builds and submits the form that creates a payment template for one provider, whose id comes
 * from DataSource. LoadData fetches the provider and the category list together. On its first
 * successful call it fills the form with a provider header, a category picker when the provider
 * has more than one category, a name input and one input per control on the provider's page, with
 * amount and account kept apart from the other parameters. SubmitAction reads those fields back
 * into a create model, sends it, opens the template list and removes this page. The form stays
 * disabled from construction until LoadData finishes.
 */
using App.Core.Exceptions;
using App.Core.Model;
using App.Core.Validation;
using IO.Swagger.Model;
using Resx;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using TalvoTor.Api.Core.Telepay;
using TelleTix.Controls.Models.FormFields;
using TelleTix.Core.Mvvm;
using TelleTix.Extensions;
using TelleTix.Pages;
using Xamarin.CommunityToolkit.Helpers;
using App.Utils;
using Device = Xamarin.Forms.Device;

namespace TelleTix.ViewModels.Telepay.Templates
{
    [RegisterViewAttribite(typeof(FieldListFormPage))]
    public class CreateTemplate : FormViewModelBase
    {
        private readonly Core.Model.QuaritroUserModel _user;
        public TemplateDataSource DataSource { get; set; }

        /// <summary>
        /// Set only when the provider's page has a control named amount; SubmitAction then sends
        /// its value parsed with StringParser.ParseDecimal.
        /// </summary>
        private FormInputField<string> _amount;
        private FormInputField<string> _account;
        private InputField _name;
        private PickerField _category;
        /// <summary>
        /// Holds every control other than amount and account, keyed by control name, and is sent as
        /// the template's parameter list.
        /// </summary>
        private Dictionary<string, FormInputField<string>> _parameters;

        public CreateTemplate(Core.Model.QuaritroUserModel user)
        {
            UseCached = true;
            _user = user;
            Title = SR.Telepay_CreateTemplate_Title;
            SubmitButtonText = SR.Telepay_Edit_Save;

            // Only the end of LoadData enables the form again, so a load that throws leaves it
            // disabled.
            DisableForm();
        }

        protected override async Task LoadData(Api.Core.ApiRequestMode mode)
        {
            var ds = DataSource;

            // In CacheOnly mode only the cache is read. Every other mode is turned into Default for both
            // requests.
            var contractorsTask = _user.Telepay.Contractors.GetContractor(ds.ContractorId, mode == Api.Core.ApiRequestMode.CacheOnly ? mode : Api.Core.ApiRequestMode.Default);
            var categoriesTask = _user.Telepay.Categories.Load(mode == Api.Core.ApiRequestMode.CacheOnly ? mode : Api.Core.ApiRequestMode.Default);

            await Task.WhenAll(contractorsTask, categoriesTask).ConfigureAwait(true);

            var contractor = contractorsTask.Result;

            // A missing provider ends the load with ViewModelInitException before any field is
            // built.
            if (contractor == null)
            {
                throw new ViewModelInitException(null);
            }

            var categories = _user.Telepay.Categories.ToList();

            // Fields are built only once; later calls skip this block, so existing fields and what
            // was typed into them stay, and only EnableForm runs.
            if (IsFormEmpty())
            {
                AddField(new ImageOneRowTextDisplayField
                {
                    Label = SR.Telepay_Edit_Contractor,
                    Value = contractor.Name,
                    Details = contractor.ServiceName,
                    Source = contractor.GetIcon()
                }, 0);

                _name = new InputField
                {
                    Label = SR.Telepay_Edit_Name,
                    Value = ds.Name
                };
                _name.SetValidator(
                    new StringValidator(SR.Validation_IncorrectValue, 1, 255, true));

                // Keeps the saved category when the provider lists it and otherwise falls back to
                // the provider's first one; for example, provider categories [4, 7] with saved 9
                // give "4". The choices are the loaded categories whose id the provider lists.
                _category = new PickerField
                {
                    Label = SR.Telepay_Edit_Category,
                    Title = SR.Telepay_Edit_SelectCategory,
                    Value = (contractor.Categories.Any(x => x == ds.Category) ? ds.Category : contractor.Categories[0]).ToString(),
                    Values = new ObservableCollection<PickerItem>(categories
                        .Where(x => contractor.Categories.Contains(x.Id))
                        .Select(x => new PickerItem
                        {
                            Text = x.Name,
                            Value = x.Id.ToString()
                        }))
                };
                // With a single category the picker is not shown, but SubmitAction still sends its
                // preset Value.
                if (contractor.Categories.Count > 1)
                {
                    AddField(_category, 0);
                }

                AddField(_name, 0);

                var controls = contractor.GetPage().GetControls();

                _parameters = new Dictionary<string, FormInputField<string>>();
                foreach (var control in controls)
                {
                    var fieldItem = contractor.GetParameterField(control, true, ds);

                    // Any name other than amount or account goes into _parameters, and
                    // Dictionary.Add throws ArgumentException if two controls share a name.
                    switch (control.Name)
                    {
                        case "amount":
                        {
                            _amount = fieldItem;
                            break;
                        }
                        case "account":
                        {
                            _account = fieldItem;
                            break;
                        }
                        default:
                            _parameters.Add(control.Name, fieldItem);
                            break;
                    }

                    AddField(fieldItem, 0);
                }
            }

            EnableForm();
        }

        protected override async Task SubmitAction()
        {
            // The category travels through the picker as a string made by int ToString, so
            // int.Parse turns it back into the id.
            var model = new TalvoTorWebModelsTelepayCreateTemplateModel
            {
                Account = _account.Value,
                Name = _name.Value,
                Category = int.Parse(_category.Value),                
            };

            if (_amount != null)
            {
                model.Amount = StringParser.ParseDecimal(_amount.Value, 0);
            }

            // Every load that builds the form creates _parameters, so after such a load a list is
            // always sent, and it is empty when the page has only amount and account controls.
            if (_parameters != null)
            {
                model.Parameters = new List<TalvoTorWebModelsTelepayPaymentParameterModel>();

                foreach (var parameter in _parameters.Select(parameter =>
                    new TalvoTorWebModelsTelepayPaymentParameterModel
                    {
                        Name = parameter.Key,
                        Value = parameter.Value.Value
                    }))
                {
                    model.Parameters.Add(parameter);
                }
            }

            // Navigation starts only after creation completes: the template list is pushed first,
            // then this page is removed, so the form is not left on the stack.
            await _user.Templates.Create(DataSource.ContractorId, model).ConfigureAwait(true);
            await Navigation.PushAsync<Templates>().ConfigureAwait(true);
            await Navigation.RemoveAsync(this).ConfigureAwait(false);
        }
    }
}
