using Xamarin.Forms;

namespace App.Core.Controls
{
	/// <summary>
	/// Holds a wrapping flex layout inside stacks and cells: the layout is measured with the width
	/// it is given, so its items flow onto further lines instead of one row measured unbounded.
	/// </summary>
	public class FlexLayoutWrapper : ContentView
	{
		public FlexLayoutWrapper(View flex)
		{
			Content = flex;
		}

		protected override SizeRequest OnMeasure(double widthConstraint, double heightConstraint)
		{
			var size = Content.Measure(widthConstraint, double.PositiveInfinity, MeasureFlags.IncludeMargins);
			return new SizeRequest(new Size(size.Request.Width + Padding.HorizontalThickness, size.Request.Height + Padding.VerticalThickness), size.Minimum);
		}
	}
}
