/*
 * Shows a three-field form for an EpiToWmp transfer: a purse picker, a numeric number and a
 * numeric code, each with its own validator. The form starts disabled and is enabled only after
 * LoadData has loaded the pseudo purses, kept those whose SystemId is 1002 and put them into the
 * picker. SubmitAction reads the three field values into an API model and sends it through the
 * user's pseudo purses. On success it navigates to the purses root and removes this page from the
 * stack.
 */
using Api.Core;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using App.Core.Exceptions;
using App.Core.Model;
using App.Core.Validation;
using Api.Core.Core;
using TelleTix.Core.Model;
using TelleTix.Core.Validation;
using TelleTix.Pages;
using TelleTix.Controls.Models.FormFields;
using TelleTix.ViewModels.WmToPurse;
using Xamarin.Forms;
using Resx;
using Xamarin.Essentials;

namespace TelleTix.ViewModels.EpiToWmp
{
	[RegisterViewAttribite(typeof(FieldListFormPage))]
    public class Index : FormViewModelBase
    {
		readonly QuaritroUserModel _user;

		public readonly InputField Number;
        public readonly InputField Code;

        List<PickerItem> _allPurses;

        public PickerField Purse { get; set; }

        public Index (QuaritroUserModel user)
        {
            _user = user;

            Title = SR.EpiToWmp_Index_Title;

			Purse = new PickerField
			{
				Label = SR.EpiToWmp_Index_Purse,
				Title = SR.EpiToWmp_Index_Purse_Selector_Title,
			};
			Purse.SetValidator(new PseudoPurseIdValidator(SR.Validation_IncorrectValue));
			AddField(Purse);

			Number = new InputField
			{
				Label = SR.EpiToWmp_Index_Number,
				KeyboardType = Keyboard.Numeric,
				Placeholder = SR.EpiToWmp_Index_NumberPlaceholder,
			};
			// Only all-digit input of 4 to 33 characters passes, so "1234" is accepted while "123"
			// or "12a4" is rejected.
			Number.SetValidator(new RegexValidator(@"^\d{4,33}$", SR.Validation_IncorrectValue));
            AddField(Number);

			Code = new InputField
			{
				Label = SR.EpiToWmp_Index_Code,
				KeyboardType = Keyboard.Numeric,
				Placeholder = SR.EpiToWmp_Index_CodePh,
			};
			// Only all-digit input of 10 to 99 characters passes.
			Code.SetValidator(new RegexValidator(@"^\d{10,99}$", SR.Validation_IncorrectValue));
            AddField(Code);

			// Keeps the user from submitting before LoadData has filled the purse picker.
			DisableForm();
		}

		protected override async Task LoadData(ApiRequestMode mode)
		{
			var purses = _user.Purses.PseudoPurses.Load(mode);

			await Task.WhenAll(purses);

			var allPurses = _user.Purses.PseudoPurses.Items;

			_allPurses = allPurses
				.Where(x => x.SystemId == 1002)
				.Select(x => new PursePickerItem(x)).ToList<PickerItem>();

			// Throwing here skips EnableForm, so with no matching purse the form stays disabled.
			if (_allPurses.Count == 0)
			{
				throw new ViewModelInitException(SR.Paymer_Payoff_YouHaveNoAppropriatePurses);
			}

			Purse.UpdateValues(_allPurses);

			EnableForm();
		}

		protected override async Task SubmitAction()
		{
			var model = new IO.Swagger.Model.TalvoTorWebModelsEpiToWmpEpiToWmpModel();

			// The picker value is parsed as a PseudoPurseId, and only its Name is sent as the
			// purse.
			var purseId = new TalvoTor.Api.Core.PseudoPurses.PseudoPurseId(Purse.Value);
			model.Purse = purseId.Name;
			model.Number = Number.Value;
			model.Code = Code.Value;

			await _user.Purses.PseudoPurses.EpiToWmp(model).ConfigureAwait(true);

			// If the EpiToWmp call throws, these navigation steps never run and the page stays
			// open.
			await NavigationHelper.PursesRoot.ConfigureAwait(false);
			await Navigation.RemoveAsync<Index>(this).ConfigureAwait(false);
		}
    }
}
