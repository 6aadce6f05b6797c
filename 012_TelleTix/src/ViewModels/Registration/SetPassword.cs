/*
 * Runs the two SMS registration screens, which pass one RegistrationContext object from step to
 * step. SmsConfirm shows the phone and challenge and asks for a numeric answer of exactly
 * AnswerLength digits, then sends it with the OperationId. If registration is allowed, it stores
 * the returned agreements in the context and opens SetPassword with the same object; otherwise it
 * offers existing accounts. SetPassword starts a vendor check when it is built, so the result can
 * be ready by submit. It creates the password, then logs in with that same check attached.
 */
using TelleTix.Controls.Models.FormFields;
using System;
using System.Collections.Generic;
using System.Linq;
using TelleTix.Pages;
using System.Threading.Tasks;
using System.Windows.Input;
using Api.Core;
using Api.Core.Exceptions;
using App.Core;
using App.Core.Model;
using App.Core.Validation;
using App.Core.VendorChecks;
using IO.Swagger.Model;
using TalvoTor.Api.Requests.Registration;
using TelleTix.Controls.Models;
using TelleTix.Core;
using TelleTix.Core.Ioc;
using TelleTix.Core.Mvvm;
using TelleTix.Core.Settings;
using TelleTix.Core.Theming;
using Xamarin.Forms;
using TalvoTor.Api.Requests.Login;

namespace TelleTix.ViewModels.Registration
{
	/// <summary>
	/// Filled by the preceding step and then passed by reference, so SetPassword sees the
	/// Agreements that SmsConfirm writes into it.
	/// </summary>
	public class RegistrationContext
	{
		public Guid OperationId { get; set; }

		public int AnswerLength { get; set; }

		public string Phone { get; set; }

		public string Challenge { get; set; }

		public System.Collections.Generic.List<string> Agreements { get; set; }
	}

	[RegisterViewAttribite(typeof(FieldListFormPage))]
	public class SmsConfirm : FormViewModelBase
	{
		private InputField _answer;

		public SmsConfirm()
		{
			Title = Resx.SR.Registration_Index_Title;
		}

		public RegistrationContext Context { get; set; }

		protected override Task LoadData(ApiRequestMode mode)
		{
			AddField(
				new OneRowTextDisplayField
				{
					Label = Resx.SR.Registration_Index_Phone,
					Value = Context.Phone
				});

			AddField(
				new OneRowTextDisplayField
				{
					Label = Resx.SR.Confirmation_Sms_Challenge,
					Value = Context.Challenge
				});

			// Picks the placeholder template by length, using the second template when
			// AnswerLength is 5 or more, and inserts the length into it.
			var hint = string.Format(Context.AnswerLength >= 5 ? Resx.SR.Confirmation_Sms_Answer_PlaceholderTemplate5AndMore : Resx.SR.Confirmation_Sms_Answer_PlaceholderTemplate, Context.AnswerLength);

			_answer = new InputField
			{
				Label = Resx.SR.Confirmation_Sms_Answer,
				Placeholder = hint,
				KeyboardType = Keyboard.Numeric,
				MaxLength = Context.AnswerLength
			};

			// The tripled braces give literal quantifier braces around the interpolated length:
			// AnswerLength 6 yields ^\d{6}$, which accepts only exactly six digits.
			_answer.SetValidator(new RegexValidator($@"^\d{{{Context.AnswerLength}}}$", Resx.SR.Validation_IncorrectValue));

			AddField(_answer);
			_answer.Focus();
			EnableForm();
			return Task.CompletedTask;
		}

		protected override async Task SubmitAction()
		{
			try
			{
				var res = await NoUserModel.Instance.Execute(new SmsConfirmRequest(Context.OperationId, _answer.Value));

				if (res.CanRegister)
				{
					Context.Agreements = res.Agreements;

					// Hands over the same context instance, which now carries the agreements the
					// next screen turns into switches.
					await Navigation.PushAsync<SetPassword>((vm, p) => vm.Context = Context);
				}
				else
				{
					if (res.Users.Count > 0)
					{
						await Dialogs.Alert(Resx.SR.Registration_Index_PhoneAlreadyHasWmidsYouCanSelect);

						// Users with a last-activity date come first, because true sorts before
						// false in descending order. Then the newest date comes first, with ties
						// ordered by Nick and then Wmid. Picking an item opens the password login
						// for that Wmid.
						IEnumerable<PickerListItem> items = res.Users
							.OrderByDescending(x => x.LastActivityDate.HasValue)
							.ThenByDescending(x => x.LastActivityDate)
							.ThenBy(x => x.Nick)
							.ThenBy(x => x.Wmid)
							.Select(x => new RegisteredUserPickerListItem(x, c => Resolver.Resolve<ViewModelNavigation>().PushAsync<Login.Password>(((vm, p) => vm.Wmid = c))));

						await Navigation.PushAsync<WmidSelect>((vm, p) =>
						{
							vm.SearchPlaceholder = Resx.SR.Search_Placeholder;
							vm.Title = Resx.SR.Registration_Index_SelectWmid;
							vm.SearchVisible = true;
							vm.SetItems(items.ToList());
						});
					}
					else
					{
						await Dialogs.Alert(Resx.SR.Registration_Index_PhoneAlreadyHasWmidsYouCanSelect);
					}
				}

				// Takes this page off the navigation stack after the next page is pushed, so going
				// back skips the SMS step.
				await Navigation.RemoveAsync<SmsConfirm>(this, true);
			}
			catch (ApiCallException e)
			{
				// On error code 410 this page is popped before the exception is rethrown to the
				// caller, so EnableForm below is not reached on this path.
				if (e.ErrorCode == 410)
				{
					await Navigation.PopAsync(false);
				}

				throw;
			}

			EnableForm();
		}
	}

