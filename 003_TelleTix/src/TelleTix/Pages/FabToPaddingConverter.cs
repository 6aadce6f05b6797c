/*
 * Maps MainActionVisible to padding: true gives 70 units at the bottom, false gives none, and
 * input that is not a bool gives null.
 */
namespace TelleTix.Pages;

using System;
using Converters;
using Xamarin.Forms;

public class FabToPaddingConverter : InstancedValueConverter<FabToPaddingConverter>
{
    public override object? Convert(object? value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
    {
        if (value is not bool fv)
        {
            return null;
        }

        return fv ? new Thickness(0, 0, 0, 70) : (Thickness)0;
    }
}
