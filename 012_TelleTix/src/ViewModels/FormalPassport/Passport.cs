/*
 * Two form view models make up steps 2 and 3 of a three-step formal passport request, and both
 * share one FormalPassportRequestContext. Address loads the passport country list and the user's
 * region together and preselects a country. On submit it writes the address into the context and
 * pushes Passport with that same context, passing on its success callbacks. Passport builds its
 * fixed fields with the form disabled. LoadData then adds the identity fields that depend on the
 * chosen country and, if the device allows it, a photo picker, and only then enables the form. Its
 * submit checks the rules for the chosen country, uploads the photo, sends the request, runs the
 * callbacks and removes its own page.
 */
using Api.Core;
using App.Core;
using App.Core.Validation;
using IO.Swagger.Api;
using IO.Swagger.Model;
using Plugin.Media.Abstractions;
using Resx;
using TelleTix.Controls.Models;
using System;
using System.Linq;
using System.Threading.Tasks;
using TelleTix.Controls.Models.FormFields;
using TelleTix.Core.Model;
using TelleTix.Core.Validation;
using TelleTix.Pages;
using Xamarin.Forms;
using TalvoTor.Api.Requests.Passport;
using TalvoTor.Api.Core.FormalPassport;

namespace TelleTix.ViewModels.FormalPassport
{
    /// <summary>
    /// The last step of the request. Context must be assigned before LoadData runs, because
    /// LoadData reads AddressCountryId from it.
    /// </summary>
    [Pages.RegisterViewAttribite(typeof(FieldListFormPage))]
    public class Passport : FormViewModelBase
    {
        private readonly QuaritroUserModel _user;
        private readonly IMedia _media;
        private readonly InputField _number;
        private readonly InputField _issuer;
        /// <summary>
        /// Stays null when the device can neither take nor pick a photo, so no photo is sent.
        /// </summary>
        private ImagePicker _image;
        private readonly NullableDateField _date;
        /// <summary>
        /// These three fields are created in LoadData, not in the constructor, and are null until
        /// then; SubmitAction reads them with ?. for that reason.
        /// </summary>
        private InputField _inn;
        private InputField _snils;
        private InputField _personalNumber;
        private readonly PickerField _passportCountry;
        /// <summary>
        /// Shared with the previous step, which fills it in and assigns it when pushing this page.
        /// </summary>
        public FormalPassportRequestContext Context { get; set; }

        public Passport(IMedia media, QuaritroUserModel user)
        {
            _media = media;
            _user = user;
            Title = SR.FormalPassport_Index_Title;

            AddField(new SectionHeaderField
            {
                Label = string.Format(SR.FormalPassport_Index_StepOf, 3, 3)
            });

            _passportCountry = new PickerField
            {
                Label = SR.FormalPassport_Address_PassportCountry,
                Title = SR.FormalPassport_Address_SelectCountry
            };
            AddField(_passportCountry);

            _number = new InputField
            {
                Label = SR.FormalPassport_Passport_PassportNumber,
                Hint = SR.FormalPassport_Passport_PassportNumber_Hint

            };
            // The pattern accepts empty input and any text without a line break in the middle.
            _number.SetValidator(
                new RegexValidator("^(.)*$", SR.Validation_IncorrectValue));
            AddField(_number);

            _issuer = new InputField()
            {
                Label = SR.FormalPassport_Passport_PassportIssuer,
                Hint = SR.FormalPassport_Passport_PassportIssuer_Hint,
            };
            _issuer.SetValidator(
                new RegexValidator("^(.)*$", SR.Validation_IncorrectValue));
            AddField(_issuer);

            _date = new NullableDateField("dd.MM.yyyy")
            {
                Label = SR.FormalPassport_Passport_PassportIssueDate,
            };
            // Taken once at construction, so an issue date later than the moment the page was
            // built cannot be picked.
            _date.MaximumDate = DateTime.Now;
            _date.SetValidator(
                new RequiredValidator(SR.Validation_IncorrectValue));
            AddField(_date);

            // The form stays disabled until LoadData has added the remaining fields and calls
            // EnableForm.
            DisableForm();
        }

