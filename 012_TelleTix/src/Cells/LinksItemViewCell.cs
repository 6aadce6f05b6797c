/*
 * Event-list cell that wraps a LinksItemView as its content.
 */
namespace TelleTix.Cells
{
	public class LinksItemViewCell : EventsCell
	{
		public LinksItemViewCell()
		{
			var linksItemView = new LinksItemView();
			SetView(linksItemView);
		}
	}
}
