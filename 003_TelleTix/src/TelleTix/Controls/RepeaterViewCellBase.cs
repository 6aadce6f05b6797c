using System.Windows.Input;
using TelleTix.Core;

namespace TelleTix.Controls
{
	/// <summary>
	/// Base of the items a RepeaterView shows (a message's files, links, location): a bindable
	/// item whose Command runs when its view is tapped.
	/// </summary>
	public abstract class RepeaterViewCellBase : ObservableObject
	{
		private ICommand _command;

		public ICommand Command
		{
			get => _command;
			set => SetProperty(ref _command, value);
		}
	}
}
