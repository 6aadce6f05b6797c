/*
 * Drives a recipient input that accepts either a 12-digit identifier or a purse number (one letter
 * plus 12 digits) and reshapes itself by what has been typed. Every change of PrimaryValue runs
 * through OnPropertyChanged, which picks the Mode and label; in Wmid mode it loads that
 * identifier's purses through the user's purse source, and UpdateCorrPurses then fills the
 * CorrPurses dropdown. Value resolves to the dropdown selection in Wmid mode and to the typed text
 * otherwise. The caller feeds the user's own purses and correspondents through UpdateMyPurses and
 * UpdateCorrs. Both become picker lists whose item callbacks write PrimaryValue, and
 * SetPurseFilter narrows both purse lists to one currency.
 */
using Api.Core;
using App.Core.Popup;
using Resx;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows.Input;
using App.Utils;
using TelleTix.Controls.Views.FormFields;
using TelleTix.Core;
using TelleTix.Core.Attributes;
using TelleTix.Core.Ioc;
using TelleTix.Core.Model;
using TelleTix.Extensions;
using TelleTix.ViewModels;
using TelleTix.ViewModels.WmToPurse;

using IO.Swagger.Model;

using Xamarin.Forms;
using Xamarin.Forms.Internals;

using static TelleTix.Extensions.PickerListItemExtensions;

namespace TelleTix.Controls.Models.FormFields
{
    [InputViewTypeAttribite(typeof(CorrPurseSelectorFieldView))]
    public class CorrPurseSelectorField : StringFormInputField
    {
        /// <summary>
        /// Unfiltered purses last passed to UpdateMyPurses; MyPurses is rebuilt from this list
        /// whenever the filter changes.
        /// </summary>
        private List<PursePickerItem> _myPurses;
        /// <summary>
        /// Purses loaded for the last 12-digit identifier that was still in the box when loading
        /// finished; UpdateCorrPurses builds CorrPurses from it.
        /// </summary>
        private List<string> _corrPurses;

        /// <summary>
        /// Input means the text matches neither pattern, Purse means a letter followed by 12
        /// digits, and Wmid means exactly 12 digits, which switches the field to choosing among
        /// that identifier's purses.
        /// </summary>
        public enum Mode
        {
            Input,
            Purse,
            Wmid
        }

        private readonly QuaritroUserModel _user;
        /// <summary>
        /// When false, the hint for picking one of the user's own purses is never shown.
        /// </summary>
        private readonly bool _showMyPurses;
        private bool _dropdownVisible;

        private bool isCorrPursesLoading;
        private string noCorrPursesLabel;
        private ICommand corrButtonCommand;
        private ICommand myPursesButtonCommand;

        public CorrPurseSelectorField(QuaritroUserModel user, bool showMyPurses = true)
        {
            _user = user;
            _showMyPurses = showMyPurses;

            MyPurses = new List<PickerListItem>();

            Corrs = new List<PickerListItem>();

            CorrPurses = new ObservableCollection<PickerItem>();

            CurrentMode = CorrPurseSelectorField.Mode.Input;
            Label = SR.CorrPurseSelector_ToPurseOrWmid;

            // Opens a searchable picker over Corrs; those items carry OnCorrSelect as their
            // callback, which writes PrimaryValue, so the usual mode detection runs on the chosen
            // identifier.
            CorrButtonCommand = new Command(async () => {
                var popup = Resolver.Resolve<IPopupDialogs>();
                PickerSettings settings = new PickerSettings
                {
                    Title = CorrsTitle,
                    Items = this.Corrs,
                    SearchVisible = true
                };
                await popup.Picker(settings).ConfigureAwait(false);
            });

            // Same as the correspondents picker, but over MyPurses, whose items call
            // OnPurseSelect.
            MyPursesButtonCommand = new Command(async () => {
                var popup = Resolver.Resolve<IPopupDialogs>();
                PickerSettings settings = new PickerSettings
                {
                    Title = PurseTitle,
                    Items = this.MyPurses,
                    SearchVisible = true,
                };
                await popup.Picker(settings).ConfigureAwait(false);
            });
        }