        protected override async Task LoadData(ApiRequestMode mode)
        {
            // ConfigureAwait(true) resumes on the captured context, which matters because the rest
            // of this method changes the form's fields.
            await _user.WmPassportCountries.Load(mode).ConfigureAwait(true);
            // Countries are sorted by name, ignoring case; each item's Value is the country Id as
            // text, which IsRussian, IsBelorussian and SubmitAction parse back with int.Parse.
            var countries = _user.WmPassportCountries.Items
                .OrderBy(x => x.Name, StringComparer.OrdinalIgnoreCase)
                .Select(x => new PickerItem
                {
                    Text = x.Name,
                    Value = x.Id.ToString()
                }).ToList();

            _passportCountry.UpdateValues(countries);
            // The passport country defaults to the address country from the previous step.
            _passportCountry.Value = Context.AddressCountryId.ToString();

            _inn = new InputField()
            {
                Label = SR.FormalPassport_Passport_Inn,
                Hint = SR.FormalPassport_Passport_Inn_Hint,
                Placeholder = SR.FormalPassport_Passport_Inn_Placeholder,
                KeyboardType = Keyboard.Numeric,
            };
            // The input must be exactly 12 digits and must also pass TINValidator.
            _inn.SetValidator(
                new RegexValidator("^(\\d{12})$", SR.Validation_IncorrectValue, false),
                new TINValidator(SR.Validation_IncorrectValue));

            _snils = new InputField()
            {
                Label = SR.FormalPassport_Passport_Snils,
                Hint = SR.FormalPassport_Passport_Snils_Hint,
                Placeholder = SR.FormalPassport_Passport_Snils_Placeholder,
                KeyboardType = Keyboard.Numeric,
            };
            // The input must be 9 or 11 digits and must also pass SnilsValidator.
            _snils.SetValidator(
                new RegexValidator("^(\\d{9}|\\d{11})$", SR.Validation_IncorrectValue, false),
                new SnilsValidator(SR.Validation_IncorrectValue));

            _personalNumber = new InputField()
            {
                Label = SR.FormalPassport_Passport_PersonalNumber,
                Hint = SR.FormalPassport_Passport_PersonalNumber_Hint,
                Placeholder = SR.FormalPassport_Passport_PersonalNumber_Placeholder,
            };
            // The input must be 14 characters: 7 digits, a letter, 3 digits, 2 letters and a
            // digit, e.g. "1234567A123BC4".
            _personalNumber.SetValidator(
                new RegexValidator("^\\d{7}[a-zA-Z]\\d{3}[a-zA-Z]{2}\\d$", SR.Validation_IncorrectValue, true));

            // The handler is subscribed only after the three fields exist, so UpdateFields never
            // runs with them null; the default Value set above does not go through it.
            _passportCountry.Changed += (sender, args) =>
            {
                UpdateFields();
            };

            // Applies the field set for the preselected country once, since setting the default
            // did not raise Changed.
            UpdateFields();

            // && binds tighter than ||, so the picker is added when a camera can take photos or
            // when picking is supported.
            if (_media.IsCameraAvailable && _media.IsTakePhotoSupported ||
                _media.IsPickPhotoSupported)
            {
                _image = new ImagePicker(_media)
                {
                    Label = SR.FormalPassport_Passport_PassportPhoto,
                    Hint = SR.FormalPassport_Passport_PassportPhoto_Hint
                };
                AddField(_image);
            }

            EnableForm();
        }

        public bool IsRussian()
        {
            // int.Parse throws unless the picker holds a numeric Id, which LoadData supplies by
            // setting a default value.
            return int.Parse(_passportCountry.Value) == 195;
        }

        public bool IsBelorussian()
        {
            return int.Parse(_passportCountry.Value) == 26;
        }

