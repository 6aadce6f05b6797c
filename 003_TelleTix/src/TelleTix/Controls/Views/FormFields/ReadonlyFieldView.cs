/*
 * Abstract base for read-only fields that adds a caption bound to "Label" and exposes it through
 * the Label property, so subclasses can bind more of its properties.
 */
using TelleTix;
using TelleTix.Controls.Views;
using static TelleTix.GuiHelper;
using TelleTix.Converters;
using Xamarin.Forms;

namespace TelleTix.Controls.Views.FormFields
{
    public abstract class ReadonlyFieldView : FieldViewBase
    {
        protected Label Label { get; set; }

        protected ReadonlyFieldView()
        {
            Padding = new Thickness(0, 2, 0, 0);

            Label = CreateLabel();
            Label.SetBinding(Label.TextProperty, "Label");
            Label.SetBinding(IsVisibleProperty, "Label", converter: InstancedValueConverter<NotEmptyConverter>.Instance);
            Children.Add(Label);
        }
    }
}
