/*
 * Builds a settings form of pickers and switches, each seeded from QuaritroClientSettings or
 * ICommonClientSettings when the constructor runs, and writes user changes back through Changed
 * handlers. Theme and language changes are applied at once. ReloadApp then re-runs SwitchUser for
 * the current user and pushes ActionIndex and then this page again on a freshly resolved
 * navigation. Most other fields share SaveWithoutAlert, which rewrites every stored value from the
 * current field values on any change. Enum choices travel through the pickers as integer strings
 * and are parsed back with fallback defaults.
 */
using System;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using Api.Core;
using App.Core.DevicePlatform;
using App.Core.Settings;
using App.Utils;
using Resx;
using TelleTix.Controls.Models;
using TelleTix.Controls.Models.FormFields;
using TelleTix.Core.Initialization;
using TelleTix.Core.Ioc;
using TelleTix.Core.Mvvm;
using TelleTix.Core.Security;
using TelleTix.Core.Settings;
using TelleTix.Initialization;

namespace TelleTix.ViewModels.Settings.Parts
{
    [Pages.RegisterViewAttribite(typeof(Pages.FieldListFormPage))]
    public class Interface : FormViewModelBase
    {
        #region Constants which don't require additional localization

        /// <summary>
        /// Choices offered by the ListPageSize picker; GetListPageSizes turns each into an item
        /// whose text and value are the same digits, e.g. 30 becomes "30".
        /// </summary>
        private static readonly int[] PossibleListPageSizes = { 10, 20, 30, 40, 50 };

        #endregion

        private readonly PinLockManager _pinLock;
        private readonly QuaritroClientSettings _quaritroSettings;
        private readonly IDevicePlatform _platform;
        private readonly IAppCapabilities _capabilities;
        private readonly ICommonClientSettings _cs;
        private readonly global::App.Core.Model.AppModel _model;

        public SwitchField HideEmptyPurses { get; set; }

        public SwitchField UseGrids { get; set; }

        public SwitchField DisableNotificationSound { get; set; }

        public SwitchField IgnoreVideoCalls { get; set; }

        public SwitchField EnableEnumFastIntegration { get; set; }

        public SwitchField ShowEventDetailsInToast { get; set; }

        public ChangeButtonPart UwpDownloadsFolder { get; set; }


        public SwitchField Autorun { get; set; }


        public SwitchField ShowWmzAmount { get; set; }

        /// <summary>
        /// Скрывать баланс в списке кошельков
        /// </summary>
        public SwitchField HidePursesBalance { get; set; }

        public SwitchField EnableShakeGesture { get; set; }

        public InlinePickerField Language { get; set; }

        public InlinePickerField PurseListMode { get; set; }
        public InlinePickerField StartPage { get; set; }
        public InlinePickerField Theme { get; set; }
        public InlinePickerField ListPageSize { get; set; }

