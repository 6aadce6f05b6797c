using App.Core.Controls;
using FFImageLoading.Work;
using TelleTix.Converters;
using TelleTix.Core.Theming;
using static TelleTix.GuiHelper;
using System;
using System.Collections.Generic;
using System.Globalization;
using App.Core.Fonts;
using TelleTix.ImageHelper;
using Xamarin.Forms;
using Binding = Xamarin.Forms.Binding;

namespace TelleTix.Controls
{
    /// <summary>
    /// Bottom menu entry template: an icon with an optional new-items badge over it, plus a caption
    /// below. It binds to Selected, IconImageSource, Text and HasNotifications on its
    /// BindingContext.
    /// </summary>
    public class BottomMenuItemTemplate : VerticalStack
    {
        /// <summary>
        /// Any value other than boolean true counts as unselected, including null before a binding
        /// context is set.
        /// </summary>
        public class SelectedColorConverter : InstancedValueConverter<SelectedColorConverter>
        {
            public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
            {
                if ((value is bool boolValue) && boolValue)
                {
                    return Colors.BottomMenuSelectedColor;
                }
                return Colors.BottomMenuUnselectedColor;
            }
        }

        /// <summary>
        /// Selected captions use the form-input font family and unselected ones the regular family,
        /// so the selected tab stands out by font as well as by colour.
        /// </summary>
        public class FontFamilyConverter : InstancedValueConverter<FontFamilyConverter>
        {
            public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
            {
                if ((value is bool boolValue) && boolValue)
                {
                    return Styling.FormInputFontFamily;
                }
                return Styling.FontFamily;
            }
        }

        /// <summary>
        /// Picks the app-specific icon transformations for the selected or unselected state. It is
        /// single-valued for plain bindings and multi-valued so that icon sources can opt out.
        /// </summary>
        public class BmImageTransformationConverter : InstancedValueConverter<BmImageTransformationConverter>, IMultiValueConverter
        {
            public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
            {
                var appSpecific = Colors.GetAppSpecific();
                if ((value is bool boolValue) && boolValue)
                {
                    return appSpecific.BottomMenuSelectedTransform;
                }
                return appSpecific.BottomMenuUnselectedTransform;
            }

            /// <summary>
            /// values[0] is Selected and values[1] is IconImageSource, matching the order of the
            /// bindings in the MultiBinding below. Reordering those bindings breaks this.
            /// </summary>
            public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
            {
                var imageSource = values[1] as ImageSource;
                // Icons tagged "white-bg-icon" get no transformation at all, so state tinting
                // never recolours them.
                if (imageSource != null && imageSource.HasClass("white-bg-icon"))
                {
                    return null;
                }
                var appSpecific = Colors.GetAppSpecific();
                if ((values[0] is bool boolValue) && boolValue)
                {
                    return appSpecific.BottomMenuSelectedTransform;
                }
                return appSpecific.BottomMenuUnselectedTransform;
            }

            /// <summary>
            /// The multi-binding only flows from source to view, so converting back is never
            /// expected.
            /// </summary>
            public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
            {
                throw new NotSupportedException();
            }
        }

        public BottomMenuItemTemplate() : base()
        {
            SetSpacing(3);
            HorizontalOptions = LayoutOptions.CenterAndExpand;
            VerticalOptions = LayoutOptions.Start;
            Padding = new Thickness(0, 10, 0, 3);
            BackgroundColor = Xamarin.Forms.Color.Transparent;

            // The 24-unit icon is sized and loaded with high priority, no delay and maximum cache
            // duration, so menu icons appear at once when the bar is shown.
            var imageSize = 24;

            var img = new MyCachedImage
            {
                WidthRequest = imageSize,
                HeightRequest = imageSize,
                VerticalOptions = LayoutOptions.Start,
                HorizontalOptions = LayoutOptions.Center,
                LoadingPriority = LoadingPriority.High,
                CacheDuration = TimeSpan.MaxValue,
                LoadingDelay = 0,
            };
            img.SetBinding(MyCachedImage.SourceProperty, "IconImageSource");
            img.SetBinding(MyCachedImage.TransformationsProperty, new MultiBinding
            {
                Bindings = new List<BindingBase>
                {
                    new Binding("Selected", BindingMode.Default, null, null, null, null),
                    new Binding("IconImageSource", BindingMode.Default, null, null, null, null),
                },
                Converter = InstancedValueConverter<BmImageTransformationConverter>.Instance,
                ConverterParameter = null
            });

            // The TextColor and FontFamily set here are only initial values; the bindings below
            // replace them once Selected resolves.
            var t = new Label
            {
                TextColor = Colors.BottomMenuUnselectedColor,
                FontSize = Styling.ListItemDateFontSize,
                FontFamily = Styling.FontFamily,
                LineBreakMode = LineBreakMode.TailTruncation,
                HorizontalTextAlignment = TextAlignment.Center,
                VerticalTextAlignment = TextAlignment.Center,
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.Center,
            };

            t.SetBinding(Label.TextColorProperty, "Selected", BindingMode.Default, InstancedValueConverter<SelectedColorConverter>.Instance);
            t.SetBinding(Label.FontFamilyProperty, "Selected", BindingMode.Default, InstancedValueConverter<FontFamilyConverter>.Instance);
            t.SetBinding(Label.TextProperty, "Text");

            var notificationBadgeSize = 10;
            // CornerRadius is half of the 10-unit size (10 / 2 = 5), which makes the frame a
            // circle. The translation nudges it 3 units right and 3 units up, past the icon's
            // top-right corner.
            var notificationBadge = new Frame
            {
                Padding = 0,
                TranslationY = -3,
                TranslationX = 3,
                WidthRequest = notificationBadgeSize,
                HeightRequest = notificationBadgeSize,
                CornerRadius = notificationBadgeSize / 2, 
                HasShadow = false,
                BackgroundColor = Colors.MenuNotificationBadge,
                HorizontalOptions = LayoutOptions.End,
                VerticalOptions = LayoutOptions.Start,
            };

            notificationBadge.SetBinding(IsVisibleProperty, "HasNotifications");

            var contentGrid = new Grid
            {
                ColumnSpacing = 0,
                RowSpacing = 0,
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.Center
            };

            // The single Auto cell holds both the icon and the badge. The badge is added second,
            // so it draws on top of the icon.
            contentGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Auto) });
            contentGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Auto) });

            contentGrid.Add(img, 0, 0);
            contentGrid.Add(notificationBadge, 0, 0);

            Add(contentGrid);
            Add(t);

            // make every buttong equal size
            FlexLayout.SetGrow(this, 1);
        }
    }
}
