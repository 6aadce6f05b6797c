/*
 * Wraps a page navigation stack so view models can navigate by view model type. Push methods build
 * the page through the view factory and hand it to the stack. Pop methods pass straight through.
 * Current and Previous read the binding contexts of the top two pages. Removal finds the page
 * bound to a given view model, or to an exact type, and pops it first if it is on top. It then
 * clears the page's binding context and removes the page.
 */
using System;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace TelleTix.Core.Mvvm
{
	public class ViewModelNavigation
	{
		private readonly INavigation _implementor;
		
		public ViewModelNavigation(INavigation implementor)
		{
			_implementor = implementor;
		}

		public Task PushAsync<TViewModel>(bool animated = false)
			where TViewModel : ViewModel
		{
			// The cast picks the page-aware overload; a bare null would be ambiguous with the
			// view-model-only overload.
			return PushAsync<TViewModel>((Action<TViewModel, Page>)null, animated);
		}

		public Task PushAsync<TViewModel>(Action<TViewModel, Page> activateAction, bool animated = false)
			where TViewModel : ViewModel
		{
			return _implementor.PushAsync(ViewFactory.CreatePageParallel(activateAction), animated);
		}

		/// <summary>
		/// As PushAsync(activateAction), for callers that need the view model alone.
		/// </summary>
		public Task PushAsync<TViewModel>(Action<TViewModel> initViewModel, bool animated = false)
			where TViewModel : ViewModel
		{
			// Adapts to the page-aware overload and ignores the page; a null initViewModel is
			// tolerated.
			return PushAsync<TViewModel>((vm, _) => initViewModel?.Invoke(vm), animated);
		}

		public bool ModalStackNotEmpty()
		{
			return _implementor.ModalStack.Count > 0;
		}

		public ViewModel Current
		{
			get
			{
				var nstack = _implementor.NavigationStack;
				if (nstack == null || nstack.Count == 0)
					return null;

				// The top page is the last element; with an empty or null stack the result is
				// null.
				var page = nstack[nstack.Count - 1];
				var bc = page?.BindingContext;

				return bc as ViewModel;
			}
		}

		public ViewModel Previous
		{
			get
			{
				var nstack = _implementor.NavigationStack;
				if (nstack == null || nstack.Count <= 1)
					return null;

				// Second from the top; with fewer than two pages there is no previous page and the
				// result is null.
				var page = nstack[nstack.Count - 2];
				var bc = page?.BindingContext;

				return bc as ViewModel;
			}
		}

		public Task PopAsync(bool animated = true)
		{
			return _implementor.PopAsync(animated);
		}

		public Task PopToRootAsync(bool animated = true)
		{
			return _implementor.PopToRootAsync(animated);
		}

		public Task PushModalAsync(Page page, bool animated = true)
		{
			return _implementor.PushModalAsync(page, animated);
		}

		public Task PushModalAsync<TViewModel>(bool animated = true)
			where TViewModel : ViewModel
		{
			return PushModalAsync<TViewModel>(null, animated);
		}

		public Task PushModalAsync<TViewModel>(Action<TViewModel, Page> activateAction, bool animated = true)
			where TViewModel : ViewModel
		{
			return PushModalAsync(ViewFactory.CreatePageParallel(activateAction), animated);
		}

		public Task PopModalAsync(bool animated = true)
		{
			return _implementor.PopModalAsync(animated);
		}

		public async Task RemoveAsync<TViewModel>(TViewModel viewModel, bool animated = true)
			where TViewModel : ViewModel
		{
			foreach (var item in _implementor.NavigationStack)
			{
				// Matching is by reference on the binding context, so only the page bound to this
				// exact instance is found.
				if (item.BindingContext == viewModel)
				{
					// Only the top page is popped first; a page lower in the stack is removed
					// directly without animation.
					if (_implementor.NavigationStack[_implementor.NavigationStack.Count - 1] == item)
					{
						await PopAsync(animated);
					}

					//cleanup
					item.BindingContext = null;
					_implementor.RemovePage(item);
					return;
				}
			}
		}

		public async Task RemoveOfType<TViewModel>(bool animated = true)
			where TViewModel : ViewModel
		{
			foreach (var item in _implementor.NavigationStack)
			{
				// The type must match exactly, so subclasses of TViewModel are skipped. Only the
				// first match, counting from the root, is removed.
				if (item.BindingContext.GetType() != typeof(TViewModel))
					continue;
				
				if (_implementor.NavigationStack[_implementor.NavigationStack.Count - 1] == item)
				{
					await PopAsync(animated);
				}

				//cleanup
				item.BindingContext = null;
				_implementor.RemovePage(item);
				return;
			}
		}

		/// <summary>
		/// Never pops, so even a matching page on top is removed through RemovePage alone.
		/// </summary>
		public void Remove<TViewModel>(TViewModel viewModel, bool animated = false)
			where TViewModel : ViewModel
		{
			foreach (var item in _implementor.NavigationStack)
			{
				if (item.BindingContext == viewModel)
				{
					//cleanup
					item.BindingContext = null;
					_implementor.RemovePage(item);
					return;
				}
			}
		}
	}
}
