/*
 * Builds a data template for view type T by passing typeof(T) to the base.
 */
using Xamarin.Forms;

namespace TelleTix.Pages
{
	public class DataTemplate<T> : DataTemplate
	{
		public DataTemplate()
			: base(typeof(T))
		{}
	}
}
