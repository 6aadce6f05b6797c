/*
 * Central catalogue of the app's images, grouped in nested classes. They hold fixed asset paths
 * such as the card brands, glyph icons from the Google Material font tinted with GuiHelper.Colors,
 * and paths that depend on the theme. Themed paths come from GetThemed, which uses the theme set
 * through SetThemeFolderName, so that setter (and SetDefaultTheme for the fallback) should run
 * before themed members are read. Expression-bodied members build a new source on every read, so
 * they pick up the current colours and theme.
 */
using System.Collections.Concurrent;
using System.Globalization;
using System.Runtime.CompilerServices;
using App.Core.Fonts;
using Xamarin.Forms;

namespace TelleTix
{
    public class CommonImageHelper
    {
        public const string LoadingPlaceholder = "assets/all/loading_placeholder.png";

        /// <summary>
        /// Holds one entry per themed path, so paths for different themes never collide. Entries
        /// are never removed, which means each path is probed at most once per process in the
        /// normal case.
        /// </summary>
        private static readonly ConcurrentDictionary<string, bool> ImageExistCache = new ConcurrentDictionary<string, bool>();

        public static void Preload()
        {
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        protected static MyFontImageSource CreateGoogleFontIcon(string glyph, Color color)
        {
            return GoogleMaterialFont.CreateIcon(glyph).WithColor<MyFontImageSource>(color);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        protected static StreamImageSource CreateGoogleFontStream(string glyph, Color color)
        {
            return CreateGoogleFontIcon(glyph, color).AsStreamImageSource();
        }

        /// <summary>
        /// Prefixes the two-letter language code with an underscore, giving for example "_en".
        /// CultureInfo.DefaultThreadCurrentCulture is null until something assigns it, so this must
        /// not be read before that.
        /// </summary>
        protected static string Culture => "_" + CultureInfo.DefaultThreadCurrentCulture.TwoLetterISOLanguageName;

        /// <summary>
        /// The theme GetThemed uses when the caller passes none.
        /// </summary>
        private static string ThemeFolderName { get; set; }

        /// <summary>
        /// The theme GetThemedIfExist falls back to when the current theme's variant is not found.
        /// </summary>
        private static string DefaultTheme { get; set; }

        public static void SetDefaultTheme(string suffix)
        {
            DefaultTheme = suffix;
        }

        public static void SetThemeFolderName(string suffix)
        {
            ThemeFolderName = suffix;
        }

        /// <summary>
        /// Builds the path of the themed variant of an asset.
        /// </summary>
        public static string GetThemed(string path, string theme = null)
        {
            if (string.IsNullOrEmpty(theme))
            {
                theme = ThemeFolderName;
            }

            // Trace with theme "dark": "assets/icons/icons_share.png" gives file "icons_share.png"
            // and directory "assets/icons". The sub-folder becomes "icons/", and the result is
            // "assets/dark/icons/dark__icons_share.png". A file directly in "assets" gets no
            // sub-folder, as in "assets/x.png" becoming "assets/dark/dark__x.png".
            var fileName = System.IO.Path.GetFileName(path);
            var directory = System.IO.Path.GetDirectoryName(path);
            // Assumes the directory starts with "assets/" and cuts off those seven characters
            // without checking them. A shorter directory other than "assets" makes Substring
            // throw.
            var subFolder = directory == "assets" ? null : directory.Substring("assets/".Length) + "/";
            return "assets/" + theme + "/" + subFolder + theme + "__" + fileName;
        }

        private static string GetThemedIfExist(string path, string defaultTheme)
        {
            // Always tries the current ThemeFolderName first. The defaultTheme argument is used
            // only for the fallback.
            var themedPath = GetThemed(path);

            bool exists;
            // Check-then-add is not atomic, so two threads may both probe the same path. Both
            // compute the same answer, and the second TryAdd is simply ignored.
            if (!ImageExistCache.TryGetValue(themedPath, out exists))
            {
                exists = CommonImageExtensions.Exists(themedPath);
                ImageExistCache.TryAdd(themedPath, exists);
            }

            if (!exists)
            {
                // The fallback path is returned without its own existence check.
                return GetThemed(path, defaultTheme);
            }

            return themedPath;
        }

        public class ChatMsgStates
        {
            /// <summary>
            /// Sent2, Sent and Read use the same glyph and differ only in tint colour.
            /// </summary>
            public static ImageSource Sent2 => CreateGoogleFontIcon("\uE877", GuiHelper.Colors.PositiveAmountColor);

            public static ImageSource Sent => CreateGoogleFontIcon("\uE877", GuiHelper.Colors.ChatDateTextColor);

            public static ImageSource Read => CreateGoogleFontIcon("\uE877", GuiHelper.Colors.Accent);

            public static ImageSource Sending => CreateGoogleFontIcon("\uE8B5", GuiHelper.Colors.ChatDateTextColor);

            public static ImageSource SendingError => CreateGoogleFontIcon("\uE001", GuiHelper.Colors.NegativeAmountColor);
        }

        /// <summary>
        /// Paths under "assets/all" that are not themed. CommonImageExtensions.GetIcon returns them
        /// for detected card issuers.
        /// </summary>
        public class CardBrands
        {
            public const string AmEx = "assets/all/cards/cards_amex.png";
            public const string Dankort = "assets/all/cards/cards_dankort.png";
            public const string Diners = "assets/all/cards/cards_diners.png";
            public const string Discover = "assets/all/cards/cards_discover.png";
            public const string Jcb = "assets/all/cards/cards_jcb.png";
            public const string Maestro = "assets/all/cards/cards_maestro.png";
            public const string Mastercard = "assets/all/cards/cards_mastercard.png";
            public const string Mir = "assets/all/cards/cards_mir.png";
            public const string Unionpay = "assets/all/cards/cards_unionpay.png";
            public const string Unknown = "assets/all/cards/cards_unknown.png";
            public const string Visa = "assets/all/cards/cards_visa.png";
            public const string Humo = "assets/all/cards/cards_humo.png";
            public const string UzCard = "assets/all/cards/cards_uzcard.png";
            public const string VisaElectron = "assets/all/cards/cards_visaelectron.png";
        }

        public class Icons
        {
            public const string InvalidField = "assets/all/icons/icons_stop.png";

            public static ImageSource Add => CreateGoogleFontStream("\uE145", GuiHelper.Colors.ActionMenuImageTintColor);

            /// <summary>
            /// Share, Link, Edit and Navigate resolve with the current theme on each read, with no
            /// existence check.
            /// </summary>
            public static string Share => GetThemed("assets/icons/icons_share.png");

            public static string Link => GetThemed("assets/icons/icons_link.png");

            public static string Edit => GetThemed("assets/icons/icons_edit.png");

            public static string Navigate => GetThemed("assets/icons/icons_navigate.png");

            /// <summary>
            /// Unlike the other themed icons, this one probes the current theme's variant and falls
            /// back to DefaultTheme when that drawable is missing.
            /// </summary>
            public static string CloseBottomSheet => GetThemedIfExist("assets/icons/icons_closebottomsheet.png", DefaultTheme);

            public static FontImageSource ShowPassword => CreateGoogleFontIcon("\uE8F4", GuiHelper.Colors.PlaceholderColor);

            public static FontImageSource HidePassword => CreateGoogleFontIcon("\uE8F5", GuiHelper.Colors.PlaceholderColor);

            public static FontImageSource ExpandFlyout => CreateGoogleFontIcon("\uE5CC", GuiHelper.Colors.PlaceholderColor);

            public static FontImageSource CollapseFlyout => CreateGoogleFontIcon("\uE5CB", GuiHelper.Colors.PlaceholderColor);

            public static ImageSource PlusOne => CreateGoogleFontStream("\uE3CD", GuiHelper.Colors.PlaceholderColor);

            public static ImageSource MinusOne => CreateGoogleFontStream("\uE3CB", GuiHelper.Colors.PlaceholderColor);

            public static class Invoices
            {
                /// <summary>
                /// Invoice status icons use fixed shared paths, independent of theme.
                /// </summary>
                public const string Paid = "assets/all/icons/icons_invoices_paid.png";
                public const string New = "assets/all/icons/icons_invoices_new.png";
                public const string Rejected = "assets/all/icons/icons_invoices_rejected.png";
            }
        }

        public class Fab
        {
            public static FontImageSource Ok => CreateGoogleFontIcon("\uE876", GuiHelper.Colors.FabIconColor);

            public static FontImageSource Drawer => CreateGoogleFontIcon("\uE5D2", GuiHelper.Colors.FabIconColor);
        }

        public class Toolbar
        {
            public const string ListDetailView = "assets/all/toolbar/toolbar_list_detailview.png";
            public const string ListTileView = "assets/all/toolbar/toolbar_list_tileview.png";

            /// <summary>
            /// A static field rather than a property. It is converted from the path string once and
            /// then shared, while the other Toolbar members create a new font icon on each read.
            /// </summary>
            public static ImageSource Refresh = "assets/all/toolbar/toolbar_refresh.png";

            public static FontImageSource Cancel => CreateGoogleFontIcon("\uE14C", GuiHelper.Colors.ToolbarOnlineTextColor);

            public static FontImageSource SendMessage => CreateGoogleFontIcon("\uE163", GuiHelper.Colors.ToolbarOnlineTextColor);

            public static FontImageSource Drawer => CreateGoogleFontIcon("\uE5D2", GuiHelper.Colors.ToolbarOnlineTextColor);

            public static FontImageSource Copy => CreateGoogleFontIcon("\uE14D", GuiHelper.Colors.ToolbarOnlineTextColor);

            public static FontImageSource Share => CreateGoogleFontIcon("\uE80D", GuiHelper.Colors.ToolbarOnlineTextColor);

            public static FontImageSource Group => CreateGoogleFontIcon("\uEA21", GuiHelper.Colors.ToolbarOnlineTextColor);

            public static FontImageSource Ungroup => CreateGoogleFontIcon("\uE747", GuiHelper.Colors.ToolbarOnlineTextColor);
        }
    }
}