        public CorrPurseSelectorField.Mode CurrentMode { get; private set; }

        public string PurseTitle { get; set; }
        public string CorrsTitle { get; set; }

        public bool DropdownVisible
        {
            get => _dropdownVisible;
            set => SetProperty(ref _dropdownVisible, value);
        }

        /// <summary>
        /// Declared async void because it awaits the purse load inside an event override; the
        /// caller does not wait, so later edits can run while a load is still pending.
        /// </summary>
        protected override async void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            base.OnPropertyChanged(e);

            if (e.PropertyName == nameof(this.PrimaryValue))
            {
                // Text is trimmed before matching, so " 123456789012 " still counts as 12 digits;
                // null becomes empty and falls into Input mode.
                var val = this.PrimaryValue?.Trim() ?? "";
                if (Regex.IsMatch(val, @"^\d{12}$"))
                {
                    CurrentMode = Mode.Wmid;
                    Label = SR.CorrPurseSelector_ToWmid;
                    // The old dropdown contents are dropped before the load, so a previous
                    // identifier's purses are not shown while waiting.
                    ClearCorrPursesState();
                    var purses = await GetCorrPurses(val);
                    // The user may have typed again during the load; results are kept only if the
                    // text still equals the ID they were requested for. The current text is
                    // trimmed before comparing, so surrounding spaces do not make this check fail.
                    if ((PrimaryValue?.Trim() ?? "") == val)
                    {
                        _corrPurses = purses;
                    }
                }
                else
                {
                    // For example, "Z123456789012" gives Purse mode; anything else, including
                    // partial input, resets to Input.
                    if (Regex.IsMatch(val, @"^[A-Za-z]\d{12}$"))
                    {
                        Label = SR.CorrPurseSelector_ToPurse;
                        CurrentMode = Mode.Purse;
                    }
                    else
                    {
                        Label = SR.CorrPurseSelector_ToPurseOrWmid;
                        CurrentMode = Mode.Input;
                    }
                }
                // These run after every text change; in Wmid mode UpdateCorrPurses rebuilds the
                // dropdown from whatever _corrPurses now holds.
                UpdateMyPursesButtonVisibility();
                UpdateCorrPurses();
            }
            else if (e.PropertyName == nameof(this.ValidateOnChange))
            {
                // Turning live validation on hides the plain no-purses label, since
                // UpdateCorrPurses reports that case through Validate in that mode.
                NoCorrPursesLabel = null;
            }
        }

        private void ClearCorrPursesState()
        {
            CorrPurses.Clear();
            DropdownVisible = false;
            NoCorrPursesLabel = null;
        }

        public bool IsCorrPursesLoading
        {
            get => isCorrPursesLoading;
            set => SetProperty(ref isCorrPursesLoading, value);
        }

        public string NoCorrPursesLabel
        {
            get => noCorrPursesLabel;
            set => SetProperty(ref noCorrPursesLabel, value);
        }

        public ICommand CorrButtonCommand
        {
            get => corrButtonCommand;
            set => SetProperty(ref corrButtonCommand, value);
        }

        public ICommand MyPursesButtonCommand
        {
            get => myPursesButtonCommand;
            set => SetProperty(ref myPursesButtonCommand, value);
        }

        /// <summary>
        /// Set when a Wmid lookup yields no purses, and reset at the start of every
        /// UpdateCorrPurses.
        /// </summary>
        bool noCorrPurses;
        public bool NoCorrPurses
        {
            get => noCorrPurses;
            set => SetProperty(ref noCorrPurses, value);
        }

        /// <summary>
        /// Returns the identifier's purse list, or an empty list on any failure, so callers cannot
        /// tell an error from an identifier with no purses. IsCorrPursesLoading is true only while
        /// the request runs.
        /// </summary>
        private async Task<List<string>> GetCorrPurses(string wmid)
        {
            try
            {
                IsCorrPursesLoading = true;
                var source = _user.Purses.GetUserPurses(wmid);
                await source.Load(ApiRequestMode.Default).ConfigureAwait(false);
                return source.ToList();
            }
            catch (Exception)
            {
                // ignored
            }
            finally
            {
                IsCorrPursesLoading = false;
            }

            return new List<string>();
        }

