// Stand-in for LabelHtml.Forms.Plugin: a Label whose Text is HTML. Turning the markup into
// styled text is the platform renderer's part.
using Xamarin.Forms;

namespace LabelHtml.Forms.Plugin.Abstractions
{
    public class HtmlLabel : Label
    {
        public static readonly BindableProperty LinkColorProperty = BindableProperty.Create(nameof(LinkColor),
            typeof(Color), typeof(HtmlLabel), Color.Default);

        public static readonly BindableProperty AndroidLegacyModeProperty = BindableProperty.Create(nameof(AndroidLegacyMode),
            typeof(bool), typeof(HtmlLabel), false);

        public static readonly BindableProperty AndroidListIndentProperty = BindableProperty.Create(nameof(AndroidListIndent),
            typeof(int), typeof(HtmlLabel), 20);

        public Color LinkColor { get => (Color)GetValue(LinkColorProperty); set => SetValue(LinkColorProperty, value); }

        /// <summary>Lays the markup out as older Android versions did (blocks separated by blank lines).</summary>
        public bool AndroidLegacyMode { get => (bool)GetValue(AndroidLegacyModeProperty); set => SetValue(AndroidLegacyModeProperty, value); }

        /// <summary>Indent of list items, in device-independent units.</summary>
        public int AndroidListIndent { get => (int)GetValue(AndroidListIndentProperty); set => SetValue(AndroidListIndentProperty, value); }
    }
}

namespace LabelHtml.Forms.Plugin.Droid
{
    public static class HtmlLabelRenderer
    {
        /// <summary>The renderer is the platform's; nothing to set up on this host.</summary>
        public static void Initialize()
        {
        }
    }
}
