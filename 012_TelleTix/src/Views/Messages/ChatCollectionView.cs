/*
 * Shows a chat's messages as a grouped, non-selectable collection. Its items, group list, scroll
 * mode and visibility are bound to a Chat view model. Scroll events are forwarded to that view
 * model, and the view model can ask the list to scroll an item into view through OnMakeVisible.
 */
using System;
using TelleTix.Converters;
using TelleTix.Core;
using TelleTix.Core.Logging;
using TelleTix.Core.Tracking;
using TelleTix.ViewModels.Messages;
using TelleTix.Views.Messages.Cells;
using Xamarin.Forms;

namespace TelleTix.Views.Messages
{
	public class ChatCollectionView : CollectionView
	{
		private static readonly DataTemplate ChatGroupHeaderTemplate = new DataTemplate(typeof(ChatHeaderView));
		private static readonly DataTemplateSelector Dts = new ChatMessageCellViewTemplateSelector();

		public ChatCollectionView()
		{
			SelectionMode = SelectionMode.None;
			ItemSizingStrategy = ItemSizingStrategy.MeasureAllItems;
			IsGrouped = true;
			GroupHeaderTemplate = ChatGroupHeaderTemplate;
			BackgroundColor = Color.Transparent;
			ItemTemplate = Dts;

			this.SetBinding(ItemsUpdatingScrollModeProperty, nameof(ViewModels.Messages.Chat.ItemsUpdatingScrollMode));
			this.SetBinding(ItemsSourceProperty, nameof(ViewModels.Messages.Chat.Groups));
			// The list is hidden while NoMessages is true.
			this.SetBinding(IsVisibleProperty, nameof(ViewModels.Messages.Chat.NoMessages), converter: InstancedValueConverter<NotConverter>.Instance);
			Scrolled += OnCvScrolled;
			// Runs once, because the handler unsubscribes itself on the first added descendant.
			DescendantAdded += ChatCollectionView_SizeChanged;
		}

		private void ChatCollectionView_SizeChanged(object sender, EventArgs e)
		{
			//Fix for incorrect group header offset
			DescendantAdded -= ChatCollectionView_SizeChanged;
			// Sends the view model one scrolled event with default arguments.
			ViewModel?.OnScrolled(new ItemsViewScrolledEventArgs());
		}

		ViewModels.Messages.Chat ViewModel => BindingContext as ViewModels.Messages.Chat;
		private void OnCvScrolled(object sender, ItemsViewScrolledEventArgs e)
		{
			ViewModel?.OnScrolled(e);
		}

		protected override void OnBindingContextChanged()
		{
			base.OnBindingContextChanged();
			if (ViewModel is { } Vm)
			{
				// Removing the handler before adding it stops a repeated binding to the same view
				// model from subscribing twice.
				Vm.OnMakeVisible -= Vm_OnMakeVisible;
				Vm.OnMakeVisible += Vm_OnMakeVisible;
			}
		}

		private void Vm_OnMakeVisible(object sender, MakeVisibleEventArg e)
		{
			Scroll(e.Item, ScrollToPosition.MakeVisible);
		}

		void Scroll(object item, ScrollToPosition position)
		{
			// The scroll is posted to the main thread, and a ScrollTo failure is logged and
			// reported instead of being thrown.
			Device.BeginInvokeOnMainThread(() =>
			{
				try
				{
					ScrollTo(item: item, position: position, animate: false);
				}
				catch (Exception x)
				{
					Logger.Exception(this, x);
					Tracker.Report(x);
				}
			});
		}
	}
}
