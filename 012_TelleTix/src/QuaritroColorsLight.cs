/*
 * Supplies one light color theme to the app through two theme interfaces: colors, brushes, pin-pad
 * styles, image tint transformations and platform asset identifiers. A private static palette
 * feeds the constructor, which fills the get-only properties once. Expression-bodied properties
 * are evaluated on every read, either from the palette or by chaining to other properties. Some of
 * them build new objects on each access, such as pin styles and brushes, while the
 * constructor-built transformation lists are created once and shared by every reader. Static field
 * initializers run in textual order, so the palette must stay above Instance, whose constructor
 * reads it.
 */
using System.Collections.Generic;
using App;
using FFImageLoading.Transformations;
using FFImageLoading.Work;
using Xamarin.Forms;

namespace TelleTix
{
    public class QuaritroColorsLight : ITelleTixTheme, IAppColors
    {
        /// <summary>
        /// Shared palette values. Static initializers run top to bottom, so
        /// PinControlLabelTextColor below can copy PrimaryText only because PrimaryText is declared
        /// first; moving it lower would leave the copy at the default Color.
        /// </summary>
        static readonly Color PrimaryText = Color.FromHex("#37474F");
        static readonly Color WmColor = Color.FromHex("#036CB5");
        static readonly Color PinSymbolEmptyColor = Color.FromHex("#CFD8DC");
        static readonly Color PinControlLabelTextColor = PrimaryText;
        static readonly Color PinLockPageButtonTextColor = Color.White;
        static readonly Color PinLockPageSymbolFilledColor = Color.White;
        static readonly Color PinLockPageSymbolEmptyColor = Color.FromHex("#BBDEFB");
        static readonly Color DateText = Color.FromHex("#90A4AE");

        /// <summary>
        /// Created by a static initializer after the palette fields above, so the constructor sees
        /// the palette's real values. The constructor is public, so other instances can still be
        /// made; each gets its own transformation lists.
        /// </summary>
        public static QuaritroColorsLight Instance { get; } = new QuaritroColorsLight();

