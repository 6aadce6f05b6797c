/*
 * Lets the user hide main-menu counters for CaldeTor, WmDebt and customer bills, storing the
 * choice as a combined flag value. Each switch starts from the flag stored in the settings and
 * saves as soon as it is toggled. The submit button is hidden and SubmitAction does nothing. The
 * constructor disables the form and LoadData only re-enables it.
 */
using TelleTix.Pages;
using System;
using TelleTix.Controls.Models;
using TelleTix.Controls.Models.FormFields;
using Resx;
using System.Threading.Tasks;
using Api.Core;
using TelleTix.Core.Settings;
using TelleTix.Core.Model;
using System.Net.Http;
using TelleTix.Core;
using IO.Swagger.Api;

namespace TelleTix.ViewModels.Settings.Parts;

[RegisterViewAttribite(typeof(Pages.FieldListFormPage))]
public class MainMenuCounters : FormViewModelBase
{
	private readonly QuaritroClientSettings _sett;
	private readonly NotificationsModel _nm;
	private readonly SwitchField _transactions;
	private readonly SwitchField _messages;
	private readonly SwitchField _inInvoices;
	private readonly SwitchField _outInvoices;
	private readonly SwitchField _notifications;
	private readonly SwitchField _caldeTor;
	private readonly SwitchField _wmDebt;
	private readonly SwitchField _customerBills;

	public MainMenuCounters(QuaritroClientSettings sett, QuaritroUserModel user)
	{
		_sett = sett;
		// The notifications model gets the same flags on every save, so it stays in step with the
		// settings.
		_nm = user.Notifications;

		Title = SR.Settings_MainMenu_Title;

		AddField(new SectionHeaderField
		{
			Label = SR.Settings_MainMenu_HideCountersFor,
		});

		// Only the switches added to this indented container are shown on the form.
		var settContainer = new CompositeFormPart
		{
			Padding = new (20, 0, 0, 0)
		};

		_transactions = CreateSwitch(SR.Settings_MainMenu_ShowCountersFor_Transactions, NotificationCounterExcludes.Transactions);
		_messages = CreateSwitch(SR.Settings_MainMenu_ShowCountersFor_Messages, NotificationCounterExcludes.Messages);
		_inInvoices = CreateSwitch(SR.Settings_MainMenu_ShowCountersFor_InInvoices, NotificationCounterExcludes.InInvoices);
		_outInvoices = CreateSwitch(SR.Settings_MainMenu_ShowCountersFor_OutInvoices, NotificationCounterExcludes.OutInvoices);
		_notifications = CreateSwitch(SR.Settings_MainMenu_ShowCountersFor_Notifications, NotificationCounterExcludes.Notifications);

		_caldeTor = CreateSwitch(SR.Settings_MainMenu_ShowCountersFor_CaldeTor, NotificationCounterExcludes.CaldeTor);
		settContainer.AddField(_caldeTor);

		_wmDebt = CreateSwitch(SR.Settings_MainMenu_ShowCountersFor_WmDebt, NotificationCounterExcludes.WmDebt);
		settContainer.AddField(_wmDebt);

		_customerBills = CreateSwitch(SR.Settings_MainMenu_ShowCountersFor_CustomerBills, NotificationCounterExcludes.CustomerBills);
		settContainer.AddField(_customerBills);

		AddField(settContainer);
		
		SubmitButtonText = SR.Settings_Permissions_Save;
		MainActionVisible = false;

		DisableForm();
	}

	/// <summary>
	/// This reads _sett, so the constructor must assign _sett before the first call.
	/// </summary>
	private SwitchField CreateSwitch(string label, NotificationCounterExcludes s)
	{
		var x = new SwitchField
		{
			Label = label,
			Value = _sett.NotificationCounterExcludes.HasFlag(s)
		};

		// Each toggle saves at once, which replaces a submit step.
		x.Changed += Save;

		return x;
	}

	private void Save(object sender, EventArgs e)
	{
		// The three visible switches are OR-ed into one value: CaldeTor and CustomerBills switched
		// on give CaldeTor | CustomerBills, and all off give None.
		NotificationCounterExcludes res = (_caldeTor.Value ? NotificationCounterExcludes.CaldeTor : NotificationCounterExcludes.None)
			| (_wmDebt.Value ? NotificationCounterExcludes.WmDebt : NotificationCounterExcludes.None)
			| (_customerBills.Value ? NotificationCounterExcludes.CustomerBills : NotificationCounterExcludes.None);

		// Both stores are written only when the combined value really differs from the stored one.
		if (_sett.NotificationCounterExcludes != res)
		{
			_sett.NotificationCounterExcludes = res;
			_nm.NotificationCounterExcludes = res;
		}
	}

	protected override Task LoadData(ApiRequestMode mode)
	{
		EnableForm();

		return Task.CompletedTask;
	}

	protected override Task SubmitAction()
	{
		return Task.CompletedTask;
	}
}
