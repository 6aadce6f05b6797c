/*
 * Builds a floating action menu: a round toggle button at the bottom right, with a stack of item
 * rows above it that is rebuilt from the bound Items collection. Every property change goes
 * through OnPropertyChanged to a small update method, so setting a property from code has the same
 * effect as setting it through a binding. Toggling IsOpened rotates the button and fades the item
 * stack in or out. ShowAll instead hides the toggle and shows every item all the time. The control
 * is visible only while Items has at least one entry, and disabling it closes the menu and turns
 * the button grey.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;
using App.Core.Controls;

namespace TelleTix.Pages;

/// <summary>
/// Floating Action Button with a bottom right button that toggles a menu.
/// Menu is animated in and shown when pressed.
/// </summary>
public class FormsFabMenu : VerticalStack
{
    #region Constants

    private static readonly int ItemMarginRight = 7;
    /// <summary>
    /// Image sizes passed to RoundBtn: 25 for normal item rows and 35 when ShowAll is on.
    /// </summary>
    private const int ItemImgSize = 25;
    private const int ShowAllItemImgSize = 35;
    /// <summary>
    /// The first RoundBtn argument for item buttons in toggled mode; show-all mode passes 60, the
    /// same value the toggle button uses.
    /// </summary>
    private const int ItemBtnSize = 45;

    /// <summary>
    /// Milliseconds for both the rotation and the fade, so the two animations end together.
    /// </summary>
    private const int Duration = 250;
    /// <summary>
    /// Rotation of the toggle button in degrees while open; closing animates it back to 0.
    /// </summary>
    private const int RotationAngle = -135;

    #endregion

    #region Layout
    /// <summary>
    /// Holds one row per item and starts hidden at opacity 0; UpdateIsOpened or UpdateShowAll makes
    /// it visible.
    /// </summary>
    private readonly StackLayout _layout;
    private readonly RoundBtn _menuBtn;
    #endregion

    public FormsFabMenu()
    {
        SetLegacySpacing();

        Padding = FormsFab.LayoutPadding;
        // UpdateIsMenuVisible turns this on once Items has entries.
        IsVisible = false;

        // The stack is added before the button, so the items sit above the toggle.
        _layout = CreateMenuLayout();
        Add(_layout);

        _menuBtn = CreateMenuBtn();
        Add(_menuBtn);
    }

    #region Bindable properties

    public static readonly BindableProperty ItemsProperty = BindableProperty.Create(
        propertyName: nameof(Items),
        returnType: typeof(ObservableCollection<FabMenuItem>),
        declaringType: typeof(FormsFabMenu));

    public static readonly BindableProperty ColorNormalProperty = BindableProperty.Create(
        propertyName: nameof(ColorNormal),
        returnType: typeof(Color),
        declaringType: typeof(FormsFabMenu),
        defaultValue: Color.White);

    public static readonly BindableProperty ShowAllProperty = BindableProperty.Create(
        propertyName: nameof(ShowAll),
        returnType: typeof(bool),
        declaringType: typeof(FormsFabMenu),
        defaultValue: false);

    public static readonly BindableProperty ColorPressedProperty = BindableProperty.Create(
        propertyName: nameof(ColorPressed),
        returnType: typeof(Color),
        declaringType: typeof(FormsFabMenu),
        defaultValue: Color.White);

    public static readonly BindableProperty ImageNameProperty = BindableProperty.Create(
        propertyName: nameof(ImageName),
        returnType: typeof(ImageSource),
        declaringType: typeof(FormsFabMenu));

    public static readonly BindableProperty IsOpenedProperty = BindableProperty.Create(
        propertyName: nameof(IsOpened),
        returnType: typeof(bool),
        declaringType: typeof(FormsFabMenu),
        defaultValue: false);

    #endregion

    #region Properties

    public ObservableCollection<FabMenuItem> Items
    {
        get => (ObservableCollection<FabMenuItem>)GetValue(ItemsProperty);
        set => SetValue(ItemsProperty, value);
    }

    public Color ColorNormal
    {
        get => (Color)GetValue(ColorNormalProperty);
        set => SetValue(ColorNormalProperty, value);
    }

    public bool ShowAll
    {
        get => (bool)GetValue(ShowAllProperty);
        set => SetValue(ShowAllProperty, value);
    }

    public Color ColorPressed
    {
        get => (Color)GetValue(ColorPressedProperty);
        set => SetValue(ColorPressedProperty, value);
    }

    public ImageSource ImageName
    {
        get => (ImageSource)GetValue(ImageNameProperty);
        set => SetValue(ImageNameProperty, value);
    }

    public bool IsOpened
    {
        get => (bool)GetValue(IsOpenedProperty);
        set => SetValue(IsOpenedProperty, value);
    }

    #endregion

    /// <summary>
    /// Handles the inherited IsVisible and IsEnabled as well as the control's own bindable
    /// properties.
    /// </summary>
    protected override void OnPropertyChanged(string propertyName = null)
    {
        base.OnPropertyChanged(propertyName);

        switch (propertyName)
        {
            case nameof(Items):
                UpdateItems();

                // Later adds and removes on the new collection trigger a rebuild; a null
                // collection leaves the stack empty.
                if (Items != null)
                Items.CollectionChanged += (s, a) => UpdateItems();

                break;

            case nameof(ColorNormal):
                UpdateColor();
                break;

            case nameof(ImageName):
                UpdateImage();
                break;

            case nameof(IsOpened):
                UpdateIsOpened();
                break;

            // Reapplies the item-count rule, so any IsVisible set from outside is put straight
            // back to match Items.
            case nameof(IsVisible):
                UpdateIsMenuVisible();
                break;

            case nameof(ShowAll):
                UpdateShowAll();
                break;

            case nameof(IsEnabled):
                // Disabling forces the menu closed, which starts the closing animation, and then
                // greys the button.
                if (!IsEnabled) IsOpened = false;
                UpdateColor();
                break;
        }
    }

    private void UpdateColor()
    {
        // A disabled menu is light grey whatever ColorNormal holds.
        var color = IsEnabled ? ColorNormal : Color.LightGray;
        _menuBtn.BtnBackgroundColor = color;
    }

    private void UpdateImage()
    {
        _menuBtn.Source = ImageName;
    }

    private async void UpdateIsOpened()
    {
        // Stopping any rotate or fade still running lets a quick second toggle start from the
        // current position.
        _menuBtn.CancelAnimations();
        _layout.CancelAnimations();

        // In show-all mode the stack stays fully shown, so no animation applies.
        if (ShowAll) return;

        var visible = IsEnabled && IsOpened;

        var deg = visible ? RotationAngle : 0;
        var opacity = visible ? 1 : 0;

        if (visible)
        {
            // The stack is made visible before the fade-in so the fade can be seen.
            _layout.IsVisible = true;
        }

        // RotateTo and FadeTo return true when cancelled, so All(x => !x) means both animations
        // finished. Only then, and only when closing, is the faded stack hidden. For example, if
        // the menu is opened and closed within 250 ms, the opening animations are cancelled and
        // the closing call alone hides the stack.
        if ((await Task.WhenAll(
                    _menuBtn.RotateTo(deg, Duration),
                    _layout.FadeTo(opacity, Duration)
                )
                .ConfigureAwait(true)
             ).All(x => !x) && !visible)
        {
            // Checked again after the await, because IsOpened or IsEnabled may have changed during
            // the animation.
            if (!IsEnabled || !IsOpened) _layout.IsVisible = false;
        }
    }

    private void UpdateIsMenuVisible()
    {
        // A null or empty Items gives false, so an empty menu takes no space.
        IsVisible = Items?.Any() == true;
    }

    private void UpdateShowAll()
    {
        // Turning show-all off leaves the stack hidden at opacity 0 until the menu is next opened.
        _menuBtn.IsVisible = !ShowAll;

        // Rows are rebuilt because show-all mode drops the labels and uses larger buttons.
        UpdateItems();

        _layout.Opacity = ShowAll ? 1 : 0;
        _layout.IsVisible = ShowAll;
    }


    private void UpdateItems()
    {
        // Each call recreates every row view and its tap handler from scratch.
        _layout.Children.Clear();

        if (Items != null)
        {
            foreach (var item in Items)
            {
                _layout.Children.Add(CreateMenuItem(item));
            }
        }

        UpdateIsMenuVisible();
    }

    private View CreateMenuItem(FabMenuItem item)
    {
        var itemLayout = new HorizontalStack()
        {
            HorizontalOptions = LayoutOptions.End,
        };

        if (!ShowAll)
        {
            var lblBtn = CreateMenuItemLabel(item);
            itemLayout.Add(lblBtn);
        }

        var fabBtn = CreateMenuItemFab(item);
        itemLayout.Add(fabBtn);

        itemLayout.Margin = new Thickness(0, 0, ItemMarginRight, 0);

        var tap = new TapGestureRecognizer();
        // The whole row, label included, responds to taps. A disabled menu ignores them; otherwise
        // the toggled menu closes before the command runs with a null parameter.
        tap.Tapped += (s, a) =>
        {
            if (!IsEnabled) return;
            if (!ShowAll) IsOpened = false;
            item.Command?.Execute(null);
        };

        itemLayout.GestureRecognizers.Add(tap);

        return itemLayout;
    }

    private static View CreateMenuItemLabel(FabMenuItem item)
    {
        // The inner frame pads the text by 5; the outer frame adds rounded corners and a 6-unit
        // gap before the item button.
        var content = new Frame
        {
            Padding = 5d,
            BackgroundColor = GuiHelper.Colors.FabMenuItemLabelBackgound,
            VerticalOptions = LayoutOptions.Center,
            HasShadow = false,

            Content = new Label
            {
                Text = item.Detail,
                VerticalOptions = LayoutOptions.Center,

                LineBreakMode = LineBreakMode.NoWrap,
                VerticalTextAlignment = TextAlignment.Center,
                HorizontalTextAlignment = TextAlignment.Center,

                TextColor = GuiHelper.Colors.FabMenuItemLabelTextColor,

                FontSize = GuiHelper.Styling.FabMenuItemLabelTextSize,
                FontFamily = GuiHelper.Styling.FabMenuItemFontFamily,
            },
        };

        var frame = new Frame
        {
            VerticalOptions = LayoutOptions.Center,
            BackgroundColor = GuiHelper.Colors.FabMenuItemLabelBackgound,
            CornerRadius = 5,
            Padding = 0,
            Content = content,
            Margin = new Thickness(0, 0, 6, 0)
        };

        return frame;
    }

    private RoundBtn CreateMenuBtn()
    {
        var btn = new RoundBtn(60, 25);

        var tap = new TapGestureRecognizer();
        // The tap only flips IsOpened; the animation and colour follow through OnPropertyChanged.
        tap.Tapped += (sender, e) =>
        {
            if (!IsEnabled) return;
            IsOpened = !IsOpened;
        };

        btn.GestureRecognizers.Add(tap);

        btn.HorizontalOptions = LayoutOptions.End;
        btn.VerticalOptions = LayoutOptions.End;

        return btn;
    }

    private View CreateMenuItemFab(FabMenuItem item)
    {
        var margin = ShowAll ? 60 : ItemBtnSize;
        var size = ShowAll ? ShowAllItemImgSize : ItemImgSize;

        var btn = new RoundBtn(margin, size)
        {
            HorizontalOptions = LayoutOptions.End,
            Source = item.ImageName,
            BtnBackgroundColor = GuiHelper.Colors.FabMenuItemBackgound
        };

        return btn;
    }

    private static StackLayout CreateMenuLayout()
    {
        // Opacity 0 makes the first open fade in from nothing; the bottom margin separates the
        // last row from the toggle button.
        var layout = new StackLayout
        {
            IsVisible = false,
            Opacity = 0,
            Margin = new Thickness(0, 0, 0, 10),

            Spacing = 10,
        };

        return layout;
    }
}
