using System;
using Xamarin.Forms;

namespace TelleTix.Controls
{
	/// <summary>
	/// Repeats its bound items (BindableLayout) in a flex row. An item whose size changes after
	/// layout calls ForceUpdateSize, and the cell holding the repeater hears it through
	/// ForceUpdateSizeEvent and remeasures its row.
	/// </summary>
	public class RepeaterView : FlexLayout
	{
		public event Action ForceUpdateSizeEvent;

		public RepeaterView()
		{
			Direction = FlexDirection.Row;
			Wrap = FlexWrap.Wrap;
		}

		public void ForceUpdateSize()
		{
			InvalidateLayout();
			ForceUpdateSizeEvent?.Invoke();
		}
	}
}
