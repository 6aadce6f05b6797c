/*
 * Lets the user set up the Android home-screen widget by choosing a layout, one of the logged-in
 * WMIDs and which currencies it shows. LoadData fetches every logged-in user's purses and INDX
 * balance once and caches them by WMID. OnWmidUpdated then rebuilds one switch per currency for
 * the WMID currently picked, and runs again whenever the picker changes. SubmitAction writes the
 * choices to the client settings. When Event is set, the page answers that event and does not show
 * a toast.
 */
using TelleTix.Pages;
using System;
using System.Collections.Generic;
using IO.Swagger.Model;
using TelleTix.Controls.Models;
using TelleTix.Controls.Models.FormFields;
using TelleTix.Core.Settings;
using Resx;
using System.Threading.Tasks;
using Api.Core;
using App.Core.Security;
using System.Collections.ObjectModel;
using TelleTix.Core;
using App.Utils;
using TelleTix.Core.IncomingEvents;
using TelleTix.Core.Model;
using System.Linq;
using TalvoTor.Api.Core;

namespace TelleTix.ViewModels.Settings.Parts;

[RegisterViewAttribite(typeof(Pages.FieldListFormPage))]
public class AndroidWidget : FormViewModelBase
{
	/// <summary>
	/// The _currencies list mirrors the switches inside _currPart, so SubmitAction can read the
	/// selection without walking the form.
	/// </summary>
	private readonly UserManager _um;
	private readonly QuaritroClientSettings _sett;
	private readonly List<SwitchField> _currencies = new ();
	/// <summary>
	/// Filled only on the first LoadData, keyed by WMID; OnWmidUpdated indexes it with the picker
	/// value.
	/// </summary>
	private readonly Dictionary<string, QuaritroUserModel> _users = new ();
	private readonly Dictionary<string, TalvoTorWebModelsIndxBalanceModel> _indx = new ();
	private readonly PickerField _wmid;
	private readonly PickerField _layout;
	private readonly CompositeFormPart _currPart;
	private readonly string[] _loggedWmids;

	public const string IndxCurrency = "INDX";

	public WidgetConfigEvent Event { get; set; }

	public AndroidWidget(UserManager um, QuaritroClientSettings sett)
	{
		_um = um;
		_sett = sett;
		Title = SR.Settings_AndroidWidget_Title;

		_layout = new PickerField
		{
			Label = SR.Settings_AndroidWidget_Layout,
			Title = SR.Settings_AndroidWidget_SelectLayout,
			Value = GetSelectedTheme(sett)
		};

		_layout.Values = GetThemes();

		AddField(_layout, 0);

		AddField(new SectionHeaderField
		{
			Label = SR.Settings_AndroidWidget_Intro
		});

		_wmid = new PickerField
		{
			Label = SR.Correspondents_List_WMID,
			Title = SR.Registration_Index_SelectWmid,
		};

		_loggedWmids = _um.LoggedWmids;

		_wmid.UpdateValues(_loggedWmids.Select(x => new PickerItem { Text = x, Value = x }).ToList());
		
		// The previously saved widget WMID wins; the most recent login is used only when none is
		// stored.
		_wmid.Value = _sett.GetWidgetEnabledWmid() ?? _um.RecentWmid;

		_wmid.Changed += _wmid_Changed;
		
		AddField(_wmid, 0);

		_currPart = new CompositeFormPart
		{
			Padding = new (10, 0, 0, 0)
		};
		
		AddField(_currPart, 0);

		SubmitButtonText = SR.Settings_Permissions_Save;
	}

	private static string GetSelectedTheme(QuaritroClientSettings cs)
	{
		// Picker values are the enum's integer as text, so a stored layout whose value is 2
		// selects the item "2" built by GetThemes.
		return ((int)cs.AndroidWidgetLayout).ToString();
	}

	private static string GetThemeString(AndroidWidgetLayouts s)
	{
		// Looks up a resource named after the enum member and falls back to the member name when
		// the resource is missing.
		return SR.ResourceManager.GetString($"Settings_AndroidWidget_Theme_{s}", SR.Culture) ?? s.ToString();
	}

	private static ObservableCollection<PickerItem> GetThemes()
	{
		return new (Enum.GetValues(typeof(AndroidWidgetLayouts)).Cast<AndroidWidgetLayouts>()
			.Select(x => new PickerItem { Text = GetThemeString(x), Value = ((int)x).ToString() }));
	}

