/*
 * List-row view models for action menus. The base item holds text, icon, command, a notification
 * count and level, and an optional right-hand icon with its own command. A generic item navigates
 * to a page for view model T, and another item opens a URL. Equality builds on the details
 * comparison in the base class, and every hash code is constant.
 */
using System;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using App.Core;
using App.Core.DevicePlatform;
using Xamarin.Forms;
using TelleTix.Core.Ioc;
using TelleTix.Core.Mvvm;
using TelleTix.Extensions;
using TelleTix.Pages;

namespace TelleTix.ViewModels
{
	public class ActionListItem<T> : ActionListItem
		where T : ViewModel
	{
		private readonly Action<T, Page> _link;

		protected override Task Navigate()
		{
			// Pushes the page for T through the Navigation extension, passing the link callback,
			// which may be null.
			return Navigation.PushAsync(_link, false);
		}

		public ActionListItem(string text, Action<T, Page> link = null)
		{
			_link = link;
			Text = text;
		}

		/// <summary>
		/// Adapts a callback that needs only the view model by ignoring the page argument.
		/// </summary>
		public ActionListItem(string text, Action<T> link) : this(text, (v, page) => link(v))
		{
		}
		
		public override bool Equals(object obj)
		{
			return obj is ActionListItem<T> to && Equals(to);
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		private bool Equals(ActionListItem<T> to)
		{
			return base.Equals(to);
		}

		/// <summary>
		/// A constant hash keeps the hashes of equal items equal, whatever fields Equals compares.
		/// </summary>
		public override int GetHashCode()
		{
			return 0;
		}
	}

	public class UrlActionsListItem : ActionListItem
	{
		public UrlActionsListItem()
		{
		}

		public UrlActionsListItem(string title, string url)
		{
			Text = title;
			Url = url;
		}

		protected override Task Navigate()
		{
			// IAppInfo is resolved on every navigation, and the returned task is already complete.
			Resolver.Resolve<IAppInfo>().OpenUri(Url);
			return Task.CompletedTask;
		}

		public string Url { get; set; }

		public override bool Equals(object obj)
		{
			return obj is UrlActionsListItem to && Equals(to);
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		private bool Equals(UrlActionsListItem to)
		{
			// Two URL items are equal only when both their Url and their base details match.
			return Url == to.Url && base.Equals(to);
		}

		public override int GetHashCode()
		{
			return 0;
		}
	}

	public class ActionListItem : DetailsListItemBase
	{
		/// <summary>
		/// Values for NotificationsLevel; every constructor leaves the level at its default of 0.
		/// </summary>
		public const int NotificationLevelInfo = 1;
		public const int NotificationLevelDefault = 0;
		private int _notifications;
		private int _notificationsLevel;
		private ImageSource _rightImagePath;
		private Command _rightImageCommand;

		public ActionListItem(string text, ImageSource icon, Command command)
		{
			Text = text;
			ImagePath = icon;
			NavigateCommand = command;
			NotificationsLevel = 0;
		}

		public ActionListItem(string text, ImageSource icon, Action a)
		{
			Text = text;
			ImagePath = icon;
			NavigateCommand = new Command(a);
			NotificationsLevel = 0;
		}

		public ActionListItem()
		{
			NotificationsLevel = 0;
		}

		/// <summary>
		/// Takes the row text from the menu item's Detail, the icon from ImageName and the command
		/// from Command.
		/// </summary>
		public ActionListItem(FabMenuItem mi)
		{
			Text = mi.Detail;
			ImagePath = mi.ImageName;
			NavigateCommand = mi.Command;
		}

		public int Notifications
		{
			set => SetProperty(ref _notifications, value);
			get => _notifications;
		}

		public int NotificationsLevel
		{
			set => SetProperty(ref _notificationsLevel, value);
			get => _notificationsLevel;
		}

		/// <summary>
		/// An icon at the row's right end with its own action (as signing off an account in the
		/// login start's list); shown only while the command is set.
		/// </summary>
		public ImageSource RightImagePath
		{
			set => SetProperty(ref _rightImagePath, value);
			get => _rightImagePath;
		}

		public Command RightImageCommand
		{
			set => SetProperty(ref _rightImageCommand, value);
			get => _rightImageCommand;
		}
	}
}
