/*
 * Read-only text field built on LabelField that adds a string value, a tap command, a hint and a
 * hint tap command, all bindable through SetProperty.
 */
using TelleTix;
using Xamarin.Forms;
using TelleTix.Controls.Views.FormFields;
using TelleTix.Core.Attributes;
using System.Windows.Input;

namespace TelleTix.Controls.Models.FormFields
{
    [InputViewTypeAttribite(typeof(ReadonlyTextFieldView))]
    public class TextDisplayField : LabelField
    {
        public TextDisplayField()
        {
            // Replaces the text colour set by LabelField with the form-label colour; the font
            // family is set again to the same shared value.
            TextColor = GuiHelper.Colors.FormLabelFontColor;
            FontFamily = GuiHelper.Styling.FontFamily;
        }

        ICommand tapCommand;
        public ICommand TapCommand
        {
            get { return tapCommand; }
            set { SetProperty(ref tapCommand, value); }
        }

        string val;
        public string Value
        {
            get { return val; }
            set { SetProperty(ref val, value); }
        }

        string hint;
        public string Hint
        {
            get { return hint; }
            set { SetProperty(ref hint, value); }
        }

        ICommand _hintTapCommand;
        public ICommand HintTapCommand
        {
            get { return _hintTapCommand; }
            set { SetProperty(ref _hintTapCommand, value); }
        }
    }
}
