using TelleTix.Controls.Models;
using TelleTix.Controls.Models.FormFields;
using TelleTix.Converters;
using TelleTix.Views.PinLock;
using Xamarin.Forms;

namespace TelleTix.Controls.Views.FormFields
{
	/// <summary>
	/// A PIN entry inside a form: the field's label as the title, the inline PIN control bound to
	/// the field's value and length, and the field's hint and validation message.
	/// </summary>
	public class PinControlFieldView : FieldViewBase
	{
		public PinControlFieldView()
		{
			var pin = new PinControl(GuiHelper.Colors.InlinePinColors);
			pin.SetBinding(PinControl.TitleProperty, nameof(FormFieldPart.Label));
			pin.SetBinding(PinControl.ValueProperty, nameof(PinControlField.Value), BindingMode.TwoWay);
			pin.SetBinding(PinControl.LengthProperty, nameof(PinControlField.Length), BindingMode.TwoWay);
			pin.SetBinding(PinControl.CanSetLengthProperty, nameof(PinControlField.CanSetLength));
			pin.SetBinding(IsEnabledProperty, nameof(FormPart.Enabled));
			Children.Add(pin);

			Children.Add(CreateHint());
			Children.Add(CreateValidation());
		}
	}
}