        /// <summary>
        /// In Wmid mode the field's value is the selected dropdown purse, not the typed identifier.
        /// With no valid selection (an empty list, or an index past a shorter list) it is null.
        /// Setting it always writes the text.
        /// </summary>
        public override string Value
        {
            get
            {
                if (CurrentMode == Mode.Wmid)
                {
                    // The index is not reset when CorrPurses is rebuilt, so it is bounds-checked
                    // here; it starts at 0, which selects the first purse by default.
                    if (CorrPursesSelectedIndex >= 0 && CorrPursesSelectedIndex < CorrPurses.Count)
                    {
                        return CorrPurses[CorrPursesSelectedIndex].Value;
                    }

                    return null;
                }

                return PrimaryValue;
            }
            set => PrimaryValue = value;
        }

        string primaryValue;

        public string PrimaryValue
        {
            get => primaryValue;
            set
            {
                // Value depends on the text outside Wmid mode, so its change is announced as well.
                SetProperty(ref primaryValue, value); NotifyPropertyChanged(nameof(Value));
            }
        }

        Keyboard keyboardType;
        public Keyboard KeyboardType
        {
            get => keyboardType;
            set => SetProperty(ref keyboardType, value);
        }

        bool hintVisible;
        public bool HintVisible
        {
            get => hintVisible;
            set => SetProperty(ref hintVisible, value);
        }

        bool corrsButtonVisible;
        public bool CorrsButtonVisible
        {
            get => corrsButtonVisible;
            set => SetProperty(ref corrsButtonVisible, value);
        }

        void UpdateMyPursesButtonVisibility()
        {
            // The own-purse hint applies only when a purse number may be typed, so Wmid mode hides
            // it.
            HintVisible = _showMyPurses && (CurrentMode == Mode.Purse || CurrentMode == Mode.Input) && MyPurses != null && MyPurses.Count > 0;
        }

        void UpdateCorrsButtonVisibility()
        {
            CorrsButtonVisible = Corrs != null && Corrs.Count > 0;
        }

        List<PickerListItem> myPurses;
        /// <summary>
        /// User purses
        /// </summary>
        /// <value>My purses.</value>
        public List<PickerListItem> MyPurses
        {
            get => myPurses;
            set
            {
                SetProperty(ref myPurses, value);
                UpdateMyPursesButtonVisibility();
            }
        }

        List<PickerListItem> corrs;
        public List<PickerListItem> Corrs
        {
            get => corrs;
            set
            {
                SetProperty(ref corrs, value);
                UpdateCorrsButtonVisibility();
            }
        }

        ObservableCollection<PickerItem> corrPurses;
        public ObservableCollection<PickerItem> CorrPurses
        {
            get => corrPurses;
            set => SetProperty(ref corrPurses, value);
        }

        int _corrPursesSelectedIndex;
        public int CorrPursesSelectedIndex
        {
            get => _corrPursesSelectedIndex;
            set
            {
                // Negative indexes are ignored, so an IndexOf of -1 for a missing match leaves the
                // current selection in place.
                if (value < 0 || CorrPurses == null)
                    return;

                _corrPursesSelectedIndex = value;

                NotifyPropertyChanged(nameof(Value));
            }
        }

        public void UpdateMyPurses(List<PursePickerItem> purses)
        {
            _myPurses = purses;

            UpdateMyPurses();
        }

        public void UpdateCorrs(List<TalvoTorWebModelsCorrespondentsCorrespondent> corrs)
        {
            // Correspondents are ordered by Nick; a null list leaves Corrs unchanged, and
            // assigning Corrs refreshes the button visibility.
            var newList = corrs?.OrderBy(x => x.Nick).Select(x => x.ToPickerItem(OnCorrSelect));
            if (newList != null)
                Corrs = newList.ToList();
        }

        private void OnCorrSelect(string wmid)
        {
            PrimaryValue = wmid;
        }


        private void OnPurseSelect(string purse)
        {
            PrimaryValue = purse;
        }

        string _filter;
        string _filterCurrency;

