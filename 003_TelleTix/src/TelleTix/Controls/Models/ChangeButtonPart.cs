/*
 * Form part model, shown by ChangeButtonPartView, that carries a hint text, a button caption and
 * the command the button runs, each stored through SetProperty so the view can bind to it.
 */
using System.Windows.Input;
using TelleTix.Controls.Views.FormFields;
using TelleTix.Core.Attributes;

namespace TelleTix.Controls.Models
{
    [InputViewTypeAttribite(typeof(ChangeButtonPartView))]
    public class ChangeButtonPart : FormFieldPart
    {
        private string hint;
        private string btnText;
        private ICommand tapCommand;

        public string Hint
        {
            get => hint;
            set => SetProperty(ref hint, value);
        }

        public string BtnText
        {
            get => btnText;
            set => SetProperty(ref btnText, value);
        }

        public ICommand Command
        {
            get => tapCommand;
            set => SetProperty(ref tapCommand, value);
        }
    }
}
