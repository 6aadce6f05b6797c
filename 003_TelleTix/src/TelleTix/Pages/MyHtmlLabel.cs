/*
 * HTML label preset with Android legacy rendering, no list indent and the theme's link colour.
 */
using LabelHtml.Forms.Plugin.Abstractions;
using static TelleTix.GuiHelper;

namespace TelleTix.Pages
{
    public class MyHtmlLabel : HtmlLabel
    {
        public MyHtmlLabel()
        {
            AndroidLegacyMode = true;
            AndroidListIndent = 0;
            LinkColor = Colors.LinkColor;
        }
    }
}
