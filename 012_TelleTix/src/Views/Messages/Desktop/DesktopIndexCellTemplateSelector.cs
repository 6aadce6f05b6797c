/*
 * Picks row templates for desktop message index lists: every item gets the same static
 * DataTemplate, which creates a new DesktopIndexCell for each row.
 */
using TelleTix.Pages;
using Xamarin.Forms;
using IO.Swagger.Model;
using TelleTix.Core;
using Resx;
using System.Reactive.Disposables;
using TelleTix.Extensions;

namespace TelleTix.Views.Messages.Desktop
{
	public class DesktopIndexCellTemplateSelector : ListPageTemplateSelectorBase
	{
		protected override DataTemplate OnSelectTemplate(object item, BindableObject container)
			=> MessageRowCell;

		static readonly DataTemplate MessageRowCell = new DataTemplate(() => new DesktopIndexCell());
	}
}
