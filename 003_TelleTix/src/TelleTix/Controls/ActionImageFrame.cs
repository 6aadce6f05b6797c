/*
 * Builds a circular frame around an action image view. Its shadow, visibility, background and the
 * inner view's size all follow one image-source property on the binding context, named by the
 * constructor's path argument. The nested converters each read that same value. URL images get no
 * shadow, full inner size and the icon background. File images whose name contains "actions_f"
 * lose the shadow. Class tags checked through HasClass take priority over the type-based size and
 * background choices. Size converters are cached per frame size in a static dictionary shared by
 * all frames, and the background binding is only attached or removed when the binding context
 * changes.
 */
using System;
using System.Collections.Concurrent;
using System.Globalization;
using App.Controls;
using App.Core.Fonts;
using TelleTix.Converters;
using static TelleTix.GuiHelper;
using Xamarin.Forms;

namespace TelleTix.Controls
{
    public class ActionImageFrame : ChatFrame
    {
        /// <summary>
        /// Binding path kept so OnBindingContextChanged can re-create the background binding after
        /// construction, using the same property as the other bindings.
        /// </summary>
        private readonly string _bindingPath;

        /// <summary>
        /// One size converter per distinct frame size, keyed by the exact double value, so every
        /// frame of, say, size 48 shares one converter instance.
        /// </summary>
        private static readonly ConcurrentDictionary<double, UrlImageEqualSizeConverter> SizeConverterCache = new ConcurrentDictionary<double, UrlImageEqualSizeConverter>();

        /// <summary>
        /// When true, OnBindingContextChanged leaves Background untouched, so a background set by
        /// the caller is kept.
        /// </summary>
        public bool DisableBackgroundColor { get; set; }

        public ActionImageFrame(double size, View inner, string b = nameof(Models.DetailsFields.ImageField.ImagePath))
        {
            _bindingPath = b;
            IsClippedToBounds = true;
            Padding = 0;
            // A corner radius of half the size, with equal width and height, gives a circle: size
            // 48 yields radius 24. IsClippedToBounds keeps the inner view inside that circle.
            CornerRadius = (float) (size / 2);
            WidthRequest = size;
            HeightRequest = size;
            inner.VerticalOptions = LayoutOptions.Center;
            inner.HorizontalOptions = LayoutOptions.Center;
            VerticalOptions = LayoutOptions.Center;
            this.SetBinding(HasShadowProperty, b, converter: HasShadowConverter.Instance);
            this.SetBinding(ShadowSizeProperty, b, converter: ShadowSizeConverter.Instance);
            // The frame is hidden while the bound image value is null.
            this.SetBinding(IsVisibleProperty, b, converter: NotNullConverter.Instance);
            // Looks up the converter for this size, or creates and stores one, before the inner
            // view's width and height are bound to it.
            if (!SizeConverterCache.TryGetValue(size, out var equalUrlSizeConverter))
            {
                equalUrlSizeConverter= new UrlImageEqualSizeConverter(size);
                SizeConverterCache[size] = equalUrlSizeConverter;
            }
            // Width and height use the same converter and path, so the inner view stays square at
            // either the full or the reduced size.
            inner.SetBinding(WidthRequestProperty, b, converter: equalUrlSizeConverter);
            inner.SetBinding(HeightRequestProperty, b, converter: equalUrlSizeConverter);
            Content = inner;
        }

        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();
            if (DisableBackgroundColor)
            {
                return;
            }
            // With no context the background binding is dropped and the background cleared. The
            // work is posted to the main thread when this runs on another thread, because UI
            // properties are changed there.
            if (BindingContext == null)
            {
                if (Device.IsInvokeRequired)
                {
                    Device.BeginInvokeOnMainThread(() =>
                                                   {
                                                       RemoveBinding(BackgroundProperty);
                                                       Background = null;
                                                   });
                }
                else
                {
                    RemoveBinding(BackgroundProperty);
                    Background = null;
                }
            }
            else
            {
                // The binding is re-created for each new non-null context, reading the same path
                // as the constructor's bindings.
                this.SetBinding(BackgroundProperty, _bindingPath, converter: BackgroundColorConverter.Instance);
            }
        }

