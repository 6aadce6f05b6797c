namespace App {
    using TelleTix.Views;
    using Xamarin.Forms;

    public interface IAppStyling {
        /// <summary>
        /// Factories instead of shared views, because a Xamarin.Forms view can have only one
        /// parent; each call can build a fresh one.
        /// </summary>
        System.Func<View> FabMenuFactory { get; }
        System.Func<View> TopToolbarFactory { get; }
        System.Func<View> BottomMenuFactory { get; }
        /// <summary>
        /// Takes an argument from the caller, unlike the other factories.
        /// </summary>
        System.Func<object, View> BottomButtonFactory { get; }

        SeparatorVisibility SeparatorVisibility { get; }
        LineBreakMode TailTrunctionLineBreakMode { get; }

        double FabMenuItemLabelTextSize { get; }
        double FormLabelFontSize { get; } // Font size for labels used in Forms
        double FormSectionHeaderFontSize { get; } // Font size for section headers
        double ListHorizontalMargin { get; }
        double ListVerticalMargin { get; }
        double FormTextSize { get; }
        double FormFieldSpacing { get; }
        double FormInputTextSize { get; } // Font size of input elements in Forms
        double FormInputHeight { get; }
        double HintTextSize { get; } // Font size of input hint elements in Forms
        double ValidationMessageTextSize { get; }
        double ListItemDateFontSize { get; }
        double ChatDateFontSize { get; }
        double ChatTextFontSize { get; }
        double SubdetailsFontSize { get; }
        double ListItemDetailFontSize { get; }
        double ListItemDetailFractionalAmountFontSize { get; }
        double ListItemImageSize { get; }
        double ListItemActionFrameImageSize { get; }
        double ListItemActionFrameInnerImageSizeKoeff { get; }
        double TitleViewImageSize { get; }
        double TitleViewFontSize { get; }
        double TitleViewDetailsFontSize { get; }
        double ListItemTitleFontSize { get; }
        double GroupHeaderFontSize { get; }
        double MenuImageSize { get; }
        string FontFamily { get; } // General font of app
        string ToastFontFamily { get; } // Toast messages font
        string TitleBarFontFamily { get; } // Font family used for titlebars
        string FontFamilyLight { get; }
        string FontFamilyBold { get; }


        string FormInputLabelTextFontFamily { get; } // Font family to use for labels above entries

        string FormInputHintTextFontFamily { get; } // Font family to use for hints

        string FormInputFontFamily { get; } // Font family to use inside textboxes

        string FormButtonFontFamily { get; } // Font family to use for submit buttons

        string FormInputValidationTextFontFamily { get; } // Font family to use for validation errors

        /// <summary>
        /// A float like IAppColors.FormInputCornerRadius, while font sizes are double.
        /// </summary>
        float FormButtonCornerRadius { get; } // Border radius for submit buttons
        double FormButtonFontSize { get; }

        string FabMenuItemFontFamily { get; }
        double ValidationImageSize { get; }
        bool UseFabMenuBackground { get; }
        bool AlwaysUseTitleView { get; }
        bool UseFieldValidationImage { get; }

        bool UseZeroVerticalPagePadding { get; }
        /// <summary>
        /// Page padding as a Thickness; the name stands as declared.
        /// </summary>
        Thickness PagePagging { get; } // Page content padding
    }
}