        /// <summary>
        /// Each call shows the INN and SNILS fields when IsRussian is true, only the personal
        /// number when IsBelorussian is true, and none of the three otherwise. On the first load
        /// with IsRussian true, the fields header, country, number, issuer, date become header,
        /// country, number, issuer, INN, SNILS, date.
        /// </summary>
        private void UpdateFields()
        {
            if (IsRussian())
            {
                RemoveField(_personalNumber);

                InsertField(_inn);
                InsertField(_snils);
            }
            else if (IsBelorussian())
            {
                RemoveField(_inn);
                RemoveField(_snils);

                InsertField(_personalNumber);
            }
            else
            {
                RemoveField(_personalNumber);
                RemoveField(_inn);
                RemoveField(_snils);
            }
        }

        private void InsertField(FormPart f)
        {
            // Inserts just before the last field, so new fields go above whatever was added last.
            // The form's own list: the shown Fields are bound to it only once the data has loaded.
            AddField(f, _innerFields.Count - 1);
        }

        protected override async Task SubmitAction()
        {
            Context.PassportNumber = _number.Value;
            // Date.Value needs a date; the RequiredValidator on _date is what enforces that.
            Context.PassportIssueDate = _date.Date.Value;
            Context.PassportIssuer = _issuer.Value;
            // Overwrites the PassportCountryId set by Address with the country chosen on this
            // page.
            Context.PassportCountryId = int.Parse(_passportCountry.Value);
            Context.Inn = _inn?.Value;
            Context.Snils = _snils?.Value;
            Context.PersonalNumber = _personalNumber?.Value;
            Context.PassportPhoto = _image?.Bytes;

            // These rules only add to the field validators: a personal number is required when
            // IsBelorussian is true, and at least one of INN or SNILS when IsRussian is true.
            // After the alert the form is enabled again so the user can correct the input.
            if (IsBelorussian() &&
                string.IsNullOrEmpty(Context.PersonalNumber))
            {
                await Dialogs.Alert(SR.FormalPassport_Passport_PersonalNumberRequired);
                EnableForm();
            }
            else if (IsRussian() &&
                string.IsNullOrEmpty(Context.Inn) &&
                string.IsNullOrEmpty(Context.Snils))
            {
                await Dialogs.Alert(SR.FormalPassport_Passport_InnOrSnilsRequired);
                EnableForm();
            }
            else
            {
                // The photo is uploaded before the request is sent. The success callbacks, which
                // include removing the Address page, run before this page removes itself.
                await UploadDocument().ConfigureAwait(true);
                await RequestPassport().ConfigureAwait(true);
                await GetSuccessCallback().ConfigureAwait(true);
                await Navigation.RemoveAsync(this).ConfigureAwait(false);
            }
        }

        private Task RequestPassport()
        {
            // PassportCountryId comes from the picker on this page.
            var model = new TalvoTorWebModelsPassportRequestFormalPassportModel
            {
                FirstName = Context.FirstName,
                MiddleName = Context.MiddleName,
                LastName = Context.LastName,
                BirthDate = Context.BirthDate,
                AddressCountryId = Context.AddressCountryId,
                Zipcode = Context.ZipCode,
                City = Context.City,
                Address = Context.Address,
                PassportNumber = Context.PassportNumber,
                PassportIssuer = Context.PassportIssuer,
                PassportCountryId = Context.PassportCountryId,
                PassportIssueDate = Context.PassportIssueDate,
                Inn = Context.Inn,
                Snils = Context.Snils,
                PersonalNumber = Context.PersonalNumber,
            };
            // The model is wrapped in a request object and executed through the user model.
            var request = new RequestFormalPassportRequest(model);
            return _user.Execute(request);
        }

