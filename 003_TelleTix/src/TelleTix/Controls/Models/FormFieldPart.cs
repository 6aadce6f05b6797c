/*
 * Form part that adds a bindable label text to the base part's state.
 */
namespace TelleTix.Controls.Models
{
    public abstract class FormFieldPart : FormPart
    {
        private string label;

        public string Label
        {
            get => label;
            set => SetProperty(ref label, value);
        }
    }
}
