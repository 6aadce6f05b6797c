/*
 * Label that adds a bindable integer MyMaxLines, with a default of -1; the property is stored and
 * read only through the bindable-property system.
 */
using Xamarin.Forms;

namespace App.Controls
{
    public class MaxLinesLabel : Label
    {
        /// <summary>
        /// Bindings that set no mode are two-way, so they also write changes back to their source;
        /// propertyChanged is null, so a new value triggers no callback here.
        /// </summary>
        public static readonly BindableProperty MyMaxLinesProperty = BindableProperty.Create(
            propertyName: "MyMaxLines",
            returnType: typeof(int),
            declaringType: typeof(MaxLinesLabel),
            defaultValue: -1,
            defaultBindingMode: BindingMode.TwoWay,
            propertyChanged: null);

        public int MyMaxLines
        {
            get
            {
                return (int)GetValue(MyMaxLinesProperty);
            }
            set
            {
                SetValue(MyMaxLinesProperty, value);
            }
        }

        public MaxLinesLabel()
        {
           
        }
    }
}
