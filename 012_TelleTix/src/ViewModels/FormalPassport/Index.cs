using System;
using System.Threading.Tasks;
using Api.Core;
using App.Core.Validation;
using Resx;
using TelleTix.Controls.Models;
using TelleTix.Controls.Models.FormFields;
using TelleTix.Core.Model;
using TelleTix.Core.Validation;
using TelleTix.Pages;

namespace TelleTix.ViewModels.FormalPassport
{
	/// <summary>
	/// First form step of the formal passport request: the names and the birth date (the names
	/// start from the profile); the address step follows with the shared context, and the page
	/// closes when the last step has sent the request.
	/// </summary>
	[Pages.RegisterViewAttribite(typeof(FieldListFormPage))]
	public class Index : FormViewModelBase
	{
		private readonly QuaritroUserModel _user;
		private readonly InputField _lastName;
		private readonly InputField _firstName;
		private readonly InputField _middleName;
		private readonly NullableDateField _birthDate;

		public Index(QuaritroUserModel user)
		{
			_user = user;
			Title = SR.FormalPassport_Index_Title;

			AddField(new SectionHeaderField
			{
				Label = string.Format(SR.FormalPassport_Index_StepOf, 1, 3)
			});

			_lastName = new InputField { Label = SR.FormalPassport_Index_LastName };
			_lastName.SetValidator(new RequiredValidator(SR.Validation_IncorrectValue));
			AddField(_lastName);

			_firstName = new InputField { Label = SR.FormalPassport_Index_FirstName };
			_firstName.SetValidator(new RequiredValidator(SR.Validation_IncorrectValue));
			AddField(_firstName);

			_middleName = new InputField { Label = SR.FormalPassport_Index_MiddleName };
			AddField(_middleName);

			_birthDate = new NullableDateField("dd.MM.yyyy") { Label = SR.FormalPassport_Index_BirthDate };
			_birthDate.MaximumDate = DateTime.Now;
			_birthDate.SetValidator(new RequiredValidator(SR.Validation_IncorrectValue));
			AddField(_birthDate);

			DisableForm();
		}

		protected override async Task LoadData(ApiRequestMode mode)
		{
			var self = await _user.SelfInfo.Get(mode).ConfigureAwait(true);
			_lastName.Value = self?.LastName;
			_firstName.Value = self?.FirstName;
			EnableForm();
		}

		protected override async Task SubmitAction()
		{
			var context = new FormalPassportRequestContext
			{
				LastName = _lastName.Value,
				FirstName = _firstName.Value,
				MiddleName = _middleName.Value,
				BirthDate = _birthDate.Date.Value,
			};
			await Navigation.PushAsync<Address>((vm, page) =>
			{
				vm.AddSuccessCallback(SuccessCallbacks);
				vm.AddSuccessCallback(() => Navigation.RemoveAsync(this));
				vm.Context = context;
			}).ConfigureAwait(true);
			EnableForm();
		}
	}

	/// <summary>
	/// What the three steps collect, sent by the last one.
	/// </summary>
	public class FormalPassportRequestContext
	{
		public string FirstName { get; set; }
		public string MiddleName { get; set; }
		public string LastName { get; set; }
		public DateTime BirthDate { get; set; }
		public int AddressCountryId { get; set; }
		public string ZipCode { get; set; }
		public string City { get; set; }
		public string Address { get; set; }
		public string PassportNumber { get; set; }
		public string PassportIssuer { get; set; }
		public int PassportCountryId { get; set; }
		public DateTime PassportIssueDate { get; set; }
		public string Inn { get; set; }
		public string Snils { get; set; }
		public string PersonalNumber { get; set; }
		public byte[] PassportPhoto { get; set; }
	}
}