        /// <summary>
        /// Get-only auto properties can only be assigned here. Assignment order matters wherever a
        /// later line reads an earlier property: the bottom-menu transforms read
        /// BottomMenuUnselectedColor and BottomMenuSelectedColor, so they must stay after those
        /// assignments.
        /// </summary>
        public QuaritroColorsLight()
        {
            // The toolbar keeps its own (light) popup theme: the resources hold only a dark overlay.
            AndroidDropdownArrowResourceId = Resource.Drawable.light__dropdownarrow;
            // Integer IDs from the generated Android Resource class, used on Android. The iOS
            // paths below point at the same images in the "light" asset folder.
            AndroidSearchBarIconResourceId = Resource.Drawable.light__searchbar_icon;
            IosDropdownArrow = "assets/light/light__dropdownarrow.png";
            IosSearchbarIcon = "assets/light/light__searchbar_icon.png";
            // ThemeFolderName returns this value, so it must keep matching the "assets/light/"
            // folder used by the iOS paths above.
            ThemeName = "light";
            IsStatusBarDark = true;

            TextColor = PrimaryText;
            NegativeAmountColor = Color.FromHex("#D50000");
            WarningAmountColor = Color.FromHex("#cca01d");
            PositiveAmountColor = Color.FromHex("#6DB436");
            LayoutBackgroundColor = Color.FromHex("#ECEFF1");
            TopToolbarButtonBackground = Color.FromHex("#01579B");
            // WithLuminosity keeps hue and saturation and replaces HSL lightness (0 to 1). For
            // #01579B the lightness is about (0.608 + 0.004) / 2 ≈ 0.31, so setting 0.2 gives a
            // darker blue for the pressed state.
            TopToolbarPressedButtonBackground = Color.FromHex("#01579B").WithLuminosity(0.2);
            BottomMenuBackground = Color.FromHex("#F5F5F5");
            BottomMenuHoverBackground = Color.FromHex("#FAFAFA");
            BottomMenuUnselectedColor = Color.FromHex("#B0BEC5");
            BottomMenuSelectedColor = WmColor;
            PopupPageBackground = Color.White;

            ToolbarOfflineTextColor = Color.White;
            ToolbarOnlineTextColor = Color.White;
            TitleViewDetailsColor = Color.White;
            TitleViewImageBackgroundColor = Color.Transparent;
            TitleViewImageBorderColor = Color.White;
            AndroidStatusBarOnline = Color.Transparent;
            AndroidStatusBarOffline = Color.Transparent;

            ToastBackground = Color.FromHex("#CFD8DC");
            ToastTextColor = Color.Black;

            IncomeChatMessageBackground = Color.FromHex("#CFD8DC");

            OutgoChatMessageBackground = Color.White;

            ChatText = PrimaryText;

            IncomeChatText = PrimaryText;

            OutgoChatText = PrimaryText;

            ChatDateTextColor = Color.Gray;

            ChatAttachementBackground = Color.Transparent;

            ChatButtonBackground = WmColor;

            ChatButtonRejectBackground = DateText;

            MenuDelimeterColor = Color.FromHex("#E9E9E9");

            MenuItemTextColor = Color.FromHex("#3F4C55");
            MainMenuTextColor = Color.FromHex("#3F4C55");

            MenuNotificationBadgeText = Color.White;

            PinLockPageControlLabelTextColor = Color.White;

            FabIconColor = Color.White;

            FabMenuItemIconColor = Color.White;
            FabMenuItemLabelTextColor = Color.White;
            FabMenuItemLabelBackgound = Color.Black;

            ListItemSelectedBackground = Color.WhiteSmoke;

            RecentMessageTitleAllRead = WmColor;
            RecentMessageDetailAllRead = PrimaryText;
            RecentMessageDetailWithUnread = Color.FromHex("#4a4a4a");
            ListItemDateTextColor = DateText;
            ListItemSubdetailsTextColor = DateText;
            ListItemDetailTextColor = PrimaryText;

            TradeCellLeftColor = Color.FromHex("#F1F8E9");
            TradeCellRightColor = Color.FromHex("#FFEBEE");

            InputBackgroundColor = Color.White;
            InputNotValidBackgroundColor = Color.FromHex("#FFEBEE");
            FormInputCornerRadius = 10;

            FormButtonText = Color.White;
            InputTextColor = PrimaryText;
            DetailsListItemTitleTextColor = PrimaryText;
            DetailsListItemDetailTextColor = PrimaryText;

            EnabledButtonTextColor = Color.White;
            DisabledButtonTextColor = Color.Gray;
            DisabledButtonColor = Color.WhiteSmoke;
            DisabledSwitchColor = Color.Gray;

            EventsOtherUsersReactionBorder = Color.FromHex("#B0BEC5");
            // WmColor is opaque (alpha 1), so MultiplyAlpha(0.1) yields the accent blue at alpha
            // 0.1, a faint tint over whatever lies underneath.
            QuoteBackgroundColor = WmColor.MultiplyAlpha(0.1);
            ChatSelectedCell = Color.FromHex("#D5E3EB");
            ChatQuoteSeparator = Color.LightGray;

            TabbedPageSelectedTabTextColor = Color.White;
            TabbedPageUnselectedTabTextColor = Color.LightGray;

            PageHintBackground = Color.FromHex("#E1F5FE");
            PageHintBorder = Color.FromHex("#BBDEFB");

            BottomFloatingFieldBackgound = Color.White;

            // TintTransformation takes the color as a hex string, so the Color is converted with
            // ToHex. The list is built once and handed out as is, so a caller that changes it
            // changes the tint for every later reader.
            ActionTileImageTintTransform = new List<ITransformation>
            {
                new TintTransformation(WmColor.ToHex()) { EnableSolidColor = true }
            };

            FilesTileBackgroundColor = Color.FromHex("#CFD8DC");
            ActionListFrameColorIconBackground = Color.White;
            ChatTextAreaBackground = Color.White;
            BottomActionPopupBackground = Color.FromHex("#F3F4F6");

            EventsSelectedDiscussionCell = Color.FromHex("#FFFEF4");
            
            // Reads BottomMenuUnselectedColor, assigned earlier in the constructor as #B0BEC5. The
            // selected list below likewise follows BottomMenuSelectedColor, which is WmColor.
            BottomMenuUnselectedTransform = new List<ITransformation>
            {
                new TintTransformation(BottomMenuUnselectedColor.ToHex()) { EnableSolidColor = true }
            };
            BottomMenuSelectedTransform = new List<ITransformation>
            {
                new TintTransformation(BottomMenuSelectedColor.ToHex()) { EnableSolidColor = true }
            };
        }