        public class HasShadowConverter : InstancedValueConverter<HasShadowConverter>
        {
            public override object Convert(
                object value,
                Type targetType,
                object parameter,
                CultureInfo culture)
            {
                // URL images never get a shadow, and neither do file images whose name contains
                // "actions_f". Anything else, null included, follows the ActionImageFrameHasShadow
                // setting.
                if (value is UriImageSource)
                {
                    return false;
                }
                if (value is FileImageSource fis)
                {
                    if (fis.File?.Contains("actions_f") == true)
                    {
                        return false;
                    }
                }
                return Colors.ActionImageFrameHasShadow;
            }
        }

        public class ShadowSizeConverter : InstancedValueConverter<ShadowSizeConverter>
        {
            public override object Convert(object value,
                                           Type targetType,
                                           object parameter,
                                           CultureInfo culture)
            {
                // Mirrors HasShadowConverter: it gives 0 wherever that converter gives false, and
                // otherwise 2 when shadows are switched on in the colors setting.
                if (value is UriImageSource)
                {
                    return 0;
                }
                if (value is FileImageSource fis)
                {
                    if (fis.File?.Contains("actions_f") == true)
                    {
                        return 0;
                    }
                }
                return Colors.ActionImageFrameHasShadow ? 2 : 0;
            }
        }

        public class BackgroundColorConverter : InstancedValueConverter<BackgroundColorConverter>
        {
            public const string WhiteBgClass = "white-bg-icon";

            /// <summary>
            /// The checks run in order. The white-background class wins over the full-size class,
            /// and both win over the URI type test. Any other value, including null, gets the
            /// default list background.
            /// </summary>
            public static Brush Convert(object value)
            {
                if (value is ImageSource if1)
                {
                    if (if1.HasClass(WhiteBgClass))
                    {
                        return new SolidColorBrush(Colors.ActionListFrameColorIconBackground);
                    }
                    if (if1.HasClass(UrlImageEqualSizeConverter.FullSizeClass))
                    {
                        return Brush.Transparent;
                    }
                }
                if (value is UriImageSource)
                {
                    return new SolidColorBrush(Colors.ActionListFrameColorIconBackground);
                }
                return Colors.ActionListFrameBackground;
            }

            public override object Convert(object value,
                                           Type targetType,
                                           object parameter,
                                           CultureInfo culture)
            {
                return Convert(value);
            }
        }

        public class UrlImageEqualSizeConverter : IValueConverter
        {
            public const string FullSizeClass = "fullsize-icon";
            public const string SmallSizeClass = "smallsize-icon";
            /// <summary>
            /// The full size is the frame size, and the small size is that size times the styling
            /// coefficient; a 40-unit frame with a coefficient of 0.5 would give 20.
            /// </summary>
            private readonly double _size;
            private readonly double _smallsize;

            public UrlImageEqualSizeConverter(double size)
            {
                _size = size;
                _smallsize = size*Styling.ListItemActionFrameInnerImageSizeKoeff;
            }

            public object Convert(object value,
                                  Type targetType,
                                  object parameter,
                                  CultureInfo culture)
            {
                // Class tags are checked first, so a URI image tagged small-size still gets the
                // reduced size. Untagged URI images get the full size, and everything else,
                // including null, gets the reduced one.
                if (value is ImageSource if1)
                {
                    if (if1.HasClass(SmallSizeClass))
                    {
                        return _smallsize;
                    }
                    if (if1.HasClass(FullSizeClass))
                    {
                        return _size;
                    }
                }
                if (value is UriImageSource)
                {
                    return _size;
                }
                return _smallsize;
            }

            public virtual object ConvertBack(object value,
                                              Type targetType,
                                              object parameter,
                                              CultureInfo culture)
            {
                // The converter is used only by one-way bindings, so converting back is refused.
                throw new NotSupportedException();
            }
        }
    }
}
