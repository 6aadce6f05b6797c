/*
 * Shows and edits the user's SBP settings: whether SBP is enabled, whether it is the default, and
 * any agreement texts. LoadData fetches the settings and the pseudo purses together. If no pseudo
 * purse has SystemId 1002, both switches are locked off and a link to create a WMP purse is shown.
 * Turning on "is enabled" submits straight away through the main action. Turning on "is default"
 * opens SbpMakeDefault, and a success there runs the refresh command.
 */
using TelleTix.Pages;
using System;
using System.Linq;
using Api.Core;
using App.Core.Model;
using IO.Swagger.Api;
using TelleTix.Controls.Models;
using TelleTix.Controls.Models.FormFields;
using Resx;
using System.Threading.Tasks;
using Xamarin.Forms;
using System.ComponentModel;
using TelleTix.Core.Model;
using TelleTix.ViewModels.Purses.Create;
using IO.Swagger.Model;
using App.Core.Extensions;
using TalvoTor.Api.Requests.Sbp;

namespace TelleTix.ViewModels.Settings.Parts;

[RegisterViewAttribite(typeof(Pages.FieldListFormPage))]
public class SbpIndex : FormViewModelBase
{
	private readonly QuaritroUserModel _user;
	private readonly SwitchField _isDefault;
	private readonly SwitchField _isEnabled;
	private readonly TappableLabelField _createPurse;
	private readonly SectionHeaderField _noPursesAlert;

	private TalvoTorWebModelsSbpSbpSettingsModel _settings;
	private bool _isRefreshing;
	private readonly Command _refreshCommand;
	private readonly CompositeFormPart _agreements;

	public SbpIndex(QuaritroUserModel user)
	{
		_user = user;

		Title = SR.Settings_SbpIndex_Title;

		_agreements = new CompositeFormPart();

		_noPursesAlert = new SectionHeaderField
		{
			Label = SR.Settings_SbpIndex_NoWmpPurse,
			Visible = false
		};
		AddField(_noPursesAlert);

		_createPurse = new TappableLabelField
		{
			Value = SR.Purse_Index_CreatePurse,
			TapCommand = new Command(OnCreatePurse),
			Visible = false
		};
		AddField(_createPurse);

		_isEnabled = new SwitchField { Label = SR.Settings_SbpIndex_IsEnabled };
		AddField(_isEnabled);

		_isDefault = new SwitchField { Label = SR.Settings_SbpIndex_IsDefault };
		AddField(_isDefault);
		AddField(_agreements);

		_refreshCommand = new Command(OnRefresh, CanRefresh);

		DisableForm();
	}

	private void IsEnabledOnChanged(object sender, EventArgs e)
	{
		// A toggle of the enabled switch runs the main action, which saves immediately.
		MainActionCommand?.Execute(null);
	}

	protected override async Task LoadData(ApiRequestMode mode)
	{
		var pr = _user.Purses.PseudoPurses.Load(mode);
		var sr = _user.Execute(new GetSettingsRequest(), false);

		// The settings request and the purse load run concurrently; the settings result is read
		// only after both finish.
		await Task.WhenAll(sr, pr).ConfigureAwait(true);

		_settings = sr.Result;

        // Agreements are replaced only when the server sends at least one; otherwise whatever was
        // shown before stays.
        if (_settings.MakeDefaultAgreements?.Count > 0)
        {
	        _agreements.Fields.Clear();

	        foreach (TalvoTorWebModelsSbpAgreementModel x in _settings.MakeDefaultAgreements)
	        {
		        _agreements.Fields.Add(new AlertHtmlTextOnlyField { Label = x.HtmlText });
	        }
        }

		if (_user.Purses.PseudoPurses.Items.All(x => x.SystemId != 1002))
		{
			_noPursesAlert.Visible = true;
			_createPurse.Visible = true;
			_isEnabled.ReadOnly = true;
			_isDefault.ReadOnly = true;
			_isEnabled.Value = false;
			_isDefault.Value = false;
		}
		else
		{
			SetIsDefaultValue(_settings.IsDefault);

			if (_isDefault.Value)
			{
				// Once SBP is the default, the switch is locked, so it can be set this way but not
				// turned back.
				_isDefault.ReadOnly = true;
			}

			// The handler is detached while the server value is assigned, so loading does not
			// trigger a save. Removing it first also stops a repeated load from subscribing twice.
			_isEnabled.Changed -= IsEnabledOnChanged;
			_isEnabled.Value = _settings.IsEnabled;

			_isEnabled.Changed += IsEnabledOnChanged;
			AddOldValueTrackable(_isEnabled);
		}

		// This records the loaded values as the baseline for the HasChanged check in SubmitAction.
		SetOldValues();

		EnableForm();
	}

	private void SetIsDefaultValue(bool val)
	{
		_isDefault.Changed -= IsDefaultOnChanged;
		_isDefault.Value = val;
		_isDefault.Changed += IsDefaultOnChanged;
	}

	private async void IsDefaultOnChanged(object sender, EventArgs e)
	{
		// The switch is put back to the server value at once, because only a completed
		// SbpMakeDefault flow may change it.
		SetIsDefaultValue(_settings.IsDefault);

		await Navigation.PushAsync<SbpMakeDefault>((vm, p) =>
		{
			vm.AddSuccessCallback(() =>
			{
				_refreshCommand.Execute(null);
				return Task.CompletedTask;
			});
		}, false).ConfigureAwait(false);
	}

	protected override async Task SubmitAction()
	{
		// The request is sent only when a tracked value differs from the baseline; the toast
		// appears either way.
		if (OldValueTrackables.Any(x => x.HasChanged()))
		{
			var req = _user.Execute(new ChangeSettingsRequest(_isEnabled.Value), false);

			await Task.WhenAll(req).ConfigureAwait(true);

			SetOldValues();
		}

		Dialogs.Toast(SR.Settings_Permissions_Saved, 2000);

		EnableForm();
	}

	private async void OnRefresh(object sender)
	{
		await DoRefresh().ConfigureAwait(false);
	}

	private bool CanRefresh(object o)
	{
		return !_isRefreshing;
	}

	private async void OnCreatePurse()
	{
		await Navigation.PushAsync<Purses.Create.Index>((vm, p) =>
		{
			// The purse creation page is opened with WMP preselected.
			vm.Currency = "WMP";
		}, false).ConfigureAwait(false);
	}
}
