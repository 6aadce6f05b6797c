/*
 * Hosts one new instance of any parameterless view type as a list cell's content.
 */
using Xamarin.Forms;

namespace TelleTix.Cells
{
	public class CellForView<T> : ViewCell where T: View, new()
	{
		public CellForView()
		{
			View = new T();
		}
	}
}
