using App.Core.Controls;
using Xamarin.Forms;
using Resx;
using TelleTix.Cells;
using TelleTix.Controls;
using TelleTix.Converters;
using static TelleTix.GuiHelper;
using TelleTix.Pages;

namespace TelleTix.Views.TelsaNex
{
	/// <summary>
	/// Builds every history row as a TelsaNexCell.
	/// </summary>
	public class TelsaNexTemplateSelector : TemplateSelector<TelsaNexCell> { }
}
