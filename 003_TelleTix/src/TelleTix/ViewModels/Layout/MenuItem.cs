/*
 * Bindable menu entry models: MenuItem carries title, icon, notification count, collapsed state
 * and a navigation command, and UserInfoMenuItem adds a details line and a copy command.
 */
using System.Windows.Input;
using App.Core.Model;
using Resx;
using App.Utils;
using TelleTix.Core.Mvvm;
using Xamarin.Forms;
using Command = Xamarin.Forms.Command;

namespace TelleTix.ViewModels.Layout
{
	public class MenuItem : ContextActionItem
	{
		#region Data Properties

		private string title;
		private int notificationsCount;
		private bool isCollapsed;
		private ImageSource _iconSource;

		#endregion

		/// <summary>
		/// NavigateCommand and Order are plain auto-properties rather than going through
		/// SetProperty like the others, so set them before the item is bound.
		/// </summary>
		public ICommand NavigateCommand { get; set; }

		public string Title
		{
			get { return title; }
			set { SetProperty(ref title, value); }
		}

		public int NotificationsCount
		{
			get { return notificationsCount; }
			set { SetProperty(ref notificationsCount, value); }
		}

		public bool IsCollapsed
		{
			get { return isCollapsed; }
			set { SetProperty(ref isCollapsed, value); }
		}

		public ImageSource IconSource
		{
			get { return _iconSource; }
			set { SetProperty(ref _iconSource, value); }
		}

		public int Order { get; set; }
	}

	public class UserInfoMenuItem : MenuItem
	{
		private string details;

		public string Details
		{
			get { return details; }
			set { SetProperty(ref details, value); }
		}

		public ICommand CopyWmidCommand { get; set; }
	}
}
