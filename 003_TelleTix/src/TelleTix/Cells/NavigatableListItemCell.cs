/*
 * Base list cell that binds its Command property to the view model's NavigateCommand and, when the
 * view model implements IHaveContextActions, copies its context actions into the cell's
 * ContextActions. After the binding context changes, the actions are copied in and the cell
 * subscribes to ContextActionsChanged so later changes are copied again. Just before
 * BindingContext or Parent changes, the cell unsubscribes from the outgoing view model so a stale
 * one can no longer rewrite this cell's menu.
 */
using System.Collections.Specialized;
using TelleTix.Extensions;
using TelleTix.ViewModels;
using Xamarin.Forms;

namespace TelleTix.Cells
{
	public abstract class NavigatableListItemCell : TappableViewCell
	{
		protected NavigatableListItemCell()
		{
			this.SetBinding(CommandProperty, nameof(IHaveNavigateCommand.NavigateCommand));
		}

		protected override void OnPropertyChanging(string propertyName = null)
		{
            if (propertyName == nameof(BindingContext) || propertyName == nameof(Parent))
            {
                if (ViewModel is IHaveContextActions haveActions)
                {
                    haveActions.ContextActionsChanged -= ContextActions_CollectionChanged;
                }
            }

            base.OnPropertyChanging(propertyName);
        }

        protected override void OnBindingContextChanged()
        {
			base.OnBindingContextChanged();

            if (BindingContext is null)
            {
                return;
            }

            if (ViewModel is IHaveContextActions haveActions)
            {
                UpdateContextActions();
                // Removing before adding keeps a single subscription when the same view model is
                // bound again.
                haveActions.ContextActionsChanged -= ContextActions_CollectionChanged;
                haveActions.ContextActionsChanged += ContextActions_CollectionChanged;
            }
        }

        private void UpdateContextActions()
        {
            var actions = ViewModel?.GetContextActions();

            // A null action list leaves the current actions in place rather than clearing them.
            if (actions is not null)
            {
                ContextActions.Clear();
                foreach (var action in actions)
                {
                    ContextActions.Add(action);
                }
            }
        }

        private void ContextActions_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            UpdateContextActions();
        }

        IHaveContextActions ViewModel => BindingContext as IHaveContextActions;
    }
}
