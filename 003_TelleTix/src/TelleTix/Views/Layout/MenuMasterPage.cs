/*
 * Builds the side-menu page and the navigation pages that host detail content. MenuMasterPage
 * shows an offline-mode banner above a ListView bound to the view model's "Menu". When its binding
 * context is a LayoutBase, it closes the drawer through the LayoutPageBase on every OnNavigate.
 * NavigationDetailPage binds its bar colours to OfflineMode. On each push it removes older pages
 * whose view model equals the new one, trims the stack to a fixed length, closes context actions
 * and logs the view to analytics. On each pop it disposes the popped page.
 * TransparentToolbarNavPage replaces those colour bindings with a fixed transparent bar.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using App.Utils;
using Resx;
using Rg.Plugins.Popup.Pages;
using TelleTix.Converters;
using TelleTix.ViewModels;
using TelleTix.ViewModels.Layout;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using App.Core.Extensions;
using App.Core.Model;
using TelleTix.Core;
using TelleTix.Core.Tracking;

namespace TelleTix.Views.Layout
{
	public class MenuMasterPage<TS> : ContentPage where TS : DataTemplate, new()
	{
		private readonly LayoutPageBase _mdp;

		public MenuMasterPage(LayoutPageBase mdp)
		{
			_mdp = mdp;
			Title = SR.MainMenu_Menu;
			BackgroundColor = GuiHelper.Colors.MenuUserItemBackgroundColor;
			IconImageSource = CommonImageHelper.Toolbar.Drawer;

			var menuList = new ListView
			{
				SeparatorVisibility = SeparatorVisibility.None,
				ItemTemplate = new TS(),
				HasUnevenRows = true,
				VerticalOptions = LayoutOptions.FillAndExpand,
				BackgroundColor = GuiHelper.Colors.MenuBackgroundColor
			};
			// The list reads its items from the binding context's "Menu" property, so it stays
			// empty until a suitable view model is set.
			menuList.SetBinding(ItemsView<Cell>.ItemsSourceProperty, "Menu");
			// Resetting the selection to null leaves no row highlighted, so tapping the same row
			// again counts as a new selection.
			menuList.ItemSelected += (sender, e) =>
			{
				((ListView) sender).SelectedItem = null;
			};

			var statusWorkingOffline = new ContentView
			{
				Padding = new Thickness(10,0,0,0),
				BackgroundColor = GuiHelper.Colors.MenuUserItemBackgroundColor,
				Content = new Label
				{
					Text = SR.WorkingOffline_WPStatusBarMessage,
					FontFamily = GuiHelper.Styling.FontFamily,
					TextColor = GuiHelper.Colors.MenuUserItemTextColor
				}
			};
			// The banner is visible only while the bound view model's OfflineMode is true.
			statusWorkingOffline.SetBinding(IsVisibleProperty, nameof(LayoutBase.OfflineMode));

			var mainLayout = new Grid()
			{
				RowSpacing = 0,
				ColumnSpacing = 0,
				BackgroundColor = GuiHelper.Colors.MenuUserItemBackgroundColor,
				VerticalOptions = LayoutOptions.FillAndExpand,
				ColumnDefinitions =
				{
					new ColumnDefinition {Width = GridLength.Star},
				},
				RowDefinitions =
				{
					new RowDefinition {Height = GridLength.Auto},
				}
			};

			// Row 0 is sized to the banner (Auto), and the star row added next gives the list all
			// the remaining height.
			mainLayout.Add(statusWorkingOffline, 0, 0);
			mainLayout.RowDefinitions.Add(new RowDefinition {Height = GridLength.Star});
			mainLayout.Add(menuList, 0, 1);
			Content = mainLayout;
		}

		protected override void OnBindingContextChanged()
		{
			base.OnBindingContextChanged();

			if (BindingContext is LayoutBase vm)
			{
				// The handler is wrapped with a callback that detaches it from vm.OnNavigate
				// rather than being attached directly.
				vm.OnNavigate += WeakEventHandler.Wrap<EventArgs>(VmOnNavigate, (h) => vm.OnNavigate -= h);
			}
		}

		/// <summary>
		/// Any navigation raised by the view model closes the drawer.
		/// </summary>
		private void VmOnNavigate(object sender, EventArgs e) => _mdp.HideMenu();

	}

	public class TransparentToolbarNavPage : NavigationDetailPage
	{
		public TransparentToolbarNavPage(Page p) : base(p)
		{
			// Clears the OfflineMode colour bindings set by the base constructor, so the fixed
			// colours below are not overwritten when the binding context changes.
			RemoveBinding(BarBackgroundColorProperty);
			RemoveBinding(BarTextColorProperty);
			Xamarin.Forms.PlatformConfiguration.iOSSpecific.NavigationPage.SetIsNavigationBarTranslucent(this, true);
			BarTextColor = Color.White;
			BarBackgroundColor = Color.Transparent;

		}

		public bool IgnoreLayoutChange { get; set; }

		/// <summary>
		/// While IgnoreLayoutChange is true, size changes are not passed to the base class, so the
		/// page keeps its previous layout.
		/// </summary>
		protected override void OnSizeAllocated(double width, double height)
		{
			if (!IgnoreLayoutChange)
				base.OnSizeAllocated(width, height);
		}
	}

	public class NavigationDetailPage : NavigationPage, IDisposable
	{
		/// <summary>
		/// Once the stack holds more pages than this, the oldest non-root pages are removed after
		/// each push.
		/// </summary>
		private const int
			HistoryLength = 10; // to free page memory after N few pages added to navigation stack - prevent OOM

		/// <summary>
		/// Two-way bindable property that defaults to 0.
		/// </summary>
		public static readonly BindableProperty BadgeCountProperty = BindableProperty.Create(nameof(BadgeCount),
			typeof(int),
			typeof(NavigationDetailPage),
			0,
			BindingMode.TwoWay);

		public int BadgeCount
		{
			get => (int) GetValue(BadgeCountProperty);
			set => SetValue(BadgeCountProperty, value);
		}

		
		public NavigationDetailPage(Page p) : base(p)
		{
			BackgroundColor = GuiHelper.Colors.LayoutBackgroundColor;
			this.SetBinding(BarBackgroundColorProperty, nameof(LayoutBase.OfflineMode), BindingMode.Default, InstancedValueConverter<OfflineModeNavBarBackgroundColorConverter>.Instance);
			this.SetBinding(BarTextColorProperty, nameof(LayoutBase.OfflineMode), BindingMode.Default, InstancedValueConverter<OfflineModeBarTextColorConverter>.Instance);
			Xamarin.Forms.PlatformConfiguration.WindowsSpecific.Page.SetToolbarDynamicOverflowEnabled(On<Xamarin.Forms.PlatformConfiguration.Windows>(), false);
			Xamarin.Forms.PlatformConfiguration.iOSSpecific.NavigationPage.SetHideNavigationBarSeparator(this, true);

			Pushed += Details_Pushed;
			Popped += NavigationDetailPage_Popped;
		}

		/// <summary>
		/// Lets derived pages push an external counter into the bindable BadgeCount.
		/// </summary>
		protected void OnTotalCounterUpdate(int c) => BadgeCount = c;

		private void NavigationDetailPage_Popped(object sender, NavigationEventArgs e)
		{
			ForceLayout();
			// The popped page is disposed through the DisposePage extension after the layout is
			// refreshed.
			e.Page.DisposePage();
		}

		private void RemoveDuplicatePages(ViewModelBase vm)
		{
			if (vm == null)
				return;

			var nav = Navigation;

			// Selects pages whose view model is IsEqual to vm but is not the same instance, so the
			// page just pushed, which holds vm, is kept.
			var toRemove = nav.NavigationStack.Where(x => x.BindingContext != vm && (x.BindingContext as ViewModelBase)?.IsEqual(vm) == true);

			foreach (var page in toRemove)
			{
				nav.RemovePage(page);
			}
		}

		private static void RemoveOldPages(INavigation nav)
		{
			// Index 0, the root, is never removed. For example, a stack of 12 pages loses index 1
			// twice and ends at 10.
			while (nav.NavigationStack.Count > HistoryLength)
			{
				nav.RemovePage(nav.NavigationStack[1]);
			}
		}

		private void Details_Pushed(object sender, NavigationEventArgs e)
		{
			// Any exception from cleanup or analytics is swallowed, so a failure here never
			// interrupts the push.
			try
			{
				var nav = Navigation;
				// The page just pushed is on top of the stack, so this is its view model.
				var vm = nav.NavigationStack.LastOrDefault()?.BindingContext;

				RemoveDuplicatePages(vm as ViewModelBase);

				RemoveOldPages(nav);
				
				AppModel.Instance.CloseContextActions();

				// analytics
				Dictionary<string, object> logData = null;
				if (vm is IHaveLogContentData logContentData)
				{
					logData = logContentData.GetLogContentData();
				}

				// The view-model type's full name is logged as a "Page" view. The name is null
				// when the pushed page has no binding context.
				Analytics.LogContentView(vm?.GetType().FullName, "Page", logData);
			}
			catch
			{
			}
		}

		/// <summary>
		/// Only detaches the push and pop handlers.
		/// </summary>
		public void Dispose()
		{
			Pushed -= Details_Pushed;
			Popped -= NavigationDetailPage_Popped;
		}
	}
}