	private async void _wmid_Changed(object sender, EventArgs e)
	{
		await OnWmidUpdated();
	}

	private void SetResult(bool res)
	{
		// Event is optional, so this is a no-op when the page was opened without a pending
		// configuration request.
		Event?.SetResult(res);
	}
	
	public override bool OnBackButtonPressed()
	{
		// Returning true marks the back press as handled after the waiting event has been answered
		// with false.
		if (Event != null)
		{
			SetResult(false);
			return true;
		}

		return false;
	}

	public override void OnDetached()
	{
		SetResult(false);
		base.OnDetached();
	}

	protected override async Task LoadData(ApiRequestMode mode)
	{
		// The users are loaded only once, so later refreshes reuse the cached purses and INDX
		// balances.
		if (_users.Count == 0)
		{
			foreach (var wmid in _loggedWmids)
			{
				var user = await QuaritroUserModel.Create(_um.GetUser(wmid), true);

				// The balance request starts before the purses load, and both are awaited
				// together.
				var indx = user.Indx.Balance.Get();

				await Task.WhenAll(user.Purses.AllPurses.Load(), indx);

				_users[wmid] = user;
				_indx[wmid] = indx.Result;
			}
		}

		await OnWmidUpdated();

		EnableForm();
	}

	private async Task OnWmidUpdated()
	{
		var user = _users[_wmid.Value];
		var purses = await user.Purses.AllPurses.Get(ApiRequestMode.Default);
		// Purses are grouped by currency and sorted, so two purses in one currency holding 1.5 and
		// 2 give a single switch with the hint "3.50".
		var q = purses.GroupBy(x => x.Currency).OrderBy(x => x.Key).ToList();
		var sel = _sett.GetWidgetEnabledCurrencies(user.UserName);

		// Both collections are cleared so that switching WMID does not leave the previous user's
		// currencies behind.
		_currPart.Fields.Clear();
		_currencies.Clear();

		foreach (IGrouping<string, CommonPurse> x in q)
		{
			var sw = new SwitchField
			{
				Label = x.Key,
				Value = sel.Contains(x.Key),
				Hint = x.Sum(x => x.Amount).ToString("F2")
			};

			_currencies.Add(sw);
			_currPart.AddField(sw);
		}

		// INDX gets a switch only when a balance was cached for this WMID and reports
		// IsRegistered.
		if(_indx.TryGetValue(_wmid.Value, out var indx) && indx?.IsRegistered == true)
		{
			var amount = indx.Wmz + indx.Price;

			// A non-zero total is shown as approximate: Wmz 10 plus Price 2.5 gives "~12.50 WMZ",
			// while zero gives "0.00 WMZ".
			var prefix = amount == decimal.Zero ? null : "~";
			
			var sw = new SwitchField
			{
				Label = IndxCurrency,
				Value = sel.Contains(IndxCurrency),
				Hint = $"{prefix}{amount:F2} WMZ"
			};

			_currencies.Add(sw);
			_currPart.AddField(sw);
		}
	}

	protected override async Task SubmitAction()
	{
		// Saving is refused unless at least one switch is on; the form is re-enabled so the user
		// can fix the selection.
		if (_currencies.All(x => !x.Value))
		{
			await Dialogs.Alert(SR.Settings_AndroidWidget_SelectAtLeastOneCurrency).ConfigureAwait(false);
			EnableForm();
			return;
		}

		_sett.SetWidgetEnabledWmid(_wmid.Value);

		// An unparsable picker value falls back to 0.
		var layout = (AndroidWidgetLayouts)StringParser.ParseInt(_layout.Value, 0);
		
		if(layout != _sett.AndroidWidgetLayout)
		{
			_sett.AndroidWidgetLayout = layout;
		}

		_sett.SetWidgetEnabledCurrencies(_wmid.Value, _currencies.Where(x => x.Value).Select(x => x.Label).ToArray());

		if (Event == null)
		{
			Dialogs.Toast(SR.Settings_Permissions_Saved, 2000);

			MainActivity.UpdateWidget(true, true);
			
			EnableForm();
		}
		else
		{
			SetResult(true);
		}
	}
}
