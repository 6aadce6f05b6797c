/*
 * Overlays a loading panel on an inner view inside a MultiContentView. The panel stacks a cached
 * loading image, an activity indicator and a message label, which bind to the view model's
 * LoadingImage and LoadingMessage. It is shown while the given property, passed through the
 * optional converter, is true. A set loading image replaces the spinner, because the indicator is
 * visible only while LoadingImage is null.
 */
namespace TelleTix.Pages;

using System;
using global::App.Core.Controls;
using Controls;
using Converters;
using static TelleTix.GuiHelper;
using Xamarin.Forms;
using View = Xamarin.Forms.View;

public class LoadingView : MultiContentView
{
    private View _img;
    private View _layout;

    public LoadingView(View inner, string property, IValueConverter? converter = null)
    {
        Add(CreateLoadingView(property, converter));
        Add(inner);
        VerticalOptions = LayoutOptions.FillAndExpand;
    }

    private View CreateLoadingView(string property, IValueConverter? converter = null)
    {
        Label label = new Label();
        label.SetBinding(Label.TextProperty, nameof(ViewModels.ListViewModelBase.LoadingMessage));
        label.SetBinding(IsVisibleProperty, nameof(ViewModels.ListViewModelBase.LoadingMessage), converter: InstancedValueConverter<NotEmptyConverter>.Instance);
        label.TextColor = Colors.SectionHeaderColor;
        label.HorizontalTextAlignment = TextAlignment.Center;
        label.FontSize = Styling.FormSectionHeaderFontSize;
        label.FontFamily = Styling.FontFamily;
        label.Margin = new Thickness(0, 5, 0, 0);
        // The image is kept in a field so the size handler can resize it.
        _img = LoadingView.CreateLoadingGif();
        _layout = new VerticalStack(_img, LoadingView.CreateActivityIndicator(property, converter), label)
        {
            VerticalOptions = LayoutOptions.CenterAndExpand,
            HorizontalOptions = LayoutOptions.FillAndExpand
        };
        // The same property and converter also drive the indicator's IsRunning, so the spinner and
        // the panel switch together.
        _layout.SetBinding(IsVisibleProperty, property, converter: converter);
        // On phones with full-screen loading turned on, the image stays square at the panel's
        // width, e.g. a 360-wide panel gives a 360 by 360 image.
        if (Device.Idiom == TargetIdiom.Phone && Colors.LoadingFullScreen)
        {
            _layout.SizeChanged += Layout_SizeChanged;
        }

        return _layout;
    }

    private void Layout_SizeChanged(object? sender, EventArgs e)
    {
        if (_img is MyCachedImage img)
        {
            img.WidthRequest = _layout.Width;
            img.HeightRequest = _layout.Width;
        }
    }


    /// <summary>
    /// Usable on its own: the image is shown only while LoadingImage is not null, and it starts at
    /// the configured size.
    /// </summary>
    public static View CreateLoadingGif()
    {
        var image = new MyCachedImage
        {
            VerticalOptions = LayoutOptions.Center,
            HorizontalOptions = LayoutOptions.CenterAndExpand,
            WidthRequest = Colors.LoadingGifSize,
            HeightRequest = Colors.LoadingGifSize,
            Aspect = Aspect.AspectFit
        };
        image.SetBinding(FFImageLoading.Forms.CachedImage.SourceProperty, nameof(ViewModels.ListViewModelBase.LoadingImage));
        image.SetBinding(IsVisibleProperty, nameof(ViewModels.ListViewModelBase.LoadingImage),
            converter: InstancedValueConverter<NotNullConverter>.Instance);
        return image;
    }

    public static View CreateActivityIndicator(string? property = null, IValueConverter? converter = null)
    {
        var activityIndicator = new ActivityIndicator
        {
            VerticalOptions = LayoutOptions.Center,
            HorizontalOptions = LayoutOptions.Center,
            Color = Colors.Accent,
            IsRunning = true,
        };
        // With no property given, the indicator keeps the IsRunning value of true from its
        // initializer.
        if (!string.IsNullOrEmpty(property))
        {
            activityIndicator.SetBinding(ActivityIndicator.IsRunningProperty, property, converter: converter);
        }

        activityIndicator.SetBinding(IsVisibleProperty, nameof(ViewModels.ListViewModelBase.LoadingImage),
            converter: InstancedValueConverter<IsNullConverter>.Instance);
        return activityIndicator;
    }
}
