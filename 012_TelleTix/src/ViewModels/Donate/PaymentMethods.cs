/*
 * Builds a form of donate payment methods, each with an on/off switch and purse pickers, and turns
 * the user's choices into payment-method data on submit. LoadData loads purses and available
 * methods in parallel and merges the purses into one sorted list. It then builds one composite
 * part for each method that has a matching purse. Fields are later found again by their Tag: the
 * method name, "purse", "currencies" or a currency code. SubmitAction reads those fields back and
 * either creates a link through CreateModel and opens Details, or edits the link with Id and
 * reports to Callback, so it relies on LoadData having filled _pm and _paymentMethods.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using App.Core;
using App.Core.Exceptions;
using App.Utils.Extensions;
using Api.Core;
using IO.Swagger.Model;
using TelleTix.Controls.Models.FormFields;
using IO.Swagger.Api;
using TelleTix.Core.Model;
using TelleTix.Core.Mvvm;
using TelleTix.Extensions;
using TelleTix.Pages;
using TelleTix.Controls.Models;
using TelleTix.ViewModels.WmToPurse;
using TalvoTor.Api.Core.PseudoPurses;
using Xamarin.Forms;

namespace TelleTix.ViewModels.Donate;

[RegisterViewAttribite(typeof(FieldListFormPage))]
public class PaymentMethods : FormViewModelBase
{
    private readonly QuaritroUserModel _user;

    public PaymentMethods(QuaritroUserModel user)
    {
        _user = user;
        Title = Resx.SR.Donate_PaymentMethods_Title;
        PopAfterSubmit = true;
        // The form stays disabled until LoadData reaches EnableForm; if LoadData throws, it
        // remains disabled.
        DisableForm();
    }

    public Action<List<TalvoTorWebModelsWmDonatePaymentMethodDataModel>> Callback { get; set; }
    public Guid Id { get; set; }
    /// <summary>
    /// Saved settings that seed the switches: when this is null every switch starts on, otherwise
    /// only the entries found here start on.
    /// </summary>
    public List<TalvoTorWebModelsWmDonatePaymentMethodDataModel> Methods { get; set; }
    /// <summary>
    /// A non-null value selects the create path in SubmitAction, and chosen methods are appended to
    /// its PaymentMethods list.
    /// </summary>
    public TalvoTorWebModelsWmDonateCreateLinkModel CreateModel { get; set; }

    private List<PursePickerItem> _allPurses;

    private List<TalvoTorWebModelsWmDonatePaymentMethodModel> _pm;
    /// <summary>
    /// Parts are matched back to their methods by Tag in SubmitAction.
    /// </summary>
    private readonly List<CompositeFormPart> _paymentMethods = new();

    protected override async Task LoadData(ApiRequestMode mode)
    {
        var wmTask = _user.Purses.WmPurses.Load(mode);
        var pTask = _user.Purses.PseudoPurses.Load(mode);
        var pmTask = _user.Donate.GetPaymentMethods();

        // ConfigureAwait(true) resumes on the captured context, where the fields are added
        // afterwards.
        await Task.WhenAll(wmTask, pTask, pmTask).ConfigureAwait(true);
        var wv = _user.Purses.WmPurses.ToList();
        var pv = _user.Purses.PseudoPurses.ToList();
        // Union drops items that PursePickerItem's default equality treats as equal, then names
        // are sorted case-insensitively.
        _allPurses = wv.Select((x) => new PursePickerItem(x))
            .Union(pv.Select((x) => new PursePickerItem(x)))
            .OrderBy((x) => x.PurseName, StringComparer.OrdinalIgnoreCase)
            .ToList();

        if (_allPurses.Count == 0)
        {
            throw new ViewModelInitException(Resx.SR.Invoice_Create_YouHaveNoAppropriatePurses);
        }

        // Result does not block here because WhenAll has already completed this task.
        _pm = pmTask.Result;

        // Methods are laid out by ascending Priority; a method with no purse in any of its
        // currencies yields null, is left out of the form and is skipped at submit.
        foreach (var m in _pm.OrderBy((x) => x.Priority).Select(GetMethodPart).Where((x) => x != null))
        {
            _paymentMethods.Add(m);
            AddField(m);
        }

        EnableForm();
    }

    CompositeFormPart GetMethodPart(TalvoTorWebModelsWmDonatePaymentMethodModel m)
    {
        // Currencies match case-insensitively, so currencies ["wmz", "wme"] pick up a purse whose
        // Currency is "WMZ".
        var purses = _allPurses.Where((x)=>m.PurseCurrencies.Contains(x.Currency, StringComparer.OrdinalIgnoreCase)).ToList<PickerItem>();
        if (purses.Count == 0)
        {
            return null;
        }

        var methodPart = new CompositeFormPart()
        {
            Padding = new Thickness(0, 0, 0, 10),
            Tag = m.Method
        };

        // Null when Methods is null or has no entry for this method.
        var d = Methods?.FirstOrDefault((x) => x.Method == m.Method);

        // The hint joins and upper-cases the currencies, e.g. ["wmz", "wme"] becomes "WMZ, WME";
        // CreateSwitch replaces it with the purse name when only one purse matches.
        var sw = CreateSwitch(
            m.DisplayName,
            m.Method,
            Methods == null || d?.Enabled == true,
            purses,
            string.Join(", ", m.PurseCurrencies).ToUpperInvariant()
        );

        methodPart.AddField(sw);

        // One picker serves the method when it doesn't allow several currencies or has exactly
        // one; it starts on the first saved purse number.
        if (!m.AllowedMultiplePurseCurrencies || m.PurseCurrencies.Count == 1)
        {
            var pursesField = CreatePursesField(
                purses,
                sw,
                d?.PurseNumbers?.FirstOrDefault(),
                "purse"
            );

            methodPart.AddField(pursesField);
        }
        else
        {
            var startVisible = sw.Value;

            var innerPart = new CompositeFormPart()
            {
                Padding = new Thickness(10, 0, 0, 0),
                Tag = "currencies",
                Visible = startVisible
            };

            // The per-currency block is shown only while the method's own switch is on.
            sw.Changed += (s, e) => innerPart.Visible = sw.Value;

            foreach (var pc in m.PurseCurrencies)
            {
                // Each currency gets its own switch and picker tagged with the currency code;
                // currencies with no purse are skipped.
                var curPurses = _allPurses.Where(x => pc.Equals(x.Currency, StringComparison.OrdinalIgnoreCase)).ToList<PickerItem>();
                if (curPurses.Count <= 0)
                {
                    continue;
                }

                // The first saved purse of this currency both turns the currency switch on and
                // becomes the picker's starting value.
                var isSelected = d?.PurseNumbers?.FirstOrDefault((x) => x.GetCurrency().Equals(pc, StringComparison.OrdinalIgnoreCase));

                var sw1 = CreateSwitch(
	                pc.ToUpperInvariant(),
	                pc,
	                Methods == null || isSelected != null,
	                curPurses);

                innerPart.AddField(sw1);

                innerPart.AddField(CreatePursesField(
                    curPurses,
                    sw1,
                    isSelected,
                    pc));
            }

            methodPart.AddField(innerPart);
        }

        return methodPart;
    }

    private SwitchField CreateSwitch(
        string label,
        string tag,
        bool val,
        List<PickerItem> purses,
        string? hint = null)
    {
        var sw = new SwitchField
        {
            Label = label,
            Tag = tag,
            Value = val,
            Hint = hint
        };

        if (purses.Count == 1)
        {
	        // With exactly one purse the picker is hidden, so the hint shows that purse's name
	        // instead.
	        sw.Hint = new PseudoPurseId(purses[0].Value).Name;
        }

        return sw;
    }

    private static PickerField CreatePursesField(
        List<PickerItem> items,
        SwitchField sw,
        string? value,
        string tag)
    {
        var purse = new PickerField
        {
            Title = Resx.SR.Invoice_Create_FromPurse_SelectorTitle,
            Tag = tag
        };

        // value may be null when no purse was saved for this method or currency.
        var v = new PseudoPurseId(0, value);
        purse.UpdateValues(items);
        purse.Value = v;

        // With several purses the picker follows the switch; with one it stays hidden regardless
        // of the switch.
        if (items.Count > 1)
        {
            purse.Enabled = sw.Value;
            purse.Visible = sw.Value;
            sw.Changed += (s, e) =>
            {
                purse.Enabled = sw.Value;
                purse.Visible = sw.Value;
            };
        }
        else
        {
            purse.Visible = false;
        }

        return purse;
    }

    protected override async Task SubmitAction()
    {
        var methods = CreateModel?.PaymentMethods ??
                      new List<TalvoTorWebModelsWmDonateCreateLinkPaymentMethodData>();

        foreach (var pm in _pm)
        {
	        var p = _paymentMethods.FirstOrDefault((x) => x.Tag == pm.Method);
	        if (p == null)
	        {
		        continue;
	        }
	        

	        var purses = new List<string>();

	        // A method is submitted only if its main switch is on.
	        var sw = p.Fields.FirstOrDefault((x) => x.Tag == pm.Method && x is SwitchField { Value: true });
	        if (sw == null)
	        {
		        continue;
	        }

	        if (pm.AllowedMultiplePurseCurrencies && pm.PurseCurrencies.Count != 1)
	        {
		        // Only reached when a "currencies" part was built; a multi-currency method with
		        // one currency uses the "purse" picker instead and is read in the branch
		        // below.
		        var currencies = p.Fields.FirstOrDefault((x) => x.Tag == "currencies") as CompositeFormPart;
		        if (currencies != null)
		        {
			        foreach (var pc in pm.PurseCurrencies)
			        {
				        // A currency counts only when its own switch is on and its picker exists.
				        if (currencies.Fields.FirstOrDefault((x) =>
					        x is SwitchField { Value: true } && x.Tag == pc) == null)
				        {
					        continue;
				        }

				        var c = currencies.Fields.FirstOrDefault((x) => x is PickerField && x.Tag == pc) as
					        PickerField;
				        if (c != null)
				        {
					        // The picker value is turned back into a purse name for the request.
					        purses.Add(new PseudoPurseId(c.Value).Name);
				        }
			        }
		        }
	        }
	        else
	        {
		        var c = p.Fields.FirstOrDefault((x) => x.Tag == "purse") as PickerField;
		        if (c != null)
		        {
			        purses.Add(new PseudoPurseId(c.Value).Name);
		        }
	        }

	        // Methods left with no purse are not sent.
	        if (purses.Count > 0)
	        {
		        methods.Add(new TalvoTorWebModelsWmDonateCreateLinkPaymentMethodData(pm.Method, purses));
	        }
        }

        if (CreateModel != null)
        {
            // The new link's id is passed to the Details page being pushed.
            var id = await _user.Donate.Create(CreateModel).ConfigureAwait(true);
            var res = id;
            await Navigation.PushAsync<Details>((vm, p) =>
            {
                vm.Id = res;
            }, false).ConfigureAwait(false);
        }
        else
        {
            // The edit request carries only the payment-method list built above.
            var model = new TalvoTorWebModelsWmDonateEditLinkModel(
                null,
                null,
                methods
            );

            await _user.Donate.Edit(Id, model).ConfigureAwait(true);

            // Every submitted method is reported as enabled; methods switched off are absent
            // rather than listed as disabled.
            Callback?.Invoke(
                methods.Select((x) => new TalvoTorWebModelsWmDonatePaymentMethodDataModel(x.Method, true,
                    x.PurseNumbers)).ToList());
        }
    }
}