	[RegisterViewAttribite(typeof(FieldListFormPage))]
	public class SetPassword : FormViewModelBase
	{
		private readonly VendorCheckHelper _vc;
		private readonly List<HtmlSwitchField> _agreements = new List<HtmlSwitchField>();
		private InputField _password;
		private InputField _passwordConfirmation;
		private readonly AppModel _model;

		public RegistrationContext Context { get; set; }
		/// <summary>
		/// One nonce per instance ties StartVendorCheck in the constructor to GetCheck in DoLogin.
		/// </summary>
		private readonly string _vendorCheckNonce = Guid.NewGuid().ToString();

		public SetPassword(VendorCheckHelper vc, AppModel model)
		{
			_vc = vc;
			_model = model;
			Title = Resx.SR.Registration_Index_Title;

			_vc.StartVendorCheck(_vendorCheckNonce);
		}

		protected override Task LoadData(ApiRequestMode mode)
		{
			AddField(new OneRowTextDisplayField
			{
				Label = Resx.SR.Registration_Index_Phone,
				Value = Context.Phone
			});

			_password = new InputField
			{
				Label = Resx.SR.Registration_Index_Password,
				MaxLength = 30,
				IsPassword = true,
				Placeholder = Resx.SR.Registration_Index_Password_LengthHint
			};
			// Requires at least 4 characters, on top of the 30-character input limit.
			_password.SetValidator(new StringValidator(Resx.SR.Validation_IncorrectValue, 4));

			AddField(_password);

			var fs = new FormattedString();
			fs.Spans.Add(new Span
			{
				Text = Resx.SR.Registration_Index_Password_AllRequirements,
				ForegroundColor = GuiHelper.Colors.GetAppSpecific().PageHintLinkColor
			});

			AddField(new AlertTappableField()
			{
				Value = fs,
				TapCommand = new Command(async () =>
				{
					await Dialogs.Alert(Resx.SR.Registration_Index_PasswordRequirements);
				})
			});

			_passwordConfirmation = new InputField
			{
				Label = Resx.SR.Registration_Index_PasswordConfirmation,
				MaxLength = 30,
				IsPassword = true,
				Placeholder = Resx.SR.Registration_Index_Password_LengthHint
			};
			_passwordConfirmation.SetValidator(new StringValidator(Resx.SR.Validation_IncorrectValue, 4));

			AddField(_passwordConfirmation);

			// When there are no agreements, the list stays empty, so the all-accepted check in
			// SubmitAction passes.
			if (Context.Agreements != null)
			{
				AddField(new SectionHeaderField
				{
					Label = Resx.SR.Registration_Index_ServiceAgreements
				});

				foreach (var a in Context.Agreements)
				{
					var x = new HtmlSwitchField
					{
						Label = a
					};

					_agreements.Add(x);

					AddField(x);
				}
			}

			_password.Focus();
			EnableForm();
			return Task.CompletedTask;
		}

		protected override async Task SubmitAction()
		{
			// The checks run in order and only the first failure is shown. The form is re-enabled
			// afterwards so the user can correct it.
			if (_password.Value != _passwordConfirmation.Value)
			{
				await Dialogs.Alert(Resx.SR.Registration_Index_PasswordAndConfirmationDoesntMatch);
			}
			else if (_agreements.Any(x => !x.Value))
			{
				await Dialogs.Alert(Resx.SR.Registration_Index_YouMustAcceptAllAgreements);
			}
			else
			{
				var res = await NoUserModel.Instance.Execute(new SetPasswordRequest(Context.OperationId, _password.Value));

				// Login uses the Wmid returned by the server and the password just set.
				await DoLogin(res.Wmid, _password.Value);

				Dialogs.Toast(Resx.SR.Registration_Index_Success, 2000);

				await Navigation.RemoveAsync<SetPassword>(this, true);
			}

			EnableForm();
		}

		private async Task DoLogin(string wmid, string pwd)
		{
			try
			{
				var req = new LoginPasswordRequest(wmid, pwd);
				// The check is attached only when one is available; otherwise the login request
				// goes without it.
				var checkResult = await _vc.GetCheck(_vendorCheckNonce);
				if (checkResult != null)
				{
					req.VendorCheck = new TalvoTorWebModelsVendorCheckModel(checkResult.Type, checkResult.Data);
				}
				var result = await NoUserModel.Instance.Execute(req);

				await _model.AddUser(new UserData(result.Token, result.Wmid, "Token", "WMID", result.RefreshToken));
			}
			catch (ApiCallException)
			{
				//Ну что ж, возможно, опоздали, но попробовать ввести вручную всё же стоит

				await Navigation.PushAsync<ViewModels.Login.Password>((vm, p) =>
				{
					vm.Wmid = wmid;
					vm.Pwd = pwd;
				}, false);
			}
		}
	}
}