        /// <summary>
        /// Dependencies are stored before any field is built because the initializers and helpers
        /// read _cs, _quaritroSettings and _capabilities. Each Changed handler is attached only
        /// after the field's initial Value is set, so loading the current settings does not run a
        /// save.
        /// </summary>
        public Interface(
            PinLockManager pinLock,
            QuaritroClientSettings quaritroSettings,
            IDevicePlatform platform,
            IAppCapabilities capabilities,
            ICommonClientSettings cs,
            global::App.Core.Model.AppModel model)
        {
            Title = Resx.SR.Settings_Interface_Title;

            _pinLock = pinLock;
            _quaritroSettings = quaritroSettings;
            _platform = platform;
            _capabilities = capabilities;
            _cs = cs;
            _model = model;

            // Value holds the two-letter ISO code of the current culture, the same form
            // GetLanguages uses for item values, so the two can match.
            AddField(Language = new InlinePickerField
            {
                Label = Resx.SR.Settings_Main_Language,
                Title = Resx.SR.Settings_Main_Language_SelectorTitle,
                Value = GetSelectedLanguage(_cs),
                Values = GetLanguages()
            });
            Language.Changed += LangChanged;

            AddField(Theme = new InlinePickerField
            {
                Label = Resx.SR.Settings_Main_Theme,
                Title = Resx.SR.Settings_Main_Theme_SelectorTitle,
                Value = GetSelectedTheme(_cs),
                Values = GetThemes()
            });
            Theme.Changed += ThemeChanged;


            // StartPage and PurseListMode hold the enum's integer as a string, e.g. an underlying
            // value of 1 becomes "1", which SaveWithoutAlert parses back.
            AddField(StartPage = new InlinePickerField
            {
                Label = Resx.SR.Settings_Main_StartPage,
                Title = Resx.SR.Settings_Main_StartPage_SelectorTitle,
                Value = StartPageMode(quaritroSettings),
                Values = GetStartPages()
            });
            StartPage.Changed += SaveWithoutAlert;

            AddField(PurseListMode = new InlinePickerField
            {
                Label = Resx.SR.Settings_Main_PurseListMode,
                Title = Resx.SR.Settings_Main_PurseListMode_SelectorTitle,
                Value = GetPurseListMode(quaritroSettings),
                Values = GetPurseListModes()
            });
            PurseListMode.Changed += SaveWithoutAlert;
            
            AddField(ShowWmzAmount = new SwitchField
            {
                Label = Resx.SR.Settings_Main_ShowWmzAmount,
                Value = _quaritroSettings.ShowWmzAmount,
                Hint = Resx.SR.Settings_Main_ShowWmzAmount_Hint
            });
            // Writes the switch straight into QuaritroClientSettings and calls
            // UpdateTimes.SetTime(1); this switch does not go through SaveWithoutAlert.
            ShowWmzAmount.Changed += (s, a) =>
            {
                _quaritroSettings.ShowWmzAmount = ShowWmzAmount.Value;
                UpdateTimes.SetTime(1);
            };

            AddField(HidePursesBalance = new SwitchField
            {
                Label = Resx.SR.Settings_Main_HidePursesBalance,
                Value = _quaritroSettings.HidePursesBalance,
                Hint = Resx.SR.Settings_Main_HidePursesBalance_Hint
            });
            HidePursesBalance.Changed += (s, a) =>
            {
                _quaritroSettings.HidePursesBalance = HidePursesBalance.Value;
                UpdateTimes.SetTime(1);
            };


            AddField(ListPageSize = new InlinePickerField
            {
                Label = Resx.SR.Settings_Main_ListPageSize,
                Title = Resx.SR.Settings_Main_ListPageSize_SelectorTitle,
                Value = cs.ListPageSize.ToString(),
                Values = GetListPageSizes(),
                Hint = Resx.SR.Settings_Main_ListPageSize_Hint
            });
            ListPageSize.Changed += SaveWithoutAlert;

            // Not passed to AddField, yet SaveWithoutAlert reads HideEmptyPurses.Value on every
            // call, so the field has to be created here before any shared handler can run.
            HideEmptyPurses = new SwitchField
            {
                Label = Resx.SR.Settings_Main_HideEmptyPurses,
                Value = _quaritroSettings.HideEmptyPurses
            };
            HideEmptyPurses.Changed += SaveWithoutAlert;

            if (GridSupported())
            {
                AddField(UseGrids = new SwitchField
                {
                    Label = Resx.SR.Settings_Main_DisplayListAsGrid,
                    Value = _cs.ViewVersion == ViewVersions.PseudoClasses ||
                            (_cs.ViewVersion != ViewVersions.SpecificTypes &&
                             Xamarin.Forms.Device.Idiom == Xamarin.Forms.TargetIdiom.Tablet)
                });
                UseGrids.Changed += SaveWithoutAlert;
                UseGrids.Hint = Resx.SR.Settings_Main_DisplayListAsGrid_Hint;
            }

            AddField(IgnoreVideoCalls = new SwitchField
            {
                Label = Resx.SR.Settings_Main_IgnoreVideoCalls,
                Value = _quaritroSettings.IgnoreVideoCalls
            });
            IgnoreVideoCalls.Changed += SaveWithoutAlert;
            IgnoreVideoCalls.Hint = Resx.SR.Settings_Main_IgnoreVideoCalls_Hint;

            AddField(EnableEnumFastIntegration = new SwitchField
            {
                Label = Resx.SR.Settings_Main_EnableEnumFastIntegration,
                Value = _quaritroSettings.EnableEnumFastIntegration
            });
            EnableEnumFastIntegration.Changed += SaveWithoutAlert;
            EnableEnumFastIntegration.Hint = Resx.SR.Settings_Main_EnableEnumFastIntegration_Hint;

            #region Shake

            AddField(EnableShakeGesture = new SwitchField
            {
                Label = SR.Settings_Main_EnableShakeGesture,
                Value = _quaritroSettings.EnableShakeGesture,
                Hint = SR.Settings_Main_EnableShakeGesture_Hint
            });
            // Only stores the value; unlike the balance switches, no UpdateTimes call follows.
            EnableShakeGesture.Changed += (s, a) =>
            {
                _quaritroSettings.EnableShakeGesture = EnableShakeGesture.Value;

            };

            #endregion

            AddField(new SubmitButton
            {
                Text = SR.Settings_Main_NotificationSettings,
                Command = new Xamarin.Forms.Command(async () =>
                {
                    // Resolves IDevicePlatform from the container at the moment of the tap and
                    // awaits its OpenNotificationSettings task.
                    await Resolver.Resolve<IDevicePlatform>().OpenNotificationSettings().ConfigureAwait(false);
                })
            });

            // req and tapped are captured by the tap command's closure, so the count lives as long
            // as this view model and only resets when the threshold is reached.
            int req = 10;
            int tapped = 0;
            AddField(new TextDisplayField
            {
                Value = "ver. " + platform.GetVersion(),
                TapCommand = new Xamarin.Forms.Command(() =>
                {
                    tapped++;
                    // With req at 10, the tenth tap flips DevMode, shows a toast naming the new
                    // state and resets the counter to 0; ten more taps flip it back.
                    if (tapped >= req)
                    {
                        cs.DevMode = !cs.DevMode;
                        UpdateTimes.SetTime(-1);
                        var tst = cs.DevMode ? "Dev mode activated" : "Dev mode deactivated";
                        Dialogs.Toast(tst, 2000);
                        tapped = 0;
                    }
                })
            });



            MainActionVisible = false;
        }

