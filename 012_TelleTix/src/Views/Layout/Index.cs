using System;
using Resx;
using TelleTix.Core.Ioc;
using TelleTix.Core.Model;
using TelleTix.Core.Mvvm;
using TelleTix.Core.Security;
using TelleTix.Core.Settings;
using TelleTix.ViewModels;
using TelleTix.ViewModels.Layout;
using Xamarin.Forms;

namespace TelleTix.Views.Layout
{
    /// <summary>
    /// The main page after login: the side menu (profile header and the menu items of
    /// ViewModels.Layout.Index) beside the detail navigation, whose root is the start page chosen
    /// in Settings > Interface.
    /// </summary>
    public class Index : LayoutPageBase
    {
        private DateTime _backPressed = DateTime.MinValue;

        public Index()
        {
            Flyout = new MenuMasterPage<MenuTemplateSelector>(this);

            // The menu and the detail take the layout's view model as their binding context: the
            // menu lists its items, the detail's bar follows its offline state.
            Detail = new NavigationDetailPage(CreateStartPage());
        }

        private static Page CreateStartPage()
        {
            var sett = Resolver.Resolve<QuaritroClientSettings>();
            switch (sett?.StartPage ?? StartPages.Purses)
            {
                case StartPages.Correspondents:
                    return ViewFactory.CreatePageParallel<ViewModels.Correspondents.ListViewModel>();
                case StartPages.Messages:
                    return ViewFactory.CreatePageParallel<MesagesIndexType>();
                case StartPages.Transactions:
                    return ViewFactory.CreatePageParallel<TransIndexType>();
                case StartPages.Invoices:
                    return ViewFactory.CreatePageParallel<ViewModels.Root.InvoicesRoot>();
                default:
                    return ViewFactory.CreatePageParallel<PursesRootType>();
            }
        }

        /// <summary>
        /// Back goes through the detail's stack first and closes the menu; on the start page a
        /// second press within two seconds closes the app, and the PIN is asked on the next start.
        /// </summary>
        protected override bool OnBackButtonPressed()
        {
            if (IsPresented)
            {
                HideMenu();
                return true;
            }

            if (Detail.Navigation.NavigationStack.Count > 1)
                return base.OnBackButtonPressed();

            var now = DateTime.UtcNow;
            if (now - _backPressed > TimeSpan.FromSeconds(2))
            {
                _backPressed = now;
                ViewModelBase.Dialogs.Toast(SR.Layout_PressBackAgainToCloseApp, 2000);
                return true;
            }

            PinLockManager.AppBackbuttonClosed = true;
            return false;
        }

        /// <summary>
        /// The profile header gets its own row; every other entry is a plain menu row.
        /// </summary>
        public class MenuTemplateSelector : DataTemplateSelector
        {
            private static readonly DataTemplate UserInfo = new DataTemplate(typeof(TelleTixUserInfoMenuCollapsableCell));
            private static readonly DataTemplate Item = new DataTemplate(typeof(TelleTixMenuCollapsableCell));

            protected override DataTemplate OnSelectTemplate(object item, BindableObject container)
            {
                return item is UserInfoMenuItem ? UserInfo : Item;
            }
        }
    }
}
