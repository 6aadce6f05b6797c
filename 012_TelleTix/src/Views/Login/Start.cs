/*
 * Builds the login start screen from two overlapping views in a MultiContentView. One is a welcome
 * layout with login and registration buttons; the other is a toolbar above a grouped list of login
 * methods. Visibility depends on the model's AnyUserLogged: the list container shows when it is
 * true, and the welcome layout shows through a NotConverter when it is false. The navigation bar
 * starts hidden and is reset from AnyUserLogged each time the binding context changes. Commands
 * and list groups come from the view model through bindings.
 */
using App.Core.Controls;
using Resx;
using TelleTix.Cells;
using TelleTix.Controls.Views.FormFields;
using TelleTix.Pages;
using TelleTix.ViewModels.Login;
using Xamarin.Forms;
using StartViewModel = TelleTix.ViewModels.Login.Start;

namespace TelleTix.Views.Login
{
    public class Start : PageBase
    {
        /// <summary>
        /// The factory builds a new cell for each row, with its image size taken from shared
        /// styling.
        /// </summary>
        private static readonly DataTemplate ActionListItemCell =
            new DataTemplate(() => new LoginMethodListItemCell(GuiHelper.Styling.ListItemImageSize));

        public static readonly DataTemplate GroupHeaderTemplate = new DataTemplate(typeof(TelleTixGroupHeaderCell));

        public Start()
        {
            // Hidden until a binding context arrives; OnBindingContextChanged then shows it only
            // when AnyUserLogged is true.
            NavigationPage.SetHasNavigationBar(this, false);
            var container = new VerticalStack();
            var toolbar = new TopToolbar();
            container.Add(toolbar);
            container.Add(CreateGroupedList());
            container.SetBinding(IsVisibleProperty, nameof(StartViewModel.AnyUserLogged));

            var stack = new MultiContentView(CreateStartLayout(), container)
            {
                VerticalOptions   = LayoutOptions.FillAndExpand,
                HorizontalOptions = LayoutOptions.FillAndExpand,
            };

            Content = stack;
        }

        private ListView CreateGroupedList()
        {
            var list = new ListView(ListViewRecycle)
            {
                IsPullToRefreshEnabled = false,
                ItemTemplate           = ActionListItemCell,
                HasUnevenRows          = true,
                SeparatorVisibility    = SeparatorVisibility.None,
            };
            Xamarin.Forms.PlatformConfiguration.WindowsSpecific.ListView.SetSelectionMode(list,
                Xamarin.Forms.PlatformConfiguration.WindowsSpecific.ListViewSelectionMode.Accessible);
            list.SetBinding(ItemsView<Cell>.ItemsSourceProperty, nameof(StartViewModel.Groups));
            // Setting the selection back to null leaves no row highlighted. Because ItemSelected
            // fires only on a change, the same row can then be picked again.
            list.ItemSelected += (sender, e) => { ((ListView)sender).SelectedItem = null; };
            // Visibility is controlled by the container bound to AnyUserLogged, not by the list
            // itself.
            list.RemoveBinding(IsVisibleProperty);
            list.GroupHeaderTemplate = GroupHeaderTemplate;
            // With grouping on, each entry of Groups is a group: its header uses
            // GroupHeaderTemplate and its items use ActionListItemCell.
            list.IsGroupingEnabled = true;

            return list;
        }