        public bool ActionImageFrameHasShadow { get; }
        public int AndroidToolbarPupupThemeResourceId { get; }
        public int AndroidDropdownArrowResourceId { get; }
        public int AndroidSearchBarIconResourceId { get; }
        public string IosDropdownArrow { get; }
        public string IosSearchbarIcon { get; }
        public string ThemeName { get; }
        /// <summary>
        /// Evaluated on each read from ThemeName, so the two can never differ.
        /// </summary>
        public string ThemeFolderName => ThemeName;
        public ImageSource LoadingGif { get; }
        /// <summary>
        /// Delegates to ImageHelper on every read and keeps no copy of its own.
        /// </summary>
        public ImageSource EmptyImage => ImageHelper.EmptyImage;
        public double LoadingGifSize => 100;
        public bool LoadingFullScreen { get; }
        public bool IsDark { get; }
        public bool IsStatusBarDark { get; }

        /// <summary>
        /// Several members chain through Accent (SectionHeaderColor, EventsMyReactionBorder).
        /// Changing WmColor changes all of them together.
        /// </summary>
        public Color Accent => WmColor;
        
        public Color TextColor { get; }
        public Color NegativeAmountColor { get; }
        public Color WarningAmountColor { get; }
        public Color PositiveAmountColor { get; }
        public Color LayoutBackgroundColor { get; }
        public Color TopToolbarButtonBackground { get; }
        public Color TopToolbarPressedButtonBackground { get; }

        public Color BottomMenuBackground { get; }
        public Color BottomMenuHoverBackground { get; }
        public Color BottomMenuUnselectedColor { get; }
        public Color BottomMenuSelectedColor { get; }

        public Color PopupPageBackground { get; }

        public Color PurseListAmountColor => PrimaryText;

        public Color ToolbarOnlineBackground => WmColor;

        public Color ToolbarOfflineBackground => Color.Gray;

        public Color ToolbarOfflineTextColor { get; }

        public Color ToolbarOnlineTextColor { get; }

        public Color TitleViewDetailsColor { get; }

        public Color TitleViewImageBackgroundColor { get; }

        public Color TitleViewImageBorderColor { get; }

        public Color AndroidStatusBarOnline { get; }

        public Color AndroidStatusBarOffline { get; }

        public Color ToastBackground { get; }

        public Color ToastTextColor { get; }

        /// <summary>
        /// Resolves through PinLockPageBackgroundColor to WmColor, so the Android navigation bar
        /// follows the pin lock page background.
        /// </summary>
        public Color AndroidNavigationBarColor => PinLockPageBackgroundColor;

        public Color LinkColor => WmColor;

        public Color ChatLinkColor => WmColor;

        /// <summary>
        /// Quotes reuse the negative-amount red (#D50000). Changing NegativeAmountColor recolors
        /// quotes as well.
        /// </summary>
        public Color QuoteColor => NegativeAmountColor;

        public Color IncomeChatMessageBackground { get; }

        public Color OutgoChatMessageBackground { get; }

        public Color ChatText { get; }
        public Color ChatGroupDateText => ChatText;

        public Color IncomeChatText { get; }

        public Color OutgoChatText { get; }

        public Color ChatBackground => LayoutBackgroundColor;

        public Color ChatDateTextColor { get; }

        public Color ChatAttachementBackground { get; }

        public Color ChatButtonBackground { get; }

        public Color ChatButtonRejectBackground { get; }

        /// <summary>
        /// Parses its own literal on each read. It currently equals NegativeAmountColor, but the
        /// two are independent, so editing one does not change the other.
        /// </summary>
        public Color MenuNotificationBadge => Color.FromHex("#D50000");

        public Color MenuDelimeterColor { get; }

        public Color MenuItemTextColor { get; }
        public Color MainMenuTextColor { get; }

        public Color MenuUserItemTextColor => MenuUserItemTitleColor;

