/*
 * Backs a notifications list dialog. It projects the model's items into ListItem wrappers sorted
 * by Id, shows the clear toolbar item only while items exist, and runs mark-all-read whenever the
 * item count changes. New messages are fetched on appearing once data has loaded, on app resume
 * while visible, on pull-to-refresh and when a push message arrives. Older pages load through
 * LoadHistoryCommand, and overlapping runs are dropped.
 */
namespace TelleTix.ViewModels.Notifications;
using System;
using System.Threading.Tasks;
using System.Linq;
using System.Reactive.Linq;
using DynamicData;
using DynamicData.Binding;
using Xamarin.Forms;
using Xamarin.CommunityToolkit.Extensions;
using global::App.Core.Model;
using global::App.Utils;
using global::App.Utils.Extensions;
using global::App.ViewModels;
using Resx;
using Api.Core;
using Api.Core.Exceptions;
using Core;
using Core.Extensions;
using Extensions;
using Core.Push.EventHandlers;
using Core.Mvvm;
using Models.Notifications;
using Pages;

[RegisterViewAttribite(typeof(Views.Notifications.List))]
public class List : DialogViewModelBase<ListItem, ListModel>
{
	/// <summary>
	/// Raised by MakeVisible so the view can scroll to an item. A null item raises nothing.
	/// </summary>
	public event EventHandler<MakeVisibleEventArg> OnMakeVisible;

	public void MakeVisible(ListItem item, ScrollToPosition position, bool animate = false)
	{
		if (item == null)
		{
			return;
		}

		OnMakeVisible?.Invoke(this, new MakeVisibleEventArg(item, position));
	}

	public class MakeVisibleEventArg : EventArgs
	{
		public MakeVisibleEventArg(ListItem item, ScrollToPosition position = ScrollToPosition.Start)
		{
			this.Item = item;
			this.Position = position;
		}

		public ListItem Item { get; set; }

		public ScrollToPosition Position { get; set; }
	}

	// PRIVATE
	private readonly AppModel _model;
	private readonly IMessagingCenter _mc;
	private readonly ToolbarItem _clearToolbarItem;
	private bool _isLoading;
	/// <summary>
	/// Chat font size is read once from settings and passed to every ListItem created in BindModel.
	/// </summary>
	private readonly double _fs;
	private readonly System.Windows.Input.ICommand _markAllReadCommand;
	/// <summary>
	/// This handler is attached in OnViewAppearing and detached in OnViewDisappearing, so resume
	/// events reach this instance only while its view is shown.
	/// </summary>
	private EventHandler<EventArgs> _onAppResumeFn;

	public List(AppModel model, IMessagingCenter mc, Core.Settings.QuaritroClientSettings sett)
	{
		_model = model;
		_mc = mc;

		_fs = sett.GetChatFontSize();

		Title = SR.Notifications_List_Title;
		ListEmptyMessage = SR.Notifications_List_ListEmptyMessage;

		UpdateType = 300;

		UseCached = true;

		// The long payload goes to OnNewMessage. Dispose removes this subscription using the same
		// sender and key.
		_mc.Subscribe<NewNotificationPushNotificationHandler, long>(this,
				"NewNotificationEventHandler_NotificationEvent",
				(h, c) => { OnNewMessage(c); });

		_markAllReadCommand = new ApiCallCommand(async () => {
				var ids = await Model.MarkAllRead().ConfigureAwait(true);
				// A null result updates nothing. Otherwise only items whose Id is in the returned
				// set have IsNew cleared, working over a ToList snapshot of Items.
				if (ids != null)
				{
					// set is new false
					Items
						.ToList()
						.Where(x => ids.Contains(x.Item.Id))
						.Each(x => { x.IsNew = false; });
				}
			}
		);

		_clearToolbarItem = new ToolbarItem
		{
			IconImageSource = "assets/all/toolbar/toolbar_delete.png",
			Command = new ApiCallCommand(async () => {
				// DeleteAll runs only after the user confirms.
				if (await Dialogs.Confirm(SR.Notifications_List_DoYouReallyWantToClear).ConfigureAwait(true))
				{
					await Model.DeleteAll().ConfigureAwait(false);
				}
			}),
			Text = SR.Notifications_List_Clear,
			Order = GetSecondaryItemOrder(),
		};

		LoadHistoryCommand = new ApiCallCommand(this, async () => {
			await LoadMore().ConfigureAwait(false);
		});

		PullToRefreshCommand = new ApiCallCommand(this, async () => {
			// The task is started first so that SetIsBusy and UnsetIsBusy receive the same
			// instance. The finally block clears busy even if the task fails.
			var t = TryLoadNewMessages();
			try
			{
				SetIsBusy(t);
				await t.ConfigureAwait(true);
			}
			finally
			{
				UnsetIsBusy(t);
			}
		});

		_onAppResumeFn = WeakEventHandler.Wrap<EventArgs, AppModel>(OnAppResume, model, (m, h) => { m.OnAppResume -= h; });
	}