        private Task UploadDocument()
        {
            // With no photo the upload is skipped and a completed task is returned; when a photo
            // exists it is always sent as "photo.jpg" of type Document.
            if (Context.PassportPhoto != null)
            {
                return _user.UserPassport.UploadDocument(
                    Context.PassportPhoto, "photo.jpg", UploadDocumentType.Document);
            }

            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Step 2 of the request: it collects the address and passes the shared context on to Passport.
    /// </summary>
    [Pages.RegisterViewAttribite(typeof(FieldListFormPage))]
    public class Address : FormViewModelBase
    {
        private readonly QuaritroUserModel _user;
        private readonly InputField _city;
        private readonly InputField _address;
        private readonly InputField _zip;
        private readonly PickerField _country;
        public FormalPassportRequestContext Context { get; set; }

        public Address(QuaritroUserModel user)
        {
            _user = user;
            Title = SR.FormalPassport_Index_Title;

            AddField(new SectionHeaderField
            {
                Label = string.Format(SR.FormalPassport_Index_StepOf, 2, 3)
            });

            _country = new PickerField
            {
                Label = SR.FormalPassport_Address_Country,
                Title = SR.FormalPassport_Address_SelectCountry
            };
            AddField(_country);

            _city = new InputField
            {
                Label = SR.FormalPassport_Address_City,
            };
            _city.SetValidator(
                new RegexValidator("^(.)*$", SR.Validation_IncorrectValue));
            AddField(_city);

            _address = new InputField
            {
                Label = SR.FormalPassport_Address_Address,
            };
            _address.SetValidator(
                new RegexValidator("^(.)*$", SR.Validation_IncorrectValue));
            AddField(_address);

            _zip = new InputField
            {
                Label = SR.FormalPassport_Address_Zip,
            };
            _zip.SetValidator(
                new RegexValidator("^(.)*$", SR.Validation_IncorrectValue));
            AddField(_zip);

            DisableForm();
        }

        /// <summary>
        /// Prefers the home country over the current one, e.g. Home null and Current.Country 40
        /// gives 40. Returns -1 when neither is known or when loading fails, so a region error
        /// doesn't stop the country list from loading.
        /// </summary>
        private async Task<int> GetCountry(ApiRequestMode m)
        {
            try
            {
                await _user.Telepay.UserRegion.Load(m).ConfigureAwait(false);
                var info = _user.Telepay.UserRegion.Data;
                return info?.Home?.Country ?? info?.Current?.Country ?? -1;
            }
            catch(Exception)
            {
                // ignore
            }

            return -1;
        }

        protected override async Task LoadData(ApiRequestMode mode)
        {
            // Both loads start before anything is awaited, so they run at the same time.
            var n = _user.WmPassportCountries.Load(mode);
            var countryTask = GetCountry(mode);

            await Task.WhenAll(n, countryTask).ConfigureAwait(true);

            var countries = _user.WmPassportCountries.ToList();

            var items = countries
                .OrderBy(x => x.Name, StringComparer.OrdinalIgnoreCase)
                .Select(x => new PickerItem
                {
                    Text = x.Name,
                    Value = x.Id.ToString()
                }).ToList();

            _country.UpdateValues(items);

            // WhenAll has finished, so countryTask is complete and Result returns at once.
            var country = countryTask.Result;

            // The fallback takes the first country in loaded order from countries, not the first
            // in the alphabetically sorted picker.
            if (country == -1 || countries.All(x => x.Id != country))
            {
                // If we don't have country or selected country is 
                // inavlid then select first available
                country = countries.First().Id;
            }

            _country.Value = country.ToString();
            EnableForm();
        }

        protected override async Task SubmitAction()
        {
            var countryId = int.Parse(_country.Value);
            Context.Address = _address.Value;
            Context.City = _city.Value;
            Context.ZipCode = _zip.Value;
            // Both ids start out the same; Passport uses AddressCountryId as its picker's default
            // and replaces PassportCountryId on submit.
            Context.AddressCountryId = countryId;
            Context.PassportCountryId = countryId;
            // Passport receives this page's callbacks plus one that removes this page, so a
            // successful final submit clears both steps from the stack.
            await Navigation.PushAsync<ViewModels.FormalPassport.Passport>((vm, page) =>
             {
                 vm.AddSuccessCallback(SuccessCallbacks);
                 vm.AddSuccessCallback(() => Navigation.RemoveAsync(this));
                 vm.Context = Context;
             }).ConfigureAwait(true);
            // Runs once the push has completed, so the form is usable again if the user comes back
            // to it.
            EnableForm();
        }
    }
}
