using System.Windows.Input;
using IO.Swagger.Model;
using Resx;
using TalvoTor.Api.Core.CaldeTor;
using TelleTix.Core;
using Xamarin.Forms;

namespace TelleTix.ViewModels.CaldeTor
{
	/// <summary>
	/// One reaction chip under an event or comment: the reaction's icon and how many gave it,
	/// bordered when the user is one of them.
	/// </summary>
	public class UserReaction : ObservableObject
	{
		private int _count;
		private bool _isMine;

		public UserReaction(TalvoTorWebModelsCaldeTorUserReactionStatsViewModel s)
		{
			Reaction = (UserReactionType)s.Reaction;
			_count = s.Count;
			_isMine = s.IsMine;
			Icon = Reaction.GetIcon();
		}

		public UserReactionType Reaction { get; }

		public ImageSource Icon { get; }

		public int Count
		{
			get => _count;
			private set
			{
				if (SetProperty(ref _count, value))
					NotifyPropertyChanged(nameof(Text));
			}
		}

		public string Text => Count.ToString();

		public bool IsMine
		{
			get => _isMine;
			private set => SetProperty(ref _isMine, value);
		}

		public ICommand Tap { get; set; }

		/// <summary>The user gave this reaction.</summary>
		public void AddCount()
		{
			Count++;
			IsMine = true;
		}

		/// <summary>The user withdrew this reaction.</summary>
		public void RemoveCount()
		{
			Count--;
			IsMine = false;
		}
	}

	/// <summary>
	/// The text chip after the reactions ("view all reactions"): Tap opens the list of who reacted.
	/// </summary>
	public class ViewUserReactionsItem
	{
		public ViewUserReactionsItem(ICommand tap)
		{
			Tap = tap;
		}

		public string Text => SR.CaldeTor_Discussion_ViewAllReactions;

		public ICommand Tap { get; }
	}
}