        public Color ListItemSeparatorColor => MenuDelimeterColor;
        public Color MenuUserItemBackgroundColor => WmColor;
        public Color MenuUserItemTitleColor => Color.White;
        public Color MenuBackgroundColor => Color.White;
        public Color MenuNotificationBadgeText { get; }
        public Color PinLockPageBackgroundColor => WmColor;
        public Color VideoCallPageBackgroundColor => WmColor;
        public Color PinLockPageControlLabelTextColor { get; }
        /// <summary>
        /// Returns a new PinControlStyle on every read, so changes made to the returned object do
        /// not persist. The fingerprint icon is generated in PrimaryText, and the pressed button
        /// reuses the empty-symbol color #CFD8DC.
        /// </summary>
        public PinControlStyle InlinePinColors => new PinControlStyle(PrimaryText, Color.Transparent, WmColor, PinSymbolEmptyColor, PinControlLabelTextColor)
        {
            SliderColor = WmColor,
            ButtonPressedColor = PinSymbolEmptyColor,
            FingerprintBtnImg = ImageHelper.Icons.GetFingerprintIcon(PrimaryText)
        };
        /// <summary>
        /// "#33FFFFFF" is ARGB: alpha 0x33 = 51/255 ≈ 0.2 over white, so pressed keys show a faint
        /// white highlight on the accent-colored lock page.
        /// </summary>
        public PinControlStyle PinLockPageColors => new PinControlStyle(PinLockPageButtonTextColor, Color.Transparent, PinLockPageSymbolFilledColor, PinLockPageSymbolEmptyColor, PinLockPageControlLabelTextColor)
        {
            SliderColor = WmColor,
            ButtonPressedColor = Color.FromHex("#33FFFFFF"),
            FingerprintBtnImg = ImageHelper.Icons.GetFingerprintIcon(PinLockPageButtonTextColor)
        };

        public Color FabNormalColor => WmColor;
        public Color FabIconColor { get; }
        public Color FabMenuItemIconColor { get; }
        /// <summary>
        /// Uses the same hex as TopToolbarButtonBackground, but as a separate literal, so the two
        /// do not change together.
        /// </summary>
        public Color FabPressedColor => Color.FromHex("#01579B");

        public Color FabMenuItemBackgound => WmColor;
        public Color FabMenuItemLabelTextColor { get; }
        public Color FabMenuItemLabelBackgound { get; }

        /// <summary>
        /// Even and uneven rows both use LayoutBackgroundColor, so lists show no alternating
        /// stripes under this theme.
        /// </summary>
        public Color EvenListItemRowBackground => LayoutBackgroundColor;
        public Color UnevenListItemRowBackground => LayoutBackgroundColor;
        public Color ListItemSelectedBackground { get; }

        public Color RecentMessageTitleAllRead { get; }
        public Color RecentMessageDetailAllRead { get; }

        /// <summary>
        /// Resolves through ListItemTitleTextColor to WmColor, the same color as
        /// RecentMessageTitleAllRead. Unread and read titles look alike; only the detail text
        /// differs (#4a4a4a versus PrimaryText).
        /// </summary>
        public Color RecentMessageTitleWithUnread => ListItemTitleTextColor;
        public Color RecentMessageDetailWithUnread { get; }

        public Color ListItemDateTextColor { get; }
        public Color ListItemSubdetailsTextColor { get; }

        public Color ListItemTitleTextColor => WmColor;

        public Color ListItemDetailTextColor { get; }

        public Color GroupHeaderBackgroundColor => LayoutBackgroundColor;

        public Color GroupHeaderFontColor => PrimaryText;

        public Color TradeCellLeftColor { get; }
        public Color TradeCellRightColor { get; }
        public Color TradeCellTextColor => ChatText;
        public Color TradeCellColorTextColor => WmColor;

        /// <summary>
        /// Focused and unfocused borders both equal InputBackgroundColor (white), so the border
        /// blends into the field. Only the invalid state, in NegativeAmountColor red, shows a
        /// visible border.
        /// </summary>
        public Color EntryBorderColorFocused => InputBackgroundColor;
        public Color EntryBorderColorUnfocused => InputBackgroundColor;
        public Color EntryBorderColorNotValid => NegativeAmountColor;
        public Color InputBackgroundColor { get; }
        public Color InputNotValidBackgroundColor { get; }
        public Color PlaceholderColor => DateText;

