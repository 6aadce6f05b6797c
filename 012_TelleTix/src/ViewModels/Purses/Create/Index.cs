/*
 * Builds the purse-creation form: a purse-type picker, a required name field and a tappable
 * agreement link. The constructor adds the fields and leaves the form disabled. LoadData fetches
 * five purse collections in parallel, fills the picker with those types that support
 * ReceivedReceiptCode, preselects one and enables the form. SubmitAction validates the choice, may
 * ask the user before duplicating an empty purse when HideEmptyPurses is set, creates either a WM
 * or a pseudo purse, and then removes this page from navigation. PurseTypePickerItem wraps either
 * kind of type so both can share one picker.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using Api.Core;
using App.Core;
using App.Core.Logging;
using App.Core.Validation;
using Resx;
using TelleTix.Core.Theming;
using TelleTix.Extensions;
using TelleTix.Controls.Models.FormFields;
using IO.Swagger.Model;
using TelleTix.Core.Model;
using TelleTix.Models.Purses.Details;
using TelleTix.Pages;
using Xamarin.Forms;
using TelleTix.Core.Mvvm;
using TelleTix.Core.Settings;
using TelleTix.ViewModels.Purses.Details;
using TalvoTor.Api.Core.PseudoPurses;

namespace TelleTix.ViewModels.Purses.Create
{
    [RegisterViewAttribite(typeof(FieldListFormPage))]
    public class Index : FormViewModelBase
    {
        private readonly QuaritroClientSettings _cs;
        private readonly QuaritroUserModel _user;
        private readonly InputField _notes;
        private readonly PickerField _type;
        /// <summary>
        /// Assigned only in LoadData; GetSelected searches this list.
        /// </summary>
        private List<PurseTypePickerItem> _types;

        /// <summary>
        /// When set, it overrides the default purse type as the preselected picker entry.
        /// </summary>
        public string Currency { get; set; }

        public Index(QuaritroClientSettings cs, global::App.Core.DevicePlatform.IAppInfo app, QuaritroUserModel user)
        {
            _cs = cs;
            _user = user;

            Title = SR.Purse_Create_Title;

            _type = new PickerField { Label = SR.Purse_Create_Type, Title = SR.Purse_Create_Type_SelectorTitle };
            AddField(_type);

            _notes = new InputField { Label = SR.Purse_Create_Name };
            _notes.SetValidator(
                new StringValidator(SR.Validation_IncorrectValue, minLength: 1)
            );
            AddField(_notes);

            var text = new FormattedString();
            text.Spans.Add(new Span { Text = SR.Purse_Create_YouConfirmAcceptanceOf });
            text.Spans.Add(new Span { Text = " " });
            text.Spans.Add(
                new Span
                {
                    Text = SR.Purse_Create_Agreement,
                    ForegroundColor = GuiHelper.Colors.GetAppSpecific().PageHintLinkColor,
                }
            );

            // The link resolves its URL when tapped, so it follows whatever type is selected at
            // that moment.
            AddField(new AlertTappableField
            {
                Value = text,
                TapCommand = new Command(
                    async () =>
                    {
                        var sel = GetSelected();
                        // A WM type's agreement URL takes precedence; the pseudo-purse system's
                        // URL is the fallback.
                        var uri = sel?.WmPurseType?.AgreementUrl ?? sel?.PseudoPurseSystem?.AgreementUrl;
                        if (string.IsNullOrEmpty(uri))
                        {
                            await Dialogs.Alert(SR.Purse_Create_ErrorGetAgreement)
                                .ConfigureAwait(false);
                            return;
                        }

                        await app.OpenUri(uri).ConfigureAwait(false);
                    }
                )
            });

            DisableForm();
        }

        private PurseTypePickerItem GetSelected()
        {
            // Matches on the composite Value key built by PurseTypePickerItem; returns null if
            // nothing is selected.
            return _types.FirstOrDefault(x => x.Value == _type.Value);
        }

        protected override async Task LoadData(ApiRequestMode mode)
        {
            // Every load finishes before the picker is built, so both type sources and the
            // existing purses used by SubmitAction are available.
            await Task.WhenAll(
                _user.Purses.WmPurseTypes.Load(mode),
                _user.Purses.DefaultPurseType.Load(mode),
                _user.Purses.PseudoPurseSystems.Load(mode),
                _user.Purses.PseudoPurses.Load(mode),
                _user.Purses.WmPurses.Load(mode)
            ).ConfigureAwait(true);

            var def = _user.Purses.DefaultPurseType.Data;
            // A null Items collection becomes an empty list, so a source with nothing loaded only
            // drops its own entries.
            var pp = _user.Purses.PseudoPurseSystems.Items?
                .SelectMany(x => x.Types)
                .Where(x => x.SupportsFeature(SupportedFeatures.ReceivedReceiptCode))
                .Select(x => new PurseTypePickerItem(x))
                .ToList() ?? new List<PurseTypePickerItem>();

            var wm = _user.Purses.WmPurseTypes.Items?
                .Where(x => x.SupportsFeature(SupportedFeatures.ReceivedReceiptCode))
                .Select(x => new PurseTypePickerItem(x))
                .ToList() ?? new List<PurseTypePickerItem>();

            _types = wm.Union(pp).ToList();
            // Sorts by Name ignoring case, which is the currency for pseudo types and the type
            // name for WM types.
            _types.Sort((a, b) => string.Compare(a.Name, b.Name, System.StringComparison.OrdinalIgnoreCase));
            _type.Values = new ObservableCollection<PickerItem>(_types);
            
            // If no item's Name equals Currency, or the default type's name, the picker value
            // becomes null and nothing is preselected.
            if (!string.IsNullOrEmpty(Currency))
            {
                _type.Value = _types.FirstOrDefault(x => x.Name == Currency)?.Value;
            }
            else if (def != null)
            {
                _type.Value = _types.FirstOrDefault(x => x.Name == def.Name)?.Value;
            }

            EnableForm();
        }

        protected override async Task SubmitAction()
        {
            var selected = GetSelected();
            if (selected == null)
            {
                await Dialogs.Alert(SR.Validation_IncorrectValue).ConfigureAwait(true);
                EnableForm();
                return;
            }

            var isWm = selected.WmPurseType != null;
            var createEnabled = true;

            // Finds an existing zero-balance purse of the same type: WM purses are compared by the
            // numeric value of their type against the type Id, and pseudo purses through Match on
            // system id and purse name. The user's answer decides whether creation goes ahead.
            if (_cs.HideEmptyPurses)
            {
                if (isWm &&
                    _user.Purses.WmPurses
                        .ToList()
                        .Any(x => x.Amount == 0.00M && (int)x.Type == (int)selected.WmPurseType.Id))
                    createEnabled = await Dialogs.Confirm(SR.Purse_Create_HiddenPurseAlreadyExists).ConfigureAwait(true);
                else if (!isWm && _user.Purses.PseudoPurses
                             .ToList()
                             .Any(x => x.Amount == 0.00M && selected.PseudoPurseSystem.Match(x.SystemId, x.PurseName)))
                    createEnabled = await Dialogs.Confirm(SR.Purse_Create_HiddenPurseAlreadyExists).ConfigureAwait(true);
            }

            if (createEnabled)
            {
                // Only one of the two create paths runs, and each pushes its own next page.
                await (
                    isWm
                        ? CreateWmPurse(selected.WmPurseType)
                        : CreatePpPurse(selected.PseudoPurseSystem)
                );

                // Runs after the create path has pushed its page, so this form is dropped from
                // beneath it.
                await Navigation.RemoveAsync(this, false).ConfigureAwait(false);
            }
            else
            {
                EnableForm();
            }
        }

        /// <summary>
        /// Three outcomes: a returned purse opens its history, a confirmation requirement opens
        /// Confirm with the full result as Details, and anything else opens the purse list.
        /// </summary>
        private async Task CreatePpPurse(TalvoTorWebModelsPursesPseudoPurseType type)
        {
            var model = new TalvoTorWebModelsPursesCreatePseudoPurseModel()
            {
                Type = type.CreateType,
                SystemId = type.SystemId,
                Notes = _notes.Value,
            };

            var res = await _user.Purses.PseudoPurses.Create(model).ConfigureAwait(true);

            if (res.Purse != null)
            {
                await Navigation
                    .PushAsync<PpDetailsHistoryViewModel>(
                        (v, page) => { v.DataSource = new PPurseDataSource(res.Purse); },
                        false
                    )
                    .ConfigureAwait(false);
            }
            else if (res.ConfirmationRequired)
            {
                await Navigation.PushAsync<Confirm>((v, p) => v.Details = res, false).ConfigureAwait(false);
            }
            else
            {
                await Navigation.PushAsync<Purses.Index>(false).ConfigureAwait(false);
            }
        }

        private async Task CreateWmPurse(TalvoTorWebModelsPurseTypesPurseType type)
        {
            var model = new TalvoTorWebModelsPursesCreateModel
            {
                Type = (TalvoTorWebModelsPursesCreateModel.TypeEnum)(int)type.Id,
                Notes = _notes.Value,
            };


            // The WM create call returns an id rather than a purse, and the details page is built
            // from that id.
            var id = await _user.Purses.WmPurses.Create(model).ConfigureAwait(true);

            await Navigation
                .PushAsync<DetailsHistoryViewModel>(
                    (v, page) => { v.DataSource = new PurseDataSource(id); }, false
                )
                .ConfigureAwait(false);
        }

        public class PurseTypePickerItem : PickerItem
        {
            public PurseTypePickerItem(TalvoTorWebModelsPursesPseudoPurseType x)
            {
                PseudoPurseSystem = x;

                Text = GetPickerText(x);
                // Keys keep the two sources apart in GetSelected: system id 3 with name X gives
                // "3_X", while a WM type with Id 2 gives "0_2".
                Value = $"{x.SystemId}_{x.Name}";
            }

            public PurseTypePickerItem(TalvoTorWebModelsPurseTypesPurseType x)
            {
                WmPurseType = x;

                Text = GetPickerText(x);
                Value = $"0_{(int)x.Id}";
            }

            public TalvoTorWebModelsPurseTypesPurseType WmPurseType { get; set; }
            public TalvoTorWebModelsPursesPseudoPurseType PseudoPurseSystem { get; set; }
            /// <summary>
            /// Falls back to the pseudo type's currency when no WM type is set; LoadData matches
            /// preselection against this name.
            /// </summary>
            public string Name => WmPurseType?.Name ?? PseudoPurseSystem.Currency;

            private static string GetPickerText(TalvoTorWebModelsPurseTypesPurseType pt) =>
                string.IsNullOrEmpty(pt.Description) ? pt.Name : $"{pt.Name} - {pt.Description}";

            private static string GetPickerText(TalvoTorWebModelsPursesPseudoPurseType pt) =>
                string.IsNullOrEmpty(pt.Description) ? pt.Name : $"{pt.Name} - {pt.Description}";
        }
    }
}