	private async Task LoadMore()
	{
		// A second call while a load is pending returns at once. The finally block resets the
		// flag, so a failed load does not block later ones.
		if (_isLoading)
		{
			return;
		}

		try
		{
			_isLoading = true;
			IsBusy = true;
			await Task.Run(Model.LoadMore).ConfigureAwait(true);
		}
		finally
		{
			IsBusy = false;
			_isLoading = false;
		}
	}

	private async void OnNewMessage(long n)
	{
		// Pushes that arrive while the view is hidden are ignored. OnShow fetches new messages
		// when the view appears again.
		if (!this.IsVisible)
		{
			return;
		}

		try
		{
			await Model.OnNewMessage(n).ConfigureAwait(false);
		}
		catch (ApiCallException ex)
		{
			await ex.Handle().ConfigureAwait(false);
		}
	}

	protected override void BindModel()
	{
		// Items are sorted ascending by Id, so the item with the largest Id comes last. LoadData
		// scrolls to that item.
		SetSourceItems(Model.Items
						   .Connect()
						   .MyTransform(p => new ListItem(p, Model, _fs), false)
						   .Sort(SortExpressionComparer<ListItem>.Ascending(x => x.Item.Id), SortOptions.None, null, null, 50));

		// A count of zero hides the clear item. This is observed on the dispatcher because it
		// changes toolbar state.
		Model.Items
			 .CountChanged
			 .Select(x => x == 0)
			 .MyObserveOnDispatcher()
			 .Subscribe(ResetToolbarItems);

		Model.Items
			 .CountChanged
			 .MyObserveOnDispatcher()
			 .Subscribe(OnCountChanged);

		base.BindModel();
	}

	public void ResetToolbarItems(bool empty)
	{
		this.UpdateToolbarItemVisibility(_clearToolbarItem, !empty);
	}

	protected override async Task LoadData(ApiRequestMode mode)
	{
		await base.LoadData(mode);

		var item = Items.LastOrDefault();
		if (item != null)
		{
			MakeVisible(item, ScrollToPosition.Start, animate: false);
		}
	}

	private void OnCountChanged(int count)
	{
		// Any count change, including a drop to zero, triggers mark-all-read.
		_markAllReadCommand.Execute(null);
	}

	public void Dispose()
	{
		_mc.Unsubscribe<NewNotificationPushNotificationHandler, long>(this, "NewNotificationEventHandler_NotificationEvent");
	}

	private async void OnShow()
	{
		// Nothing is fetched while working offline.
		if (AppEnvironment.WorkingOffline)
		{
			return;
		}

		await TryLoadNewMessages().ConfigureAwait(false);
	}

	private async Task TryLoadNewMessages()
	{
		try
		{
			await Model.LoadNewMessages().ConfigureAwait(false);
		}
		catch (ApiCallException ex)
		{
			await ex.Handle().ConfigureAwait(false);
		}
	}

	public override void OnViewDisappearing()
	{
		_model.OnAppResume -= this._onAppResumeFn;

		base.OnViewDisappearing();
	}

	#region - shows and hides -

	public override void OnViewAppearing()
	{
		base.OnViewAppearing();

		// Before the first load, the resume handler is not attached and OnShow does not run.
		if (DataLoaded)
		{
			_model.OnAppResume += _onAppResumeFn;
			OnShow();
		}
	}

	private void OnAppResume(object sender, EventArgs e)
	{
		// A resume while the view is hidden or the user is signed out does nothing.
		if (IsVisible && _model.IsAuthenticated())
		{
			OnShow();
		}
	}
	#endregion

}
