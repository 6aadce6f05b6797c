/*
 * A per-theme palette that the UI reads: theme names, platform icon names and resource ids, sizes,
 * images, flags and a long list of colors. Colors use FormsColors, an alias of
 * Xamarin.Forms.Color; a few members are Brush, ImageSource, bool or PinControlStyle instead. All
 * members are get-only, so a consumer cannot change any value through this interface.
 */
namespace App {
    using TelleTix.Views;
    using Xamarin.Forms;
    using FormsColors = Xamarin.Forms.Color;

    public interface IAppColors {
        string ThemeName { get; }
        string ThemeFolderName { get; }

        /// <summary>
        /// iOS icons are given as strings, while their Android counterparts below are int resource
        /// ids.
        /// </summary>
        string IosDropdownArrow { get; }
        string IosSearchbarIcon { get; }

        /// <summary>
        /// Android values are plain int resource ids, so an implementation for another platform
        /// must still return an int.
        /// </summary>
        int AndroidDropdownArrowResourceId { get; }
        int AndroidSearchBarIconResourceId { get; }
        int AndroidToolbarPupupThemeResourceId { get; }

        /// <summary>
        /// This corner radius is a float, while LoadingGifSize below is a double.
        /// </summary>
        float FormInputCornerRadius { get; }

        /// <summary>
        /// Toast and bottom-menu colors; the bottom menu has separate selected and unselected
        /// values.
        /// </summary>
        FormsColors ToastBackground { get; }
        FormsColors ToastTextColor { get; }
        FormsColors BottomMenuBackground { get; }
        FormsColors BottomMenuUnselectedColor { get; }
        FormsColors BottomMenuSelectedColor { get; }

        /// <summary>
        /// The images are Xamarin.Forms ImageSource values; LoadingGifSize and LoadingFullScreen go
        /// with the loading image.
        /// </summary>
        ImageSource LoadingGif { get; }
        ImageSource EmptyImage { get; }
        double LoadingGifSize { get; }
        bool LoadingFullScreen { get; }

        /// <summary>
        /// These are two separate flags, IsDark for the theme and IsStatusBarDark for the status
        /// bar, so they can differ.
        /// </summary>
        bool IsDark { get; }
        bool IsStatusBarDark { get; }
        FormsColors FormSubmitButtonBackground { get; }
        FormsColors ListItemSeparatorColor { get; }

        /// <summary>
        /// The Android status bar has distinct Offline and Online colors, matched by the toolbar's
        /// Offline and Online pairs further down.
        /// </summary>
        FormsColors AndroidStatusBarOffline { get; }
        FormsColors AndroidStatusBarOnline { get; }
        FormsColors AndroidNavigationBarColor { get; }

        /// <summary>
        /// Chat, list, menu, fab and form colors follow; incoming and outgoing chat messages each
        /// have their own background and text color.
        /// </summary>
        FormsColors ChatText { get; }
        FormsColors ChatGroupDateText { get; }
        FormsColors DetailsListItemDetailTextColor { get; }
        FormsColors DetailsListItemTitleTextColor { get; }
        FormsColors DisabledButtonColor { get; }
        FormsColors DisabledButtonTextColor { get; }
        FormsColors EnabledButtonColor { get; }
        FormsColors EnabledButtonTextColor { get; }
        /// <summary>
        /// Even and uneven row backgrounds let list rows alternate.
        /// </summary>
        FormsColors EvenListItemRowBackground { get; }
        FormsColors FabMenuItemLabelBackgound { get; }
        FormsColors FabMenuItemBackgound { get; }
        FormsColors FabMenuItemLabelTextColor { get; }
        FormsColors FabNormalColor { get; }
        FormsColors FabIconColor { get; }
        FormsColors FabMenuItemIconColor { get; }
        FormsColors FabPressedColor { get; }
        FormsColors FormLabelFontColor { get; }
        FormsColors GroupHeaderFontColor { get; }
        FormsColors GroupHeaderBackgroundColor { get; }
        FormsColors IncomeChatMessageBackground { get; }
        FormsColors LayoutBackgroundColor { get; }
        FormsColors LinkColor { get; }
        FormsColors ChatLinkColor { get; }
        FormsColors ChatBackground { get; }
        FormsColors ListItemDateTextColor { get; }
        FormsColors ChatDateTextColor { get; }
        FormsColors IncomeChatText { get; }
        FormsColors OutgoChatText { get; }
        FormsColors ListItemSubdetailsTextColor { get; }
        FormsColors ListItemDetailTextColor { get; }
        FormsColors ListItemTitleTextColor { get; }
        FormsColors MenuBackgroundColor { get; }
        FormsColors MenuDelimeterColor { get; }
        FormsColors MenuItemTextColor { get; }
        FormsColors MainMenuTextColor { get; }
        FormsColors MenuUserItemTextColor { get; }
        FormsColors MenuUserItemTitleColor { get; }
        FormsColors MenuUserItemBackgroundColor { get; }
        FormsColors MenuNotificationBadge { get; }
        FormsColors MenuNotificationBadgeText { get; }
        FormsColors OutgoChatMessageBackground { get; }
        FormsColors QuoteColor { get; }
        /// <summary>
        /// Both the recent-message title and its detail have an all-read color and a with-unread
        /// color.
        /// </summary>
        FormsColors RecentMessageTitleAllRead { get; }
        FormsColors RecentMessageTitleWithUnread { get; }
        FormsColors RecentMessageDetailAllRead { get; }
        FormsColors RecentMessageDetailWithUnread { get; }
        FormsColors SectionHeaderColor { get; }
        FormsColors TextColor { get; } // Color of main all text
        FormsColors ToolbarOfflineBackground { get; }
        FormsColors ToolbarOfflineTextColor { get; }
        FormsColors ToolbarOnlineBackground { get; }
        FormsColors ToolbarOnlineTextColor { get; }
        FormsColors TitleViewDetailsColor { get; }
        FormsColors TitleViewImageBackgroundColor { get; }
        FormsColors TitleViewImageBorderColor { get; }
        FormsColors UnevenListItemRowBackground { get; }
        FormsColors ListItemSelectedBackground { get; }
        FormsColors PlaceholderColor { get; }

