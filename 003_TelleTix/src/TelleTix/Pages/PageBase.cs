/*
 * Base page that binds its title and icon to the view model, keeps the native toolbar in step with
 * the view model's toolbar items, and builds the standard content tree. SetContent wraps the page
 * body in a floating action button layer and a loading view, then places it in a vertical stack.
 * The stack can hold a top toolbar and a bottom menu, each made by a Styling factory.
 * WrapWithTopToolbar stores that bottom menu, and OnAppearing later passes it the iOS safe-area
 * bottom inset, so the menu only gets the inset if SetContent ran before the page appeared.
 */
using System.Linq;
using App.Pages.Parts;
using TelleTix.Converters;
using TelleTix.Core.Logging;
using TelleTix.Core.Mvvm;
using static TelleTix.GuiHelper;
using TelleTix.ViewModels;
using TelleTix.Views;
using Xamarin.Forms;
using Xamarin.Forms.PlatformConfiguration;
using Xamarin.Forms.PlatformConfiguration.iOSSpecific;
using Page = Xamarin.Forms.Page;
using Switch = Xamarin.Forms.Switch;

namespace TelleTix.Pages
{
	public abstract class PageBase : global::App.Core.Mvvm.BaseView
	{
		/// <summary>
		/// When true, OnAppearing leaves Padding alone even on iOS with the safe area enabled.
		/// </summary>
		protected bool ForceSafeArea { get; set; }
		protected static readonly double PagePadding = 10;

		View _bottomMenu;
		public static ListViewCachingStrategy ListViewRecycle => ListViewCachingStrategy.RetainElement;

		protected PageBase()
		{
			BackgroundColor = Colors.LayoutBackgroundColor;
			this.SetBinding(TitleProperty, nameof(ViewModelBase.Title));
			this.SetBinding(IconImageSourceProperty, nameof(ViewModelBase.Icon));
		}

		protected override void OnAppearing()
		{
			base.OnAppearing();

			// The top inset is zeroed before it is used as Padding, and the bottom inset goes both
			// to the bottom menu and to Padding.
			if (!ForceSafeArea && Styling.UseZeroVerticalPagePadding && this.On<iOS>().UsingSafeArea())
			{
				var insets = this.On<iOS>().SafeAreaInsets();
				insets.Top = 0;
				(_bottomMenu as BottomMenu)?.SetBottomInset(insets.Bottom);
				Padding = insets;
			}
		}

		protected override void OnBindingContextChanged()
		{
			base.OnBindingContextChanged();
			// Toolbar syncing starts only when the view model is a ViewModelBase whose
			// ToolbarItems collection is not null.
			if (this.BindingContext is ViewModelBase vm && vm.ToolbarItems != null)
			{
				UpdateToolbar();
				vm.ToolbarItems.CollectionChanged += ToolbarItems_CollectionChanged;
			}

			// Without a ViewModelBase, the Styling default decides whether to set a title view;
			// passing null removes any title view.
			var tv = this.BindingContext is ViewModelBase tvm ? tvm.EnableTitleView : Styling.AlwaysUseTitleView;
			Xamarin.Forms.NavigationPage.SetTitleView(this, tv ? new PageTitleView() : null);
		}

		/// <summary>
		/// Makes the page toolbar match the view model list in two passes over a snapshot of it.
		/// The first pass removes page items that are not in the source, and the second inserts
		/// missing items at their source index. For example, with the page showing [A,C] and the
		/// source holding [A,B,C], nothing is removed and B is inserted at index 1.
		/// </summary>
		void UpdateToolbar()
		{
			var source = (this.BindingContext as ViewModelBase)?.ToolbarItems;
			if (source == null)
			{
				return;
			}

			if (source.Count == 0)
			{
				ToolbarItems.Clear();
				return;
			}

			try
			{
				var sourceL = source.ToList();
				var remove = ToolbarItems.FirstOrDefault(x => !sourceL.Contains(x));
				while (remove != null)
				{
					ToolbarItems.Remove(remove);
					remove = ToolbarItems.FirstOrDefault(x => !sourceL.Contains(x));
				}

				for (var i = 0; i < sourceL.Count; i++)
				{
					var item = sourceL[i];
					if (!ToolbarItems.Contains(item))
					{
						ToolbarItems.Insert(i, item);
					}
				}
			}
			catch (System.Exception e)
			{
				// On any failure the toolbar is emptied instead of being left partly synced.
				this.Exception(e);
				ToolbarItems.Clear();
			}
		}

		void ToolbarItems_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
		{
			// The sync is queued on the main thread because it changes toolbar items on the page.
			Device.BeginInvokeOnMainThread(UpdateToolbar);
		}