        /// <summary>
        /// Parses the picker's integer string, falling back to 0 when it is not a number, and does
        /// nothing if it equals the stored theme. Otherwise it saves the theme, applies it through
        /// GuiHelperInitItem and reloads; e.g. Value "2" with a stored 1 saves 2. As an async void
        /// event handler, its reload is not awaited by whoever raised Changed.
        /// </summary>
        private async void ThemeChanged(object sender, EventArgs e)
        {
            // get current selected val
            var giveMeTheme = StringParser.ParseInt(Theme.Value, 0);
            if (giveMeTheme != _cs.Theme)
            {
                _cs.Theme = giveMeTheme;
                GuiHelperInitItem.SetTheme((TelleTixThemes)giveMeTheme);
                await ReloadApp().ConfigureAwait(false);
            }
        }

        /// <summary>
        /// Stores the picked code without checking whether it changed, then sets the culture from
        /// _cs.CurrentCulture. ConfigureAwait(true) resumes on the captured context, so ReloadApp
        /// starts its navigation from there.
        /// </summary>
        private async void LangChanged(object sender, EventArgs e)
        {
            _cs.CurrentLanguage = Language.Value;
            await LanguageInitItem.SetCulture(_cs.CurrentCulture).ConfigureAwait(true);
            await ReloadApp().ConfigureAwait(false);
        }

