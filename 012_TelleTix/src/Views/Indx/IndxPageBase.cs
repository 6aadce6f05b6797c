/*
 * Generic base for the Indx pages that passes 0 to the ListPageBase constructor and provides four
 * label factories. Each factory returns a Label whose FormattedText is bound to the given path.
 * The right-hand labels are end-aligned. The top labels have no bottom margin and the bottom
 * labels have no top margin, so a top and bottom pair stacks without a gap.
 */
using TelleTix.Pages;
using Xamarin.Forms;

namespace TelleTix.Views.Indx
{
	public class IndxPageBase <T> : ListPageBase <T> where T : DataTemplate, new()
	{
		public IndxPageBase () : base (0)
		{
		}

		protected static Label CreateTopLeftLabel (string binding)
		{
			var label = new Label {
				Margin = new Thickness (5, 5, 5, 0)
			};

			label.SetBinding (Label.FormattedTextProperty, binding);

			return label;
		}

		protected static Label CreateBottomLeftLabel (string binding)
		{
			var label = new Label {
				Margin = new Thickness (5, 0, 5, 5)
			};

			label.SetBinding (Label.FormattedTextProperty, binding);

			return label;
		}

		protected static Label CreateTopRightLabel (string binding)
		{
			var label = new Label {
				HorizontalOptions = LayoutOptions.End,
				HorizontalTextAlignment = TextAlignment.End,
				Margin = new Thickness (5, 5, 5, 0)
			};

			label.SetBinding (Label.FormattedTextProperty, binding);

			return label;
		}

		protected static Label CreateBottomRightLabel (string binding)
		{
			var label = new Label {
				HorizontalOptions = LayoutOptions.End,
				HorizontalTextAlignment = TextAlignment.End,
				Margin = new Thickness (5, 0, 5, 5)
			};

			label.SetBinding (Label.FormattedTextProperty, binding);

			return label;
		}
	}
}
