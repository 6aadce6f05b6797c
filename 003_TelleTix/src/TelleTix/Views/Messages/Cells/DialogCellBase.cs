/*
 * Base list cell for dialog messages. It adds tap navigation to the cell's view and keeps the
 * cell's context actions in step with its DialogMessage view model. On each new binding context it
 * rebuilds those actions and subscribes to ContextActionsChanged. Before the context or parent
 * changes, it unsubscribes from the old model.
 */
using System.Collections.Specialized;
using App.ViewModels;
using Xamarin.Forms;
using TelleTix.Pages;

namespace TelleTix.Views.Messages.Cells
{
	public abstract	class DialogCellBase : ViewCell
	{
		protected DialogMessage ViewModel => BindingContext as DialogMessage;

		protected void SetView(View view)
		{
			if (view != null)
			{
				var viewForGesture = view;
                // When the view wraps a MySwipeView, the tap goes on the swipe view's content.
                if (viewForGesture is ContentView contentView &&
                    contentView.Content is MySwipeView swipeView)
                {
                    viewForGesture = swipeView.Content;
                }
				var pageNavigationGestureRecognizer = new TapGestureRecognizer();
				pageNavigationGestureRecognizer.Command = new Command(() =>
				{
					// While the main activity's action mode runs, taps do nothing.
					if (Xamarin.Essentials.Platform.CurrentActivity is AppMainActivity appMainActivity && appMainActivity.ActionModeRunning)
					{
						return;
					}
					ViewModel?.NavigateCommand?.Execute(ViewModel);
				});
				viewForGesture.GestureRecognizers.Add(pageNavigationGestureRecognizer);
			}

			View = view;
		}

		protected override void OnPropertyChanging(string propertyName = null)
		{
			// This runs before the change, so ViewModel still returns the old model to detach
			// from.
			if (propertyName == "BindingContext" || propertyName == "Parent")
			{
                if (ViewModel != null)
				{
					ViewModel.ContextActionsChanged -= ContextActions_CollectionChanged;
				}
			}

			base.OnPropertyChanging(propertyName);
		}

		protected override void OnBindingContextChanged()
		{
			base.OnBindingContextChanged();

			if (BindingContext == null)
			{
				return;
			}

			var context = ViewModel;
			if (context != null )
			{
				UpdateContextActions();

				// Removing first prevents a double subscription when the same model is bound
				// again.
				context.ContextActionsChanged -= ContextActions_CollectionChanged;
				context.ContextActionsChanged += ContextActions_CollectionChanged;
			}
		}

		private void ContextActions_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
		{
			UpdateContextActions();
		}

		private void UpdateContextActions()
		{
			var items = ViewModel?.GetContextActions();
			// A null result leaves the existing actions untouched.
			if (items != null)
			{
				ContextActions.Clear();
				foreach (var item in items)
                {
    				ContextActions.Add(item);
                }
			}
		}
	}
}