        /// <summary>
        /// The pin lock page has its own background and label colors, and the full pin styling for
        /// that page and for inline pins comes as PinControlStyle values.
        /// </summary>
        FormsColors PinLockPageBackgroundColor { get; }
        FormsColors PinLockPageControlLabelTextColor { get; }
        PinControlStyle PinLockPageColors { get; }
        PinControlStyle InlinePinColors { get; }

        FormsColors EntryBorderColorFocused { get; } // Color of border around entries with focus
        FormsColors EntryBorderColorUnfocused { get; }
        FormsColors Accent { get; }
        FormsColors InputBackgroundColor { get; }
        /// <summary>
        /// Invalid input has its own background and border color, separate from the focused and
        /// unfocused borders.
        /// </summary>
        FormsColors InputNotValidBackgroundColor { get; }
        FormsColors EntryBorderColorNotValid { get; } // Color of border around entries when marked invalid
        FormsColors InputTextColor { get; }
        FormsColors FormInputHintTextColor { get; } // Color of input hint text in Forms.
        FormsColors FormButtonBackground { get; }
        FormsColors FormButtonBorder { get; }
        FormsColors FormButtonText { get; }
        FormsColors TradeCellLeftColor { get; }
        FormsColors TradeCellRightColor { get; }
        FormsColors ChatAttachementBackground { get; }
        FormsColors ChatButtonBackground { get; }
        FormsColors PopupPageBackground { get; }
        /// <summary>
        /// Colors for negative, warning and positive amounts.
        /// </summary>
        FormsColors NegativeAmountColor { get; }
        FormsColors WarningAmountColor { get; }
        FormsColors PositiveAmountColor { get; }
        FormsColors TabbedPageTabBackgroundColor { get; }
        FormsColors TabbedPageTabTextColor { get; }
        FormsColors TabbedPageSelectedTabTextColor { get; }
        FormsColors TabbedPageUnselectedTabTextColor { get; }
        /// <summary>
        /// Brush members can hold gradients as well as solid colors; ActionTileBackground is a
        /// Brush and ActionTileBackgroundColor a Color, so an implementation supplies both forms.
        /// </summary>
        Brush ActionListFrameBackground { get; }
        FormsColors ActionListFrameColorIconBackground { get; }
        FormsColors BottomMenuHoverBackground { get; }
        FormsColors ActionTileTextColor { get; }
        Brush ActionTileBackground { get; }
        FormsColors ActionTileBackgroundColor { get; }
        FormsColors ActionTilePressedBackgroundColor { get; }
        FormsColors ActionMenuImageTintColor { get; }
        FormsColors BottomFloatingFieldBackgound { get; }
        /// <summary>
        /// One of the few bools among the colors; it says whether the action image frame has a
        /// shadow.
        /// </summary>
        bool ActionImageFrameHasShadow { get; }
        FormsColors PageHintBackground { get; }
        FormsColors PageHintLinkColor { get; }
        FormsColors PageHintBorder { get; }
        FormsColors BottomActionPopupBackground { get; }
    }
}
