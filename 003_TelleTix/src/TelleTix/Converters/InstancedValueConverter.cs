using System;
using System.Globalization;
using Xamarin.Forms;

namespace TelleTix.Converters
{
	/// <summary>
	/// A one-way value converter with one shared instance per converter type, so bindings need not
	/// create their own.
	/// </summary>
	public abstract class InstancedValueConverter<T> : IValueConverter where T : IValueConverter, new()
	{
		public static T Instance { get; } = new T();

		/// <summary>
		/// The same shared instance.
		/// </summary>
		public static T Obj => Instance;

		public abstract object Convert(object value, Type targetType, object parameter, CultureInfo culture);

		public virtual object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
		{
			throw new NotSupportedException();
		}
	}
}
