/*
 * Collects the details of a new donation link (display name, title, receiver, purpose and theme)
 * and then passes them on to the payment-method step. The constructor builds the validated fields
 * and leaves the form disabled. LoadData runs the purse, link-option, existing-link and
 * payment-method requests in parallel, stops with an error if no purse fits or the link limit is
 * reached, fills the theme picker and only then enables the form. SubmitAction packs the field
 * values into a create model and pushes the PaymentMethods page with that model attached.
 */
using App.Core.Validation;
using Api.Core;
using App.Core.Exceptions;
using App.Core.Model;
using IO.Swagger.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using TelleTix.Controls.Models.FormFields;
using Resx;
using TelleTix.Core.Model;
using TelleTix.ViewModels.WmToPurse;
using TelleTix.Pages;

namespace TelleTix.ViewModels.Donate
{
  [RegisterViewAttribite(typeof(FieldListFormPage))]
  public class Create : FormViewModelBase
  {
    private readonly QuaritroUserModel _user;
    private readonly InputField _title, _receiver, _purpose, _name;
    private readonly PickerField _theme;

    public Create(QuaritroUserModel user)
    {
      _user = user;

      Title = SR.Donate_Create_Title;

      _name = new InputField { Label = SR.Donate_Create_Name
                             , Hint = SR.Donate_Create_Name_Hint
                             , MaxLength = 30
                             };
      // The 30 given to the validator matches MaxLength, so typed input and validation share the
      // same upper bound.
      _name.SetValidator(new StringValidator(SR.Validation_IncorrectValue, 1, 30, true));
      AddField(_name);

      _title = new InputField { Label = SR.Donate_Create_DonationTitle
                             , Hint = SR.Donate_Create_DonationTitle_Hint
                             , MaxLength = 30
                             };
      _title.SetValidator(new StringValidator(SR.Validation_IncorrectValue, 1, 30, true));
      AddField(_title);

      _receiver = new InputField
      {
        Label = SR.Donate_Create_Receiver,
        Hint = SR.Donate_Create_Receiver_Hint,
        MaxLength = 30
      };
      _receiver.SetValidator(new StringValidator(SR.Validation_IncorrectValue, 1, 30, true));
      AddField(_receiver);

      _purpose = new InputField
      {
        Label = SR.Donate_Create_Purpose,
        Hint = SR.Donate_Create_Purpose_Hint,
        MaxLength = 100
      };
      _purpose.SetValidator(new StringValidator(SR.Validation_IncorrectValue, 1, 100, true));
      AddField(_purpose);

      _theme = new PickerField { Label = SR.Donate_Create_DefaultTheme };
      AddField(_theme);

      PopAfterSubmit = true;

      SubmitButtonText = SR.Donate_Create_Create;

      // The form stays disabled until LoadData reaches EnableForm; if LoadData throws, the form is
      // never enabled.
      DisableForm();
    }

    private List<PursePickerItem> _allPurses;

    protected override async Task LoadData(ApiRequestMode mode)
    {
      Task pursesTask = _user.Purses.WmPurses.Load(mode);
      Task pseudoTash = _user.Purses.PseudoPurses.Load(mode);

      var optionsTask = _user.Donate.LinkOptions.Get(mode);
      var linksTask = _user.Donate.Get(mode);
      var pmTask = _user.Donate.GetPaymentMethods();

      // ConfigureAwait(true) resumes on the captured context, because the code after this point
      // updates the theme picker and the form state.
      await Task.WhenAll(pursesTask, pseudoTash, pmTask, optionsTask, linksTask).ConfigureAwait(true);

      var purses = _user.Purses.WmPurses.ToList();
      var pseudoPurses = _user.Purses.PseudoPurses.ToList();

      // Currencies are upper-cased after Distinct, so "wmz" and "WMZ" both become "WMZ"; the
      // duplicate entry does no harm to the Contains check below.
      var allPossibleCurrencies = pmTask.Result.SelectMany(x => x.PurseCurrencies)
                                               .Distinct()
                                               .Select(x => x.ToUpperInvariant())
                                               .ToList();

      _allPurses = purses.Select(x => new PursePickerItem(x))
                         .Union(pseudoPurses.Select(x => new PursePickerItem(x)))
                         .Where(x => allPossibleCurrencies.Contains(x.Currency))
                         .OrderBy(x => x.PurseName, StringComparer.OrdinalIgnoreCase)
                         .ToList();


      if (_allPurses.Count == 0) { throw new ViewModelInitException(SR.Donate_Create_YouHaveNoAppropriatePurses); }

      var options = optionsTask.Result;

      // A MaxLinkCount of zero or less means there is no limit; with a limit of 5 and 5 existing
      // links, the view stops here.
      if (options.MaxLinkCount > 0 && linksTask.Result.Count >= options.MaxLinkCount)
      {
        throw new ViewModelInitException(string.Format(SR.Donate_Create_TooManyLinks, options.MaxLinkCount));
      }

      _theme.UpdateValues(_user.Donate.LinkOptions.Data.Themes
                          .Select(x => new PickerItem { Text = x.Name, Value = x.Value  })
                          .ToList());

      EnableForm();
    }

    protected override async Task SubmitAction()
    {
      // This method makes no API call; PaymentMethods starts as an empty list and the whole model
      // goes to the next page through its CreateModel setter.
      var model = new TalvoTorWebModelsWmDonateCreateLinkModel
      {
        DisplayName = _name.Value,
        Customization = new TalvoTorWebModelsWmDonateCreateLinkCustomizationData(_title.Value, _receiver.Value, _purpose.Value, _theme.Value),
        PaymentMethods = new List<TalvoTorWebModelsWmDonateCreateLinkPaymentMethodData>()
      };

      await Navigation.PushAsync<PaymentMethods>((vm, p) => vm.CreateModel = model).ConfigureAwait(false);
    }
  }
}