        /// <summary>
        /// Needs _model.CurrentUser to be set, since its UserName is passed back to SwitchUser.
        /// After UpdateTimes.SetTime(-1) it resolves ViewModelNavigation anew and pushes
        /// ActionIndex before Interface, so a new settings page is pushed last.
        /// </summary>
        private async Task ReloadApp()
        {
            UpdateTimes.SetTime(-1);
            await _model.SwitchUser(_model.CurrentUser.UserName).ConfigureAwait(true);
            var newNav = Resolver.Resolve<ViewModelNavigation>();
            await newNav.PushAsync<ActionIndex>(false).ConfigureAwait(true);
            await newNav.PushAsync<Interface>(false).ConfigureAwait(false);
        }

        private static string GetSelectedTheme(ICommonClientSettings cs)
        {
            return cs.Theme.ToString();
        }

        /// <summary>
        /// Shared handler for several fields: whichever field changed, it writes all of them again
        /// from their current Values. ListPageSize falls back to 20 when its text does not parse,
        /// e.g. "30" stores 30.
        /// </summary>
        private void SaveWithoutAlert(object sender, EventArgs eventArgs)
        {
            _cs.ListPageSize = StringParser.ParseInt(ListPageSize.Value, 20);

            var currentPurseListViewMode =
                (PurseListViewMode)StringParser.ParseInt(PurseListMode.Value, 0);
            // Only a real change of list mode stores it and calls UpdateTimes.SetTime with 1 and
            // 2; saving the same mode again skips both calls.
            if (currentPurseListViewMode != _quaritroSettings.PurseListViewMode)
            {
                _quaritroSettings.PurseListViewMode = currentPurseListViewMode;
                UpdateTimes.SetTime(1);
                UpdateTimes.SetTime(2);
            }

            // Text that fails to parse yields 0 before the cast to StartPages, and the setting is
            // written only when it differs.
            var currentStartPage =
                (StartPages)StringParser.ParseInt(StartPage.Value, 0);
            if (currentStartPage != _quaritroSettings.StartPage)
            {
                _quaritroSettings.StartPage = currentStartPage;
            }

            _quaritroSettings.HideEmptyPurses = HideEmptyPurses.Value;
            _quaritroSettings.IgnoreVideoCalls = IgnoreVideoCalls.Value;
            _quaritroSettings.EnableEnumFastIntegration = EnableEnumFastIntegration.Value;
            if (GridSupported())
            {
                // Maps the switch to PseudoClasses when on and SpecificTypes when off; the view
                // factory is reconfigured only when that differs from the stored version.
                var cur = UseGrids.Value
                    ? ViewVersions.PseudoClasses
                    : ViewVersions.SpecificTypes;
                if (_cs.ViewVersion != cur)
                {
                    _cs.ViewVersion = cur;
                    TelleTix.App_Start.ViewFactoryConfig.Configure(_cs);
                }
            }
        }

        private static string GetSelectedLanguage(ICommonClientSettings sett)
        {
            return sett.CurrentCulture.TwoLetterISOLanguageName;
        }

        /// <summary>
        /// Получить список поддерживааемых языков интерфейса и
        /// форматировать их для отображения в корректной форме
        /// </summary>
        /// <returns>Список языков, доступных для выбора</returns>
        private ObservableCollection<PickerItem> GetLanguages()
        {
            // Builds one item per culture name in _capabilities.SupportedCultures: the text is the
            // culture's native name in lower case and the value is its two-letter code. new
            // CultureInfo throws for a name the runtime does not recognise.
            return new ObservableCollection<PickerItem>(
                _capabilities.SupportedCultures
                    .Select(x => new CultureInfo(x)).Select(x => new PickerItem
                    {
                        Text = x.NativeName.ToLowerInvariant(),
                        Value = x.TwoLetterISOLanguageName
                    }));
        }

