/*
 * Builds the view for a bottom floating field by handing the bound value to the styling factory,
 * then styling the result.
 */
namespace TelleTix.Pages;

using System;
using Xamarin.Forms;
using static TelleTix.GuiHelper;
using Converters;

public class BfvConverter : InstancedValueConverter<BfvConverter>
{
    public override object? Convert(object? value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
    {
        if (value != null)
        {
            // An unset factory or a null result falls through, and null is returned.
            var v = Styling.BottomButtonFactory?.Invoke(value);
            if (v != null)
            {
                v.BindingContext = value;
                v.BackgroundColor = Colors.BottomFloatingFieldBackgound;
            }
            return v;
        }

        return null;
    }
}