        public float FormInputCornerRadius { get; }
        public Color FormLabelFontColor => PrimaryText;
        public Color SectionHeaderColor => Accent;
        public Color FormButtonBackground => WmColor;
        public Color FormSubmitButtonBackground => WmColor;
        public Color FormButtonBorder => WmColor;
        public Color FormButtonText { get; }
        public Color InputTextColor { get; }
        public Color FormHintButtonBackground => WmColor;
        public Color FormInputHintTextColor => DateText;
        public Color DetailsListItemTitleTextColor { get; }
        public Color DetailsListItemDetailTextColor { get; }
        public Color EnabledButtonTextColor { get; }
        public Color DisabledButtonTextColor { get; }
        public Color EnabledButtonColor => WmColor;
        public Color DisabledButtonColor { get; }
        public Color DisabledSwitchColor { get; }
        public Color EventsOtherUsersReactionBorder { get; }
        public Color EventsMyReactionBorder => Accent;
        public Color QuoteBackgroundColor { get; }
        public Color ChatSelectedCell { get; }
        public Color ChatQuoteSeparator { get; }
        /// <summary>
        /// Tabs follow the online toolbar: WmColor background with white text through
        /// ToolbarOnlineTextColor.
        /// </summary>
        public Color TabbedPageTabBackgroundColor => ToolbarOnlineBackground;

        public Color TabbedPageTabTextColor => ToolbarOnlineTextColor;

        public Color TabbedPageSelectedTabTextColor { get; }
        public Color TabbedPageUnselectedTabTextColor { get; }

        public Color PageHintBackground { get; }
        public Color PageHintBorder { get; }
        public Color PageHintLinkColor => LinkColor;

        /// <summary>
        /// Calls GetGradient on every read, so each caller receives its own brush instance.
        /// </summary>
        public Brush ActionListFrameBackground => GetGradient();

        static Brush GetGradient()
        {
            // Only EndPoint is set, so StartPoint keeps its default of (0,0) in relative
            // coordinates. With EndPoint (0,1) the gradient runs vertically from top to bottom.
            var gradient = new LinearGradientBrush
            {
                EndPoint = new Point(0, 1),
            };
            
            // Stops at offsets 0, 0.45 and 1. The darker #0075C6 sits just below the middle,
            // between the lighter top and the brightest bottom.
            gradient.GradientStops.Add(new GradientStop(Xamarin.Forms.Color.FromHex("#0788E2"), 0.0f));
            gradient.GradientStops.Add(new GradientStop(Xamarin.Forms.Color.FromHex("#0075C6"), 0.45f));
            gradient.GradientStops.Add(new GradientStop(Xamarin.Forms.Color.FromHex("#0197FF"), 1.0f));
            return gradient;
        }

        /// <summary>
        /// A new SolidColorBrush per read, matching ActionTileBackgroundColor as a Color for
        /// consumers that take a Color instead of a Brush.
        /// </summary>
        public Brush ActionTileBackground => new SolidColorBrush(Color.White);
        public Color ActionTileBackgroundColor => Color.White;
        /// <summary>
        /// The pressed tile reuses the bottom action popup background (#F3F4F6), so a pressed tile
        /// matches that popup.
        /// </summary>
        public Color ActionTilePressedBackgroundColor => BottomActionPopupBackground;
        public Color ActionMenuImageTintColor => FabMenuItemIconColor;
        public Color BottomFloatingFieldBackgound { get; }
        public List<ITransformation> ActionTileImageTintTransform { get; }
        public List<ITransformation> BottomMenuUnselectedTransform { get; }
        public List<ITransformation> BottomMenuSelectedTransform { get; }
        public Color FilesTileBackgroundColor { get; }
        public Color ActionListFrameColorIconBackground { get; }
        public Color ChatTextAreaBackground { get; }
        public Color ActionTileTextColor => TextColor;
        public Color BottomActionPopupBackground { get; }
        public Color EventsSelectedDiscussionCell { get; }
    }
}
