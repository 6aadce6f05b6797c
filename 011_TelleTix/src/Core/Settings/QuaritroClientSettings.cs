/*
 * Persists the client's preferences in the injected ISettingsStorage, one key per setting, reading
 * storage on every get and writing it on every set. Enums are stored as ints, booleans go through
 * GetBool with per-setting defaults, the review time is a formatted string, and string lists are
 * one comma-joined string that the getters split back apart. The widget-currency and telepay-purse
 * lists are kept per user by appending the user to the key. NotificationCounterExcludes and
 * EnabledMenuItems are the only setters that raise property-change notifications. FileUploader
 * reads EnableEventCheckInWmids before attaching a location to an upload.
 */
namespace TelleTix.Core.Settings
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics.CodeAnalysis;
    using System.Globalization;
    using System.Linq;
    using global::App.Core.Settings;
    using static TelleTix.GuiHelper;
    using TalvoTor.Api.Core.WmFiles;

    public class QuaritroClientSettings : ObservableObject
    {
        #region Constructors

        /// <summary>
        /// The storage is the only state, and the class keeps no copy of any value.
        /// </summary>
        public QuaritroClientSettings(ISettingsStorage storage)
        {
            _storage = storage;
        }

        #endregion

        #region Properties

        /// <summary>
        /// The getter and setter share this pattern, so times round-trip only to the millisecond
        /// and the DateTime Kind is not kept.
        /// </summary>
        private const string DtPattern = "yyyy-MM-dd-HH-mm-ss-fff";
        private readonly ISettingsStorage _storage;
        /// <summary>
        /// Key strings are the persisted identity of each setting. Some use the property name and
        /// others the constant's own name, so renaming either one orphans the saved value.
        /// </summary>
        private const string LastReviewRequestTimeKey = nameof(LastReviewRequestTimeKey);

        public DateTime LastReviewRequestTime
        {
            get
            {
                var value = _storage.GetString(LastReviewRequestTimeKey, null);

                // A missing or empty value means the time was never recorded and yields
                // DateTime.MinValue, the earliest possible DateTime.
                if(string.IsNullOrEmpty(value))
                {
                    return DateTime.MinValue;
                }

                // A null provider means the current culture is used. Stored text that does not
                // match DtPattern throws FormatException rather than falling back.
                var parsed = DateTime.ParseExact(value, DtPattern, null, DateTimeStyles.None);

                return parsed;
            }

            // Formats with the current culture, matching how the getter parses.
            set { _storage.Set(LastReviewRequestTimeKey, value.ToString(DtPattern)); }
        }

        private const string GroupCorrespondentsKey = nameof(GroupCorrespondents);

        public ListGrouping GroupCorrespondents
        {
            // Enums are stored as ints with no explicit default, and the cast back does no range
            // check, so renumbering an enum reinterprets saved values.
            get { return (ListGrouping)_storage.GetInt(GroupCorrespondentsKey); }
            set { _storage.Set(GroupCorrespondentsKey, (int)value); }
        }

        private const string GroupTelepayTemplatesKey = nameof(GroupTelepayTemplates);

        public ListGrouping GroupTelepayTemplates
        {
            get { return (ListGrouping)_storage.GetInt(GroupTelepayTemplatesKey); }
            set { _storage.Set(GroupTelepayTemplatesKey, (int)value); }
        }

        private const string PurseListSortingKey = nameof(PurseListSorting);

        public PurseListSorting PurseListSorting
        {
            get { return (PurseListSorting)_storage.GetInt(PurseListSortingKey); }
            set { _storage.Set(PurseListSortingKey, (int)value); }
        }

        private const string FilesListSortingKey = nameof(FilesListSorting);

        public FolderSortOrders FilesListSorting
        {
            // Falls back to FolderSortOrders.Name when nothing is stored.
            get { return (FolderSortOrders)_storage.GetInt(FilesListSortingKey, (int)FolderSortOrders.Name); }
            set { _storage.Set(FilesListSortingKey, (int)value); }
        }

        private const string FilesListSortingDirKey = nameof(FilesListSortingDir);

        public SortDirs FilesListSortingDir
        {
            // Falls back to ascending order when nothing is stored.
            get { return (SortDirs)_storage.GetInt(FilesListSortingDirKey, (int)SortDirs.Asc); }
            set { _storage.Set(FilesListSortingDirKey, (int)value); }
        }

        private const string PurseListViewModeKey = nameof(PurseListViewModeKey);

        public PurseListViewMode PurseListViewMode
        {
            get { return (PurseListViewMode)_storage.GetInt(PurseListViewModeKey); }
            set { _storage.Set(PurseListViewModeKey, (int)value); }
        }

        private const string ChatSendHotkeyModeKey = nameof(ChatSendHotkeyModeKey);

        public ChatSendHotkey ChatSendHotkeyMode
        {
            get { return (ChatSendHotkey)_storage.GetInt(ChatSendHotkeyModeKey); }
            set { _storage.Set(ChatSendHotkeyModeKey, (int)value); }
        }

        private const string AndroidWidgetLayoutKey = nameof(AndroidWidgetLayoutKey);

        public AndroidWidgetLayouts AndroidWidgetLayout
        {
            get { return (AndroidWidgetLayouts)_storage.GetInt(AndroidWidgetLayoutKey); }
            set { _storage.Set(AndroidWidgetLayoutKey, (int)value); }
        }

        /// <summary>
        /// This is a literal rather than nameof, and this exact text is the stored key.
        /// </summary>
        private const string MarketCurrencyKey = "MarketStringCurrencyKey";

        public string? MarketCurrency
        {
            get { return _storage.GetString(MarketCurrencyKey); }
            set { _storage.Set(MarketCurrencyKey, value); }
        }

        private const string MarketEmailKey = nameof(MarketEmailKey);

        public string? MarketEmail
        {
            get { return _storage.GetString(MarketEmailKey); }
            set { _storage.Set(MarketEmailKey, value); }
        }

        private const string NotificationCounterExcludesKey = nameof(NotificationCounterExcludesKey);

        public NotificationCounterExcludes NotificationCounterExcludes
        {
            get { return (NotificationCounterExcludes)_storage.GetInt(NotificationCounterExcludesKey); }
            set
            {
                // The write happens before the notification, so listeners that read the property
                // see the new value.
                _storage.Set(NotificationCounterExcludesKey, (int)value);
                NotifyPropertyChanged(nameof(NotificationCounterExcludes));
            }
        }

        private const string StartPageKey = nameof(StartPageKey);

        public StartPages StartPage
        {
            // When nothing is stored the start page defaults to Purses.
            get { return (StartPages)_storage.GetInt(StartPageKey, (int)StartPages.Purses); }
            set { _storage.Set(StartPageKey, (int)value); }
        }

        private const string HideEmptyPursesKey = nameof(HideEmptyPurses);

        public bool HideEmptyPurses
        {
            // Booleans pass explicit defaults. This one starts false, as do ShowWmzAmount,
            // HidePursesBalance and UseFilesTiles, while EnableShakeGesture, FlyoutExpanded,
            // EnableEnumFastIntegration and ShowEventDetailsInToast start true.
            get { return _storage.GetBool(HideEmptyPursesKey, false); }
            set { _storage.Set(HideEmptyPursesKey, value); }
        }

        private const string EnableShakeGestureKey = nameof(EnableShakeGestureKey);

        public bool EnableShakeGesture
        {
            get { return _storage.GetBool(EnableShakeGestureKey, true); }
            set { _storage.Set(EnableShakeGestureKey, value); }
        }

        private const string ShowWmzAmountKey = nameof(ShowWmzAmountKey);

        public bool ShowWmzAmount
        {
            get { return _storage.GetBool(ShowWmzAmountKey, false); }
            set { _storage.Set(ShowWmzAmountKey, value); }
        }

        private const string HidePursesBalanceKey = nameof(HidePursesBalanceKey);

        public bool HidePursesBalance
        {
            get { return _storage.GetBool(HidePursesBalanceKey, false); }
            set { _storage.Set(HidePursesBalanceKey, value); }
        }

        private const string FlyoutExpandedKey = nameof(FlyoutExpandedKey);

        public bool FlyoutExpanded
        {
            get { return _storage.GetBool(FlyoutExpandedKey, true); }
            set { _storage.Set(FlyoutExpandedKey, value); }
        }

        private const string UseFilesTilesKey = nameof(UseFilesTilesKey);

        public bool UseFilesTiles
        {
            get { return _storage.GetBool(UseFilesTilesKey, false); }
            set { _storage.Set(UseFilesTilesKey, value); }
        }

        private const string EnableEnumFastIntegrationKey = nameof(EnableEnumFastIntegration);

        public bool EnableEnumFastIntegration
        {
            get { return _storage.GetBool(EnableEnumFastIntegrationKey, true); }
            set { _storage.Set(EnableEnumFastIntegrationKey, value); }
        }

        private const string ShowEventDetailsInToastKey = nameof(ShowEventDetailsInToast);

        public bool ShowEventDetailsInToast
        {
            get { return _storage.GetBool(ShowEventDetailsInToastKey, true); }
            set { _storage.Set(ShowEventDetailsInToastKey, value); }
        }

        #endregion

        #region Methods

        private static string GetWidgetEnabledCurrenciesKey(string user)
        {
            // The key is per user, e.g. user "123" gives "GetWidgetEnabledCurrenciesKey_123", and
            // a null user leaves nothing after the underscore.
            return $"{nameof(GetWidgetEnabledCurrenciesKey)}_{user}";
        }

        public string[] GetWidgetEnabledCurrencies(string user)
        {
            // An unset value reads as "" and so gives an empty array. Empty segments are dropped,
            // e.g. "USD,,EUR" gives USD and EUR.
            var value = (_storage.GetString(GetWidgetEnabledCurrenciesKey(user)) ?? "")
                .Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);

            return value;
        }

        public void SetWidgetEnabledCurrencies(string user, string[] value)
        {
            // Joins with commas, e.g. USD and EUR give "USD,EUR" and an empty array gives "".
            // Items must not contain commas, since reading splits on them.
            var data = value.Aggregate("", (current, item) => current + item + ",").TrimEnd(',');

            _storage.Set(GetWidgetEnabledCurrenciesKey(user), data);
        }

        /// <summary>
        /// One key is shared by all users, unlike the per-user currency and purse lists.
        /// </summary>
        private static string GetWidgetEnabledWmidKey()
        {
            return $"{nameof(GetWidgetEnabledWmidKey)}";
        }

        public string GetWidgetEnabledWmid()
        {
            var value = _storage.GetString(GetWidgetEnabledWmidKey());

            return value;
        }

        public void SetWidgetEnabledWmid(string user)
        {
            _storage.Set(GetWidgetEnabledWmidKey(), user);
        }

        public List<string> GetTelepayPurses(string user)
        {
            // Returns a new mutable list, so callers must save any changes through
            // SetTelepayPurses.
            var value = (_storage.GetString(GetTelepayPursesKey(user)) ?? "")
                .Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries)
                .ToList();

            return value;
        }

        /// <summary>
        /// Stores the list in its given order, which AddTelepayPurse relies on to keep the latest
        /// purse first.
        /// </summary>
        public void SetTelepayPurses(string user, List<string> value)
        {
            var data = value.Aggregate("", (current, item) => current + item + ",").TrimEnd(',');

            _storage.Set(GetTelepayPursesKey(user), data);
        }

        public void AddTelepayPurse(string user, string value)
        {
            // Moves value to the front, e.g. A, B, C plus C gives C, A, B. A purse not yet listed
            // is simply prepended.
            var purses = GetTelepayPurses(user);

            // This method never creates a duplicate itself, because Remove drops the first
            // existing match before the insert.
            purses.Remove(value);
            purses.Insert(0, value);

            SetTelepayPurses(user, purses);
        }

        private static string GetTelepayPursesKey(string user)
        {
            // The key is per user, e.g. "GetTelepayPursesKey_123", and changing this format loses
            // stored purse lists.
            return $"{nameof(GetTelepayPursesKey)}_{user}";
        }

        #endregion

        #region Notification checks

        private string _enablePeriodicCheckInWmids
        {
            // An unset value reads as "", so the public property can split it without a null
            // check.
            get => _storage.GetString(EnablePeriodicCheckInWmidsKey) ?? "";
            set => _storage.Set(EnablePeriodicCheckInWmidsKey, value);
        }

        #region compatibility without fodyweaver

        [SuppressMessage("ReSharper", "CoVariantArrayConversion")]
        [SuppressMessage("ReSharper", "ConvertToAutoProperty")]
        [SuppressMessage("ReSharper", "ConvertToAutoPropertyWhenPossible")]
        [SuppressMessage("ReSharper", "ConvertToAutoPropertyWithPrivateSetter")]
        public string[] EnablePeriodicCheckInWmids
        {
            get => _enablePeriodicCheckInWmids.Split(new[] {','}, StringSplitOptions.RemoveEmptyEntries);
            set
            {
                // Uses the same comma join as the other lists, so an empty array stores "".
                var data = value.Aggregate("", (current, item) => current + item + ",").TrimEnd(',');
                _enablePeriodicCheckInWmids = data;
            }
        }

        #endregion

        private const string EnablePeriodicCheckInWmidsKey = nameof(EnablePeriodicCheckInWmids);

        private const string EnabledMenuItemsKey = nameof(EnabledMenuItems);

        public string[] EnabledMenuItems
        {
            // Unlike the CheckInWmids lists, an unset value gives null rather than an empty array,
            // so callers must handle null.
            get => _storage.GetString(EnabledMenuItemsKey)?.Split(new[] {','}, StringSplitOptions.RemoveEmptyEntries);
            set
            {
                // A null value throws from Aggregate before anything is stored.
                var data = value.Aggregate("", (current, item) => current + item + ",").TrimEnd(',');

                _storage.Set(EnabledMenuItemsKey, data);

                // The key string equals nameof(EnabledMenuItems), so this raises the change for
                // the property itself.
                NotifyPropertyChanged(EnabledMenuItemsKey);
            }
        }

        private string _enableEventCheckInWmids
        {
            get => _storage.GetString(EnableEventCheckInWmidsKey) ?? "";
            set => _storage.Set(EnableEventCheckInWmidsKey, value);
        }

        #region compatibility without fodyweaver

        [SuppressMessage("ReSharper", "CoVariantArrayConversion")]
        [SuppressMessage("ReSharper", "ConvertToAutoProperty")]
        [SuppressMessage("ReSharper", "ConvertToAutoPropertyWhenPossible")]
        [SuppressMessage("ReSharper", "ConvertToAutoPropertyWithPrivateSetter")]
        public string[] EnableEventCheckInWmids
        {
            get => _enableEventCheckInWmids.Split(new[] {','}, StringSplitOptions.RemoveEmptyEntries);
            set
            {
                // Writes through the private property, which stores the joined string under
                // EnableEventCheckInWmidsKey.
                var data = value.Aggregate("", (current, item) => current + item + ",").TrimEnd(',');
                _enableEventCheckInWmids = data;
            }
        }

        #endregion

        private const string EnableEventCheckInWmidsKey = nameof(EnableEventCheckInWmids);

        #endregion

        private const string IgnoreVideoCallsKey = nameof(IgnoreVideoCalls);

        public bool IgnoreVideoCalls
        {
            // Passes no explicit default, unlike every other boolean here.
            get => _storage.GetBool(IgnoreVideoCallsKey);
            set => _storage.Set(IgnoreVideoCallsKey, value);
        }

        private const string ChatTextFontSizeKey = nameof(ChatTextFontSize);

        /// <summary>
        /// If zero then it will<br/>
        /// use default settings from <see cref="GuiHelper.Styling"/>
        /// </summary>
        public int ChatTextFontSize
        {
            get => _storage.GetInt(ChatTextFontSizeKey);
            set => _storage.Set(ChatTextFontSizeKey, value);
        }

        /// <summary>
        /// Returns the stored size when it is positive, else Styling.ChatTextFontSize cast to int.
        /// E.g. a stored 18 gives 18, and a stored 0 or -2 gives the style's size.
        /// </summary>
        public int GetChatFontSize()
        {
            var val = ChatTextFontSize;
            if(val > 0) return val;
            return (int)Styling.ChatTextFontSize;
        }
    }
}