        /// <summary>
        /// t is a purse name: its currency limits the user's purses and orders the correspondent's
        /// purses, and that purse itself is left out of both lists.
        /// </summary>
        public void SetPurseFilter(string t)
        {
            _filter = t;
            _filterCurrency = t?.GetCurrency();
            UpdateMyPurses();

            // Reads the current field value through the base type to get the selected purse's
            // currency.
            var val = ((FormInputField<string>)this).Value?.GetCurrency();

            // This applies only in Wmid mode with a selection. If the selected purse's currency
            // differs from the filter's, the first CorrPurses entry of the filter currency is
            // selected. CorrPurses is not rebuilt here, so the new exclusion and order take effect
            // on the next UpdateCorrPurses.
            if (CurrentMode == Mode.Wmid && CorrPurses != null && !string.IsNullOrEmpty(((FormInputField<string>)this).Value))
            {
                if (val != _filterCurrency)
                {
                    var item = CorrPurses.FirstOrDefault(x => x.Value.GetCurrency() == _filterCurrency);
                    CorrPursesSelectedIndex = CorrPurses.IndexOf(item);
                }
            }
        }

        void UpdateMyPurses()
        {
            // With a filter, this keeps purses of the filter currency except the filter purse
            // itself; for example, filtering on purse P of currency C keeps every other C purse. A
            // null filter keeps them all.
            var purses = _filter == null ? _myPurses : _myPurses?.Where(x => x.Currency == _filterCurrency && x.PurseName != _filter);

            // The richest purse comes first. If _myPurses is null, MyPurses keeps its old list.
            var newList = purses?.OrderByDescending(x => x.Amount).Select(x => x.ToPickerItem(OnPurseSelect));
            if (newList != null)
                MyPurses = new List<PickerListItem>(newList);
        }

        void UpdateCorrPurses()
        {
            // Clearing first means Input and Purse modes always end with an empty dropdown.
            CorrPurses.Clear();
            NoCorrPurses = false;
            switch (CurrentMode)
            {
                case Mode.Input:
                    DropdownVisible = false;
                    NoCorrPursesLabel = null;
                    break;
                case Mode.Purse:
                    DropdownVisible = false;
                    NoCorrPursesLabel = null;
                    break;
                case Mode.Wmid:
                    // With no filter, _corrPurses itself is sorted in place; with a filter, a
                    // filtered copy is sorted.
                    var source = _filter == null ? _corrPurses : _corrPurses?.Where(x => x != _filter).ToList();
                    source?.Sort((a, b) => CorrPursesSort(a, b, _filterCurrency));
                    var list = source?.Select(x => new PickerItem { Text = x, Value = x });
                    if (list != null)
                        CorrPurses = new ObservableCollection<PickerItem>(list);
                    // A null _corrPurses, when nothing has loaded yet, also ends up in the empty
                    // branch because CorrPurses was cleared above.
                    if (CorrPurses.Any())
                    {
                        DropdownVisible = true;
                        NoCorrPursesLabel = null;
                    }
                    else
                    {
                        DropdownVisible = false;
                        NoCorrPurses = true;
                        // Without live validation, a fixed label explains the empty list; with it,
                        // Validate reports the state instead.
                        if (!ValidateOnChange)
                        {
                            NoCorrPursesLabel = SR.CorrPurseSelector_NoKnownPurses;
                        }
                        else
                        {
                            Validate();
                        }
                    }

                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// Purses whose currency equals filterCurrency sort before all others, and each group is
        /// ordered by string CompareTo. For filter currency C, a C purse against a D purse gives
        /// -1, and two C purses compare by text. If no purse matches, the order is plain CompareTo.
        /// </summary>
        private int CorrPursesSort(string a, string b, string filterCurrency)
        {
            var aIsCurrency = a.GetCurrency() == filterCurrency;
            var bIsCurrency = b.GetCurrency() == filterCurrency;
            if (aIsCurrency && bIsCurrency)
            {
                return a.CompareTo(b);
            }
            if (aIsCurrency)
            {
                return -1;
            }
            if (bIsCurrency)
            {
                return 1;
            }
            return a.CompareTo(b);
        }

    }
}
