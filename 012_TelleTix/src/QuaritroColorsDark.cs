/*
 * Defines a dark colour theme as one object whose ITelleTixTheme properties the screens read. A
 * few static base colours are declared once and reused throughout. The constructor fills every
 * get-only property that needs a fixed value, and the remaining properties are expression-bodied
 * getters that return a base colour, another property or a freshly parsed hex value on each read.
 * The shared Instance is created during static initialisation, so the static colour fields must be
 * initialised before it, and inside the constructor the tint transforms read menu colours assigned
 * earlier in the same constructor. Getters that build objects, such as the PIN styles and the
 * brushes, return a new object on every access.
 */
using System.Collections.Generic;
using App;
using FFImageLoading.Transformations;
using FFImageLoading.Work;
using Xamarin.Forms;

namespace TelleTix
{
    /// <summary>
    /// Properties without a setter can only get values from initialisers or this constructor, so a
    /// colour can't be changed after construction except by overriding one of the two virtual
    /// getters, LayoutBackgroundColor and AndroidNavigationBarColor.
    /// </summary>
    public class QuaritroColorsDark : ITelleTixTheme
    {
        /// <summary>
        /// Base accent shared by the toolbar buttons, FAB, PIN symbols and form buttons. Static
        /// fields initialise in textual order, so fields built from this one or from PrimaryText
        /// must stay below their source.
        /// </summary>
        static readonly Color WmColor = Color.FromHex( "#0375C5" );
        static readonly Color PrimaryText = Color.FromHex( "#ECEFF1" );
        static readonly Color ColorText = Color.FromHex( "#78B2DA" );
        static readonly Color PinSymbolEmptyColor = Color.FromHex( "#BBDEFB" );
        /// <summary>
        /// These aliases of PrimaryText and WmColor get real values only because their sources sit
        /// above them. The two empty PIN symbol colours repeat the same hex instead of sharing one
        /// field, so changing one does not change the other.
        /// </summary>
        static readonly Color PinControlLabelTextColor = PrimaryText;
        static readonly Color PinLockPageButtonTextColor = PrimaryText;
        static readonly Color PinLockPageSymbolFilledColor = WmColor;
        static readonly Color PinLockPageSymbolEmptyColor = Color.FromHex( "#BBDEFB" );
        /// <summary>
        /// Muted text colour reused for dates, placeholders, form hints, unselected tabs and the
        /// reject chat button.
        /// </summary>
        static readonly Color DateText = Color.FromHex( "#90A4AE" );
        /// <summary>
        /// The static initialiser creates this after all the colour fields above, so the
        /// constructor sees their real values. If this line moved above them, the constructor would
        /// copy default Color values into the instance properties.
        /// </summary>
        public static QuaritroColorsDark Instance { get; } = new QuaritroColorsDark();