        private View CreateStartLayout()
        {
            View antImg = GetAntImg();
            var logoImg = GetLogoImg();
            var welcomeLabel = GetWelcomeLabel();

            // The login button is filled white with accent text; the registration button keeps
            // white text and a white border.
            var passButton = CreateButton(SR.Login_Start_WmLoginBtn);
            passButton.BackgroundColor = Color.White;
            passButton.BorderColor = Color.White;
            passButton.TextColor = GuiHelper.Colors.Accent;
            passButton.SetBinding(Button.CommandProperty, nameof(StartViewModel.LoginPassCommand));
            
            var registerButton = CreateButton(SR.Login_Start_Registration);
            registerButton.TextColor = Color.White;
            registerButton.BorderColor = Color.White;
            registerButton.SetBinding(Button.CommandProperty, nameof(StartViewModel.RegisterCommand));

            var buttonStack = new VerticalStack(passButton, registerButton)
            {
                VerticalOptions = LayoutOptions.EndAndExpand,
                HorizontalOptions = LayoutOptions.FillAndExpand,
            };
            buttonStack.SetSpacing(16);
            
            // An AbsoluteLayout that overlays three children: the logo block, the button block and
            // a background image container.
            var container = new AbsoluteLayout()
            {
                VerticalOptions = LayoutOptions.FillAndExpand,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                BackgroundColor = GuiHelper.Colors.PinLockPageBackgroundColor
            };
            
            //background image
            var background = new Image()
            {
                Source = ImageHelper.PinLockBackground,
                Aspect = Aspect.AspectFit,
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.End,
            };
            
            var backgroundContainer = new ContentView()
            {
                VerticalOptions = LayoutOptions.FillAndExpand,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Content = background,
            };
            
            AbsoluteLayout.SetLayoutFlags(backgroundContainer, AbsoluteLayoutFlags.All);

            // Fraction of the container height given to the background: 0.66 on phones, 0.8 on
            // other idioms.
            float backgroundSize = Device.Idiom == TargetIdiom.Phone ? 0.66f : 0.8f;
            
            // With all flags proportional, x=1 and y=1 anchor the box at the bottom-right and
            // width 1 fills the full width. On a phone 800 units tall, the box is 528 high and
            // sits at the bottom.
            AbsoluteLayout.SetLayoutBounds(backgroundContainer, new Rectangle(1, 
                1, 
                1, backgroundSize));

            // Placed near the top by Start alignment and a 120-unit top margin.
            var logoAndStack = new VerticalStack(antImg, logoImg, welcomeLabel)
            {
                VerticalOptions = LayoutOptions.Start,
                HorizontalOptions = LayoutOptions.Center,
                Margin = new Thickness(0, 120, 0, 0),
            };
            logoAndStack.SetLegacySpacing();
            antImg.Margin = new Thickness(0,0,0,20);
            logoImg.Margin = new Thickness(0,0,0,25);

            // Only Y is absolute. The bounds (0.5, 0, 1, 1) make the block cover the whole
            // container, centred horizontally, starting at y=0.
            AbsoluteLayout.SetLayoutFlags(logoAndStack, AbsoluteLayoutFlags.XProportional | AbsoluteLayoutFlags.WidthProportional | AbsoluteLayoutFlags.HeightProportional);
            AbsoluteLayout.SetLayoutBounds(logoAndStack, new Rectangle(0.5, 
                0, 
                1, 1));
            
            container.Children.Add(logoAndStack);

            var buttonsContainer = new VerticalStack(buttonStack)
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
            };
            // Tablets and desktops get a 50-unit margin on every side; phones get 20 on the sides
            // and top and 60 at the bottom.
            if (Device.Idiom != TargetIdiom.Phone)
            {
                buttonsContainer.Margin = new Thickness(50);
            }
            else
            {
                buttonsContainer.Margin = new Thickness(20, 20, 20, 60);
            }
            
            // Same full-cover bounds as the logo block; the inner stack's EndAndExpand option
            // moves the buttons toward the end.
            AbsoluteLayout.SetLayoutFlags(buttonsContainer, AbsoluteLayoutFlags.XProportional | AbsoluteLayoutFlags.WidthProportional | AbsoluteLayoutFlags.HeightProportional);
            AbsoluteLayout.SetLayoutBounds(buttonsContainer, new Rectangle(0.5,
                0,
                1, 1));
            
            container.Children.Add(buttonsContainer) ;
            
            container.Children.Add(backgroundContainer);

            // The background was added last and would otherwise draw over the others. Raising the
            // logo block and then the buttons puts both above it, with the buttons topmost.
            container.RaiseChild(logoAndStack);
            container.RaiseChild(buttonsContainer);
            
            // The NotConverter shows this layout only while AnyUserLogged is false, the reverse of
            // the list container.
            container.SetBinding(IsVisibleProperty, nameof(StartViewModel.AnyUserLogged), converter: Converters.InstancedValueConverter<Converters.NotConverter>.Instance);

            return container;
        }

        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();
            // Any other context type leaves the bar as it is.
            if (BindingContext is StartViewModel vm)
            {
                NavigationPage.SetHasNavigationBar(this, vm.AnyUserLogged);
            }
        }

        private static Label GetWelcomeLabel()
        {
            var label = new Label
            {
                FontSize = 20,
                TextColor = Color.White,
                FontFamily = TelleTixFonts.FontFamilyBold,
                HorizontalTextAlignment = TextAlignment.Center,
                HorizontalOptions = LayoutOptions.Center
            };
            label.Text = SR.Login_Start_Welcome;

            return label;
        }

        /// <summary>
        /// Returns dp as given, so CreateButton's height of 40 passes through unchanged.
        /// </summary>
        private static int AdaptSize(int dp)
        {
            
            return dp;
        }

        private static Image GetLogoImg()
        {
            var image = new Image
            {
                Source =  "assets/all/telletix.png",
                HeightRequest = 70,
                HorizontalOptions  = LayoutOptions.Start,
            };
            return image;
        }

        private static Image GetAntImg()
        {
            var size = 75;
            var image = new Image
            {
                Source = "assets/all/start_ant.png",

                WidthRequest = size,
                HeightRequest = size,
                HorizontalOptions = LayoutOptions.Start
            };
            return image;
        }

        private Button CreateButton(string text)
        {
            var button = new FormButton()
            {
                Text = text,
                CornerRadius = 10,
                BorderColor = GuiHelper.Colors.Accent,
                BorderWidth = 2,
                HeightRequest = AdaptSize(40),
                FontSize = GuiHelper.Styling.FormButtonFontSize,
                FontFamily = TelleTixFonts.FontFamilyBold,
                Padding = new Thickness(15, 0),
            };

            // Phones stretch the button to the full width; other idioms use a fixed width of 250,
            // centred.
            if (Device.Idiom == TargetIdiom.Phone)
            {
                button.HorizontalOptions = LayoutOptions.FillAndExpand;
            }
            else
            {
                button.WidthRequest = 250;
                button.HorizontalOptions = LayoutOptions.Center;
            }

            return button;
        }
    }
}
