using System.Windows.Input;
using Xamarin.Forms;

namespace TelleTix.Pages
{
	/// <summary>
	/// One entry of a page's FAB menu: its label, its icon and what it does.
	/// </summary>
	public class FabMenuItem
	{
		public FabMenuItem()
		{
		}

		public FabMenuItem(string detail, ImageSource imageName, ICommand command)
		{
			Detail = detail;
			ImageName = imageName;
			Command = command;
		}

		public string Detail { get; set; }
		public ImageSource ImageName { get; set; }
		public ICommand Command { get; set; }
	}
}
