/*
 * Message list page that builds either a grouped list with GroupHeaderCell headers or a flat list,
 * depending on ge.
 */
using Resx;
using TelleTix.Cells;
using TelleTix.Pages;
using TelleTix.ViewModels.Messages;
using Xamarin.Forms;

namespace TelleTix.Views.Messages
{
	public class IndexListPage : ListPage<MessageRowCellTemplateSelector, DataTemplate<GroupHeaderCell>>
	{
		protected override ListView CreateContent(bool ge)
		{
			return ge
				? CreateGroupedList(ListViewRecycle, Dts, null)
				: CreateList(ListViewRecycle, Dts);
		}

	}
}