        private static ObservableCollection<PickerItem> GetPurseListModes()
        {
            // One item per declared PurseListViewMode value in Enum.GetValues order, with the
            // integer as Value and the text from GetPurseListModeString.
            return new ObservableCollection<PickerItem>(
                Enum.GetValues(typeof(PurseListViewMode))
                    .Cast<PurseListViewMode>().Select(x => new PickerItem
                    {
                        Text = GetPurseListModeString(x),
                        Value = ((int)x).ToString()
                    }));
        }

        /// <summary>
        /// Same shape as GetPurseListModes, over StartPages and with text from GetStartPageString.
        /// </summary>
        private static ObservableCollection<PickerItem> GetStartPages()
        {
            return new ObservableCollection<PickerItem>(
                Enum.GetValues(typeof(StartPages))
                    .Cast<StartPages>().Select(x => new PickerItem
                    {
                        Text = GetStartPageString(x),
                        Value = ((int)x).ToString()
                    }));
        }

        private static ObservableCollection<PickerItem> GetThemes()
        {
            return new ObservableCollection<PickerItem>(
                Enum.GetValues(typeof(TelleTixThemes))
                    .Cast<TelleTixThemes>().Select(x => new PickerItem
                    {
                        Text = GetThemeString(x),
                        Value = ((int)x).ToString()
                    }));
        }

        /// <summary>
        /// Локализированные варианты отображения списка кошельков
        /// </summary>
        private static string GetPurseListModeString(PurseListViewMode s)
        {
            // Looks up the key Settings_Main_PurseListMode_ followed by the member name in
            // SR.Culture, and falls back to the member name itself when the resource is missing.
            return SR.ResourceManager.GetString($"Settings_Main_PurseListMode_{s}",
                       SR.Culture) ?? s.ToString();
        }

        /// <summary>
        /// Локализированные варианты тем приложения
        /// </summary>
        private static string GetThemeString(TelleTixThemes s)
        {
            // Same lookup as for list modes, with the Settings_Main_Theme_ prefix; a theme without
            // a resource shows its enum name.
            return SR.ResourceManager.GetString($"Settings_Main_Theme_{s}",
                       SR.Culture) ?? s.ToString();
        }

        private static string GetStartPageString(StartPages s)
        {
            // Note that the key prefix here is Settings_Main_StartPages_, plural, unlike the
            // StartPage label resources.
            return SR.ResourceManager.GetString($"Settings_Main_StartPages_{s}",
                       SR.Culture) ?? s.ToString();
        }

        private static ObservableCollection<PickerItem> GetListPageSizes()
        {
            return new ObservableCollection<PickerItem>(
                PossibleListPageSizes
                    .Select(x => new PickerItem
                    {
                        Text = x.ToString(),
                        Value = x.ToString()
                    }));
        }

        /// <summary>
        /// Turns the stored mode into the integer string that the PurseListMode items use as their
        /// Values.
        /// </summary>
        public string GetPurseListMode(QuaritroClientSettings sett)
        {
            return ((int)sett.PurseListViewMode).ToString();
        }

        /// <summary>
        /// Same conversion for the stored start page, matching the items built by GetStartPages.
        /// </summary>
        public string StartPageMode(QuaritroClientSettings sett)
        {
            return ((int)sett.StartPage).ToString();
        }

        private bool GridSupported()
        {
            return false;
        }

        protected override Task SubmitAction()
        {
            throw new NotImplementedException();
        }

        private void UpdateUwpDownloadsFolderHint(string path)
        {
            // An empty or null path shows the localized not-specified text as the hint instead of
            // a blank one.
            if (string.IsNullOrEmpty(path))
            {
                UwpDownloadsFolder.Hint = SR.Settings_Main_DownloadsFolderPath_NotSpecified;
            }
            else
            {
                UwpDownloadsFolder.Hint = path;
            }
        }

        /// <summary>
        /// Only forwards to the base LoadData; this form's values are read from settings in the
        /// constructor.
        /// </summary>
        protected override async Task LoadData(ApiRequestMode mode)
        {
            await base.LoadData(mode);
        }
    }
}