		/// <summary>
		/// The same binding path sets the body's visibility directly, and it is also given to
		/// LoadingView together with a NotConverter.
		/// </summary>
		protected void SetContent(View content, string loadingBinding)
		{
			var inner = WrapWithFabLayout(content);
			inner.SetBinding(IsVisibleProperty, loadingBinding);

			var innerLayout = new LoadingView(inner, loadingBinding, InstancedValueConverter<NotConverter>.Instance);

			Content = WrapWithTopToolbar(innerLayout);
		}

		/// <summary>
		/// The body becomes visible once DataInitiated is true, while LoadingView follows
		/// LoadingVisible; bottomMargin raises both the fab and the fab menu.
		/// </summary>
		protected void SetContent(View content, double bottomMargin = 0)
		{
			var inner = WrapWithFabLayout(content, bottomMargin);
			inner.SetBinding(IsVisibleProperty, nameof(ViewModelBase.DataInitiated));
			var istl = new LoadingView(inner, nameof(ViewModelBase.LoadingVisible), null);

			Content = WrapWithTopToolbar(istl);
		}

		/// <summary>
		/// When wrap is false, the content is set bare, with no fab, loading view, toolbar or
		/// bottom menu, and _bottomMenu keeps whatever value it had before.
		/// </summary>
		protected void SetContent(View content, bool wrap)
		{
			if (wrap)
			{
				SetContent(content, 0);
			}
			else
			{
				Content = content;
			}
		}

		protected View Fab { get; set; }
		protected View FabMenu { get; set; }

		/// <summary>
		/// Fab and FabMenu are recreated on every call; when Styling.FabMenuFactory is set, it
		/// replaces the default menu.
		/// </summary>
		protected View WrapWithFabLayout(View inner, double bottomMargin = 0)
		{
			Fab = CreatePageFab(bottomMargin);
			var fabMenuFactory = Styling.FabMenuFactory;
			FabMenu = fabMenuFactory == null ? CreatePageFabMenu() : fabMenuFactory.Invoke();
			FabMenu.Margin = new Thickness(0, 0, 0, bottomMargin);
			return new FabAbsoluteLayout(inner, FabMenu, Fab);
		}

		/// <summary>
		/// Back closes an open fab menu and reports the press as handled. Only a menu inside the
		/// background wrapper is checked, so a bare FormsFabMenu does not catch the back press.
		/// </summary>
		protected override bool OnBackButtonPressed()
		{
			if (FabMenu is FormsFabMenuBackgroundWrapper wrap &&
			    wrap.Content is FormsFabMenu ffm &&
			    ffm.IsOpened)
			{
				ffm.IsOpened = false;
				return true;
			}

			return base.OnBackButtonPressed();
		}

		/// <summary>
		/// Stacks the optional top toolbar, then the inner view, then the optional bottom menu,
		/// whose visibility is bound to BottomMenuItemsVisible.
		/// </summary>
		View WrapWithTopToolbar(View inner)
		{
			var vsl = new global::App.Core.Controls.VerticalStack
			{
				VerticalOptions = LayoutOptions.FillAndExpand,
				IsClippedToBounds = true
			};

			var toolbarType = Styling.TopToolbarFactory;
			if (toolbarType != null)
			{
				vsl.Add(toolbarType.Invoke());
			}

			vsl.Add(inner);

			var bmView = Styling.BottomMenuFactory?.Invoke();
			_bottomMenu = bmView;
			if (bmView != null)
			{
				bmView.SetBinding(IsVisibleProperty, "BottomMenuItemsVisible");
				vsl.Add(bmView);
			}

			return vsl;
		}

		static View CreatePageFabMenu()
		{
			var fabMenu = new FormsFabMenu
			{
				ColorPressed = Colors.FabPressedColor,
				ColorNormal = Colors.FabNormalColor,
				ImageName = CommonImageHelper.Fab.Drawer
			};
			fabMenu.SetBinding(FormsFabMenu.ItemsProperty, "FabMenuItems");
			fabMenu.SetBinding(FormsFabMenu.ShowAllProperty, nameof(ViewModelBase.ShowAllFabMenuItems));

			// With UseFabMenuBackground, the menu is wrapped, which is the shape
			// OnBackButtonPressed looks for.
			return Styling.UseFabMenuBackground ? new FormsFabMenuBackgroundWrapper(fabMenu) : (View)fabMenu;
		}

		static View CreatePageFab(double bottomMargin = 0)
		{
			var fab = new FormsFab
			{
				ColorNormal = Colors.FabNormalColor,
				ColorPressed = Colors.FabPressedColor
			};
			fab.SetBinding(IsEnabledProperty, nameof(ViewModelBase.MainActionEnabled));
			fab.SetBinding(FormsFab.ImageNameProperty, nameof(ViewModelBase.MainActionIcon));
			fab.SetBinding(FormsFab.CommandProperty, nameof(ViewModelBase.MainActionCommand));
			fab.SetBinding(IsVisibleProperty, nameof(ViewModelBase.MainActionVisible));
			fab.Margin = new Thickness(0, 0, 0, bottomMargin);
			return fab;
		}
	}
}
