/*
 * Pairs an action sheet button's text with an icon; the default dialog overload shows only the
 * text.
 */
namespace TelleTix.Core.Dialogs
{
    public class ActionSheetItem
    {
        public ActionSheetItem(string text, string icon)
        {
            Text = text;
            Icon = icon;
        }

        public string Text { get; set; }

        public string Icon { get; set; }
    }
}
