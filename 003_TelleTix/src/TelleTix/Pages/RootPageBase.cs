/*
 * Tabbed root page that builds its tabs from the view model's tab list and mirrors the view
 * model's toolbar items. Each binding context change rebuilds every tab and toolbar entry and
 * subscribes to both collections. Appearing and disappearing are passed on to the view model. The
 * bar background follows WorkingOffline through a converter, which overrides the fixed color set
 * just before it.
 */
using System;
using System.Linq;
using System.Collections.Specialized;
using App.Pages.Parts;
using TelleTix.Converters;
using TelleTix.Core;
using TelleTix.Core.Mvvm;
using static TelleTix.GuiHelper;
using Resx;
using TelleTix.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.PlatformConfiguration.AndroidSpecific;

namespace TelleTix.Pages
{
	public class RootPageBase : Xamarin.Forms.TabbedPage
	{
		public RootPageBase()
		{
			this.SetBinding(TitleProperty, nameof(ViewModelBase.Title));
			BarTextColor = Colors.BottomMenuUnselectedColor;
			BarBackgroundColor = Colors.BottomMenuBackground;
			SelectedTabColor = Colors.BottomMenuSelectedColor;
			UnselectedTabColor = Colors.BottomMenuUnselectedColor;
			this.SetBinding(BarBackgroundColorProperty, nameof(RootViewModelBase.WorkingOffline), converter: InstancedValueConverter<OfflineModeBarTabBackgroundColorConverter>.Instance);
			Xamarin.Forms.PlatformConfiguration.AndroidSpecific.TabbedPage.SetToolbarPlacement(this, ToolbarPlacement.Bottom);
		}

		protected override void OnBindingContextChanged()
		{
			base.OnBindingContextChanged();

			var vm = ViewModel;
			if (vm == null)
			{
				return;
			}

			UpdateTabs();
			vm.Tabs.CollectionChanged += Tabs_CollectionChanged;

			UpdateToolbar();
			vm.ToolbarItems.CollectionChanged += ToolbarItems_CollectionChanged;

			var tv = ViewModel is { } tvm ? tvm.EnableTitleView : Styling.AlwaysUseTitleView;
			NavigationPage.SetTitleView(this, tv ? new PageTitleView() : null);
		}

		void ToolbarItems_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
		{
			UpdateToolbar();
		}

		RootViewModelBase ViewModel => BindingContext as RootViewModelBase;

		void Tabs_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
		{
			UpdateTabs();
		}

		/// <summary>
		/// Uses the same remove-then-insert sync as the page base, but reads the view model list
		/// live, with no snapshot and no exception handling.
		/// </summary>
		void UpdateToolbar()
		{
			var vm = ViewModel;
			if (vm == null)
			{
				return;
			}

			var remove = ToolbarItems.FirstOrDefault(x => !vm.ToolbarItems.Contains(x));
			while (remove != null)
			{
				ToolbarItems.Remove(remove);
				remove = ToolbarItems.FirstOrDefault(x => !vm.ToolbarItems.Contains(x));
			}

			for (var i = 0; i < vm.ToolbarItems.Count; i++)
			{
				var item = vm.ToolbarItems[i];
				if (!ToolbarItems.Contains(item))
				{
					ToolbarItems.Insert(i, item);
				}
			}
		}

		/// <summary>
		/// Any change to Tabs clears and recreates every page. SelectedPageIndex is applied only
		/// during the first build that produces pages, and index 0 is skipped because the first
		/// child is already the current page.
		/// </summary>
		void UpdateTabs()
		{
			Children.Clear();
			var vm = ViewModel;
			if (vm == null)
			{
				return;
			}

			for (int i = 0; i < vm.Tabs.Count; i++)
			{
				var item = vm.Tabs[i];
				var page = ViewFactory.CreatePageParallel(item.Type, item.Initializer);
				Children.Add(page);
				if (_init && vm.SelectedPageIndex > 0 && i == vm.SelectedPageIndex)
				{
					CurrentPage = page;
				}
			}

			// _init stays true while Tabs is empty, so the saved selection still applies to the
			// first build that produces pages.
			if (Children.Any())
			{
				_init = false;
			}
		}

		bool _init = true;

		protected override void OnAppearing()
		{
			base.OnAppearing();
			ViewModel?.OnViewAppearing();
		}

		protected override void OnDisappearing()
		{
			base.OnDisappearing();
			ViewModel?.OnViewDisappearing();
		}
	}
}