		public QuaritroColorsDark()
		{
            // Android resource ids and iOS asset paths for the same two icons. The iOS paths point
            // into a dark folder, which matches ThemeName and therefore also ThemeFolderName.
            this.AndroidToolbarPupupThemeResourceId = Resource.Style.ThemeOverlayDark;
            this.AndroidDropdownArrowResourceId = Resource.Drawable.dark__dropdownarrow;
            this.AndroidSearchBarIconResourceId = Resource.Drawable.dark__searchbar_icon;

            this.IosDropdownArrow = "assets/dark/dark__dropdownarrow.png";
            this.IosSearchbarIcon = "assets/dark/dark__searchbar_icon.png";

            this.ThemeName = "dark";
            IsDark = true;
            IsStatusBarDark = true;

            // Red for negative amounts, orange for warnings and green for positive amounts. The
            // negative red is also reused for QuoteColor and for the invalid entry border.
            this.NegativeAmountColor = Color.FromHex( "#ef4836" );
            this.WarningAmountColor = Color.FromHex( "#FFA500" );
            this.PositiveAmountColor = Color.FromHex( "#3cf73c" );

            this.TopToolbarButtonBackground = WmColor;
            // WithLuminosity keeps hue and saturation and sets luminosity to 0.2. For #01579B,
            // luminosity is (155 + 1) / (2 × 255) ≈ 0.31, so the pressed button becomes a darker
            // blue of the same hue. Pressed action tiles read this same value.
            var ddd = Color.FromHex( "#01579B" );
            this.TopToolbarPressedButtonBackground = ddd.WithLuminosity( 0.2d );
            this.BottomMenuBackground = Color.FromHex( "#01579B" );
            this.BottomMenuHoverBackground = Color.FromHex( "#216CA8" );
            // Both menu colours must be assigned before the tint transforms at the end of the
            // constructor, because those transforms read them to build their hex strings.
            this.BottomMenuUnselectedColor = Color.FromHex( "#78B2DA" );
            this.BottomMenuSelectedColor = PrimaryText;
            this.PopupPageBackground = Color.FromHex("#374351");
            this.ToolbarOfflineBackground = Color.Gray;
            this.ToolbarOfflineTextColor = Color.White;
            this.ToolbarOnlineTextColor = Color.White;
            this.TitleViewDetailsColor = Color.White;
            this.TitleViewImageBackgroundColor = Color.Transparent;
            this.TitleViewImageBorderColor = Color.White;

            this.AndroidStatusBarOnline = Color.Transparent;
            this.AndroidStatusBarOffline = Color.Transparent;
            this.ToastBackground = Color.FromHex("#CFD8DC");
            this.ToastTextColor = Color.Black;

            // Links use ColorText, the light blue that also colours chat links, list titles,
            // section headers and titles of messages with unread items.
            this.LinkColor = ColorText;
            this.OutgoChatMessageBackground = Color.FromHex( "#37474F" );
            this.IncomeChatMessageBackground = Color.FromHex("#374351");
            this.ChatAttachementBackground = Color.Transparent;
            this.ChatButtonBackground = WmColor;
            // The reject button uses the muted DateText grey, so it stands apart from the
            // accent-blue ChatButtonBackground.
            this.ChatButtonRejectBackground = DateText;

            this.MenuItemTextColor = PrimaryText;
            this.MainMenuTextColor = PrimaryText;
            this.MenuUserItemTitleColor = Color.White;
            this.MenuNotificationBadgeText = Color.White;
            this.PinLockPageControlLabelTextColor = Color.White;

            this.FabIconColor = Color.White;
            this.FabMenuItemIconColor = WmColor;
            this.FabMenuItemLabelBackgound = Color.Black;

            this.RecentMessageTitleAllRead = WmColor;
            this.RecentMessageDetailAllRead = PrimaryText;
            this.RecentMessageDetailWithUnread = PrimaryText;

            this.ListItemDateTextColor = DateText;
            this.ListItemSubdetailsTextColor = DateText;
            this.ListItemDetailTextColor = PrimaryText;

            this.TradeCellLeftColor = Color.FromHex( "#C1C0A8" );
            this.TradeCellRightColor = Color.FromHex( "#B6979B" );

            // Light pink fill for invalid input. The invalid border colour comes from
            // NegativeAmountColor, not from here.
            this.InputNotValidBackgroundColor = Color.FromHex( "#FFEBEE" );
            this.FormInputCornerRadius = 10f;

            this.EnabledButtonTextColor = Color.White;
            // Enabled and disabled buttons both use white text, so only the button colour
            // separates them: accent blue when enabled, grey #B0BEC5 when disabled.
            this.DisabledButtonTextColor = Color.White;
            this.DisabledButtonColor = Color.FromHex("#B0BEC5");
            this.DisabledSwitchColor = Color.FromHex( "#B0BEC5" );

            // MultiplyAlpha scales white's alpha of 1 by 0.1, giving 10% opaque white that
            // slightly lightens whatever lies under a quote.
            this.QuoteBackgroundColor = Color.White.MultiplyAlpha(0.1);
            this.ChatSelectedCell = Color.FromHex("#1A3851");
            this.ChatQuoteSeparator = Color.FromHex("#5F696F");

            this.TabbedPageSelectedTabTextColor = Color.White;
            this.TabbedPageUnselectedTabTextColor = DateText;
            this.PageHintBackground = Color.FromHex("#78B2DA");
            this.PageHintBorder = Color.FromHex("#78B2DA");

            // TintTransformation takes a hex string, so the colour is passed through ToHex.
            // EnableSolidColor makes the image take that single colour in place of its own. The
            // list is built once here, and every read returns this same list.
            this.ActionTileImageTintTransform = new List<ITransformation>
            {
                new TintTransformation( Color.White.ToHex() ){ EnableSolidColor = true },
            };

			this.ActionListFrameColorIconBackground = Color.White;
            this.BottomActionPopupBackground = Color.FromHex("#374351");
            this.EventsSelectedDiscussionCell = Color.FromHex("#1F6134");

            // This reads BottomMenuUnselectedColor, which is assigned earlier in this constructor.
            // Moved above that assignment, it would tint with a default Color.
            this.BottomMenuUnselectedTransform = new List<ITransformation>
            {
                new TintTransformation( this.BottomMenuUnselectedColor.ToHex() ){ EnableSolidColor = true },
            };

            // Works like the unselected tint but uses the selected colour, which is PrimaryText.
            this.BottomMenuSelectedTransform = new List<ITransformation>
            {
                new TintTransformation( this.BottomMenuSelectedColor.ToHex() ){ EnableSolidColor = true },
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
        /// Mirrors ThemeName, so both return "dark".
        /// </summary>
        public string ThemeFolderName => this.ThemeName;
        public ImageSource LoadingGif { get; }
        public ImageSource EmptyImage => ImageHelper.EmptyImage;
        public double LoadingGifSize => 100;
        public bool LoadingFullScreen { get; }
        public bool IsDark { get; }
        public bool IsStatusBarDark { get; }

        /// <summary>
        /// Accent and TextColor expose the static base colours. Later getters go through them, for
        /// example EventsMyReactionBorder and FabMenuItemLabelTextColor.
        /// </summary>
        public Color Accent => WmColor;
        public Color TextColor => PrimaryText;
        public Color NegativeAmountColor { get; }
        public Color WarningAmountColor { get; }
        public Color PositiveAmountColor { get; }
        /// <summary>
        /// Virtual so a subclass can change the page background. ChatBackground,
        /// MenuBackgroundColor, MenuDelimeterColor, ListItemSeparatorColor,
        /// GroupHeaderBackgroundColor and both list row backgrounds read it, so an override moves
        /// all of them together. The hex string is parsed again on each read.
        /// </summary>
        public virtual Color LayoutBackgroundColor => Color.FromHex("#1F2934");

        public Color TopToolbarButtonBackground { get; }
        public Color TopToolbarPressedButtonBackground { get; }
        public Color BottomMenuBackground { get; }
        public Color BottomMenuHoverBackground { get; }
        public Color BottomMenuUnselectedColor { get; }
        public Color BottomMenuSelectedColor { get; }
        public Color PopupPageBackground { get; }
        public Color PurseListAmountColor { get => PrimaryText; }
        /// <summary>
        /// Same blue as the bottom menu, the user menu item and the pressed FAB. Tabbed page tabs
        /// reuse it through TabbedPageTabBackgroundColor.
        /// </summary>
        public Color ToolbarOnlineBackground => Color.FromHex("#01579B");
        public Color ToolbarOfflineBackground { get; }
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
        /// Virtual, and by default returns the near-black PIN lock page background.
        /// </summary>
        public virtual Color AndroidNavigationBarColor => this.PinLockPageBackgroundColor;

        public Color LinkColor { get; }
        public Color ChatLinkColor => ColorText;
        /// <summary>
        /// Quotes share the negative-amount red.
        /// </summary>
        public Color QuoteColor => NegativeAmountColor;
        public Color OutgoChatMessageBackground { get; }
        public Color IncomeChatMessageBackground { get; }
        public Color ChatText => PrimaryText;
        public Color ChatGroupDateText => PrimaryText;
        public Color IncomeChatText => PrimaryText;
        public Color OutgoChatText => PrimaryText;
        public Color ChatBackground => LayoutBackgroundColor;
        public Color ChatDateTextColor => DateText;
        public Color ChatAttachementBackground { get; }
        public Color ChatButtonBackground { get; }
        public Color ChatButtonRejectBackground { get; }

        public Color MenuNotificationBadge => Color.FromHex("#D50000");
        public Color MenuDelimeterColor => this.LayoutBackgroundColor;
        public Color MenuItemTextColor { get; }
        public Color MainMenuTextColor { get; }
        /// <summary>
        /// Forwards to MenuUserItemTitleColor, which the constructor sets to white, so the user
        /// item's title and text always match.
        /// </summary>
        public Color MenuUserItemTextColor => this.MenuUserItemTitleColor;
        /// <summary>
        /// Chains through MenuDelimeterColor to LayoutBackgroundColor, so list separators take the
        /// page background colour.
        /// </summary>
        public Color ListItemSeparatorColor => this.MenuDelimeterColor;
        public Color MenuUserItemTitleColor { get; }
        public Color MenuUserItemBackgroundColor => Color.FromHex("#01579B");
        public Color MenuBackgroundColor => LayoutBackgroundColor;
        public Color MenuNotificationBadgeText { get; }

        public Color PinLockPageBackgroundColor => Color.FromHex("#080817");
        public Color VideoCallPageBackgroundColor => Color.FromHex("#01579B");

        public Color PinLockPageControlLabelTextColor { get; }
        /// <summary>
        /// Builds a new PinControlStyle on every read and makes a fresh fingerprint icon call each
        /// time. Compared with PinLockPageColors, only the label colour differs: PrimaryText here,
        /// white there. Both filled symbols resolve to WmColor and both empty symbols to #BBDEFB.
        /// </summary>
        public PinControlStyle InlinePinColors => new PinControlStyle(
                buttonTextColor: PinLockPageButtonTextColor,
                buttonBackground: Color.Transparent,
                symbolFilledBackground: WmColor,
                symbolEmptyBackground: PinSymbolEmptyColor,
                labelTextColor: PinControlLabelTextColor )
            {
                SliderColor = WmColor,
                ButtonPressedColor = Color.FromHex( "#33FFFFFF" ),
                FingerprintBtnImg = ImageHelper.Icons.GetFingerprintIcon( PinLockPageButtonTextColor ),
            };
        /// <summary>
        /// Style for the full PIN lock page. The pressed colour #33FFFFFF is in ARGB order: white
        /// at alpha 0x33 = 51/255 ≈ 0.2, so a press shows a faint light overlay on the transparent
        /// button.
        /// </summary>
        public PinControlStyle PinLockPageColors => new PinControlStyle(
                buttonTextColor: PinLockPageButtonTextColor,
                buttonBackground: Color.Transparent,
                symbolFilledBackground: PinLockPageSymbolFilledColor,
                symbolEmptyBackground: PinLockPageSymbolEmptyColor,
                labelTextColor: this.PinLockPageControlLabelTextColor )
            {
                SliderColor = WmColor,
                ButtonPressedColor = Color.FromHex( "#33FFFFFF" ),
                FingerprintBtnImg = ImageHelper.Icons.GetFingerprintIcon( PinLockPageButtonTextColor )
            };

        public Color FabNormalColor => WmColor;
        public Color FabIconColor { get; }
        public Color FabMenuItemIconColor { get; }
        public Color FabPressedColor => Color.FromHex("#01579B");
        public Color FabMenuItemBackgound => WmColor;
        public Color FabMenuItemLabelTextColor => this.TextColor;
        public Color FabMenuItemLabelBackgound { get; }

        /// <summary>
        /// Even and uneven rows both return the page background, so list rows are not striped in
        /// this theme.
        /// </summary>
        public Color EvenListItemRowBackground => this.LayoutBackgroundColor;
        public Color UnevenListItemRowBackground => this.LayoutBackgroundColor;
        public Color ListItemSelectedBackground => Color.FromHex( "#374351" );

        public Color RecentMessageTitleAllRead { get; }
        public Color RecentMessageDetailAllRead { get; }
        public Color RecentMessageTitleWithUnread => ColorText;
        public Color RecentMessageDetailWithUnread { get; }

        public Color ListItemDateTextColor { get; }
        public Color ListItemSubdetailsTextColor { get; }
        public Color ListItemTitleTextColor => ColorText;
        public Color ListItemDetailTextColor { get; }
        public Color GroupHeaderBackgroundColor => LayoutBackgroundColor;
        public Color GroupHeaderFontColor => PrimaryText;

        public Color TradeCellLeftColor { get; }
        public Color TradeCellRightColor { get; }
        public Color TradeCellTextColor => ChatText;
        public Color TradeCellColorTextColor => PrimaryText;

        /// <summary>
        /// Focused and unfocused borders both equal the input background, so the border blends into
        /// the input fill. It only stands out when the input is invalid and the border turns
        /// negative-amount red.
        /// </summary>
        public Color EntryBorderColorFocused => this.InputBackgroundColor;
        public Color EntryBorderColorUnfocused => this.InputBackgroundColor;
        public Color EntryBorderColorNotValid => this.NegativeAmountColor;

        public Color InputBackgroundColor => Color.FromHex( "#5F696F" );
        public Color InputNotValidBackgroundColor { get; }
        public Color PlaceholderColor => DateText;
        public float FormInputCornerRadius { get; }

        public Color FormLabelFontColor => PrimaryText;
        public Color SectionHeaderColor => ColorText;
        public Color FormButtonBackground => WmColor;
        public Color FormSubmitButtonBackground => WmColor;
        public Color FormButtonBorder => WmColor;
        public Color FormButtonText => PrimaryText;
        public Color InputTextColor => PrimaryText;
        public Color FormHintButtonBackground => WmColor;
        public Color FormInputHintTextColor => DateText;

        public Color DetailsListItemTitleTextColor => PrimaryText;
        public Color DetailsListItemDetailTextColor => PrimaryText;

        public Color EnabledButtonTextColor { get; }
        public Color DisabledButtonTextColor { get; }
        public Color EnabledButtonColor => WmColor;
        public Color DisabledButtonColor { get; }
        public Color DisabledSwitchColor { get; }

        /// <summary>
        /// Other users' reactions are outlined with the popup background and the user's own
        /// reaction with the accent, which keeps the two kinds apart.
        /// </summary>
        public Color EventsOtherUsersReactionBorder => this.PopupPageBackground;
        public Color EventsMyReactionBorder => this.Accent;

        public Color QuoteBackgroundColor { get; }
        public Color ChatSelectedCell { get; }
        public Color ChatQuoteSeparator { get; }

        public Color TabbedPageTabBackgroundColor => this.ToolbarOnlineBackground;
        public Color TabbedPageTabTextColor => this.ToolbarOnlineTextColor;
        public Color TabbedPageSelectedTabTextColor { get; }
        public Color TabbedPageUnselectedTabTextColor { get; }
        public Color PageHintBackground { get; }
        public Color PageHintBorder { get; }
        public Color PageHintLinkColor => WmColor;

        /// <summary>
        /// Calls GetGradient on each read, so every access returns a new brush object.
        /// </summary>
        public Brush ActionListFrameBackground => GetGradient();
        /// <summary>
        /// Creates a new SolidColorBrush on each read, using the same hex as WmColor.
        /// ActionTileBackgroundColor repeats that hex as a plain Color.
        /// </summary>
        public Brush ActionTileBackground => new SolidColorBrush( Color.FromHex( "#0375C5" ) );
        public Color ActionTileBackgroundColor => Color.FromHex( "#0375C5" );
        /// <summary>
        /// Pressed tiles share the darkened toolbar pressed colour computed in the constructor.
        /// </summary>
        public Color ActionTilePressedBackgroundColor => TopToolbarPressedButtonBackground;

        public Color ActionMenuImageTintColor => this.FabMenuItemIconColor;
        public Color BottomFloatingFieldBackgound => BottomActionPopupBackground;
        public List<ITransformation> ActionTileImageTintTransform { get; }
        public List<ITransformation> BottomMenuUnselectedTransform { get; }
        public List<ITransformation> BottomMenuSelectedTransform { get; }

        public Color FilesTileBackgroundColor => Color.FromHex( "#0375C5" );

        /// <summary>
        /// Builds a vertical gradient. StartPoint keeps its default of (0,0), and EndPoint (0,1)
        /// runs the gradient top to bottom in brush-relative units. With stops at 0, 0.4 and 1, the
        /// colour goes from #0788E2 to #0075C6 over the top 40%, then to #0197FF over the remaining
        /// 60%.
        /// </summary>
        static Brush GetGradient()
        {
            var gradient = new LinearGradientBrush
            {
                EndPoint = new Point( 0, 1 )
            };
            gradient.GradientStops.Add( new GradientStop( Color.FromHex( "#0788E2" ), 0.0f ) );
            gradient.GradientStops.Add( new GradientStop( Color.FromHex( "#0075C6" ), 0.4f ) );
            gradient.GradientStops.Add( new GradientStop( Color.FromHex( "#0197FF" ), 1.0f ) );

            return gradient;
        }

        public Color ActionListFrameColorIconBackground { get; }

        /// <summary>
        /// Same grey hex as InputBackgroundColor and ChatQuoteSeparator, so the chat text area
        /// matches the other input fields.
        /// </summary>
        public Color ChatTextAreaBackground => Color.FromHex( "#5F696F" );

        public Color ActionTileTextColor => PrimaryText;
        /// <summary>
        /// Assigned in the constructor. BottomFloatingFieldBackgound forwards to it, so both show
        /// the same #374351 as the popup page background.
        /// </summary>
        public Color BottomActionPopupBackground { get; }

        public Color EventsSelectedDiscussionCell { get; }
    }
}
