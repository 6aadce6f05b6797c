// Stand-in for Xamarin.CommunityToolkit (Markup, Extensions, Helpers, Core, UI.Views): the fluent
// helpers the views call, hand on to Xamarin.Forms' own binding and layout calls.
using System;
using Xamarin.Forms;

namespace Xamarin.CommunityToolkit.Markup
{
    public static class BindableObjectExtensions
    {
        /// <summary>Binds the property to the path of the binding context and returns the object.</summary>
        public static TBindable Bind<TBindable>(this TBindable bindable, BindableProperty targetProperty, string path = ".",
            BindingMode mode = BindingMode.Default, IValueConverter converter = null, object converterParameter = null,
            string stringFormat = null, object source = null) where TBindable : BindableObject
        {
            bindable.SetBinding(targetProperty, new Binding(path, mode, converter, converterParameter, stringFormat, source));
            return bindable;
        }

        /// <summary>Runs the action on the object and returns the object.</summary>
        public static TBindable Assign<TBindable>(this TBindable bindable, Action<TBindable> action) where TBindable : BindableObject
        {
            action(bindable);
            return bindable;
        }
    }

    public static class LayoutExtensions
    {
        /// <summary>Adds the views to the layout's children and returns the layout.</summary>
        public static TLayout Children<TLayout>(this TLayout layout, params View[] children) where TLayout : Layout<View>
        {
            foreach (var child in children)
                layout.Children.Add(child);
            return layout;
        }
    }
}

namespace Xamarin.CommunityToolkit.Extensions
{
    public static class ColorExtensions
    {
        /// <summary>The same colour with the given alpha, from 0 to 1.</summary>
        public static Color WithAlpha(this Color color, double alpha) => new Color(color.R, color.G, color.B, alpha);
    }
}

namespace Xamarin.CommunityToolkit.Helpers
{
    public static class XCT
    {
        /// <summary>Nothing to set up: the toolkit's views need no registration here.</summary>
        public static void Init()
        {
        }
    }
}

namespace Xamarin.CommunityToolkit.Core
{
    /// <summary>Where a MediaElement takes its media from.</summary>
    public class MediaSource
    {
        private MediaSource(Uri uri) => Uri = uri;

        public Uri Uri { get; }

        public static MediaSource FromUri(string uri) => new MediaSource(new Uri(uri));
    }
}

namespace Xamarin.CommunityToolkit.UI.Views
{
    using Xamarin.CommunityToolkit.Core;

    /// <summary>A view that plays its Source; the playing is the platform's part.</summary>
    public class MediaElement : View
    {
        public static readonly BindableProperty SourceProperty = BindableProperty.Create(nameof(Source),
            typeof(MediaSource), typeof(MediaElement));

        public MediaSource Source
        {
            get => (MediaSource)GetValue(SourceProperty);
            set => SetValue(SourceProperty, value);
        }
    }
}
