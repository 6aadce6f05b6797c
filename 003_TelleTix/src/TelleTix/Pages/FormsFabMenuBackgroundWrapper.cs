/*
 * Hosts a FormsFabMenu in a view that becomes a full-size dimmed overlay while the menu is open
 * and shrinks to the bottom-right corner otherwise. Changes to the menu's IsOpened switch the
 * background and layout options, and a tap on the overlay closes the menu.
 */
using System;
using Xamarin.Forms;
using App.Extensions;

namespace TelleTix.Pages;

public class FormsFabMenuBackgroundWrapper : ContentView
{
    private readonly FormsFabMenu _ffmenu;

    public FormsFabMenuBackgroundWrapper(FormsFabMenu menu)
    {
        Margin = 0;
        Padding = 0;

        menu.VerticalOptions = LayoutOptions.EndAndExpand;
        menu.HorizontalOptions = LayoutOptions.EndAndExpand;

        _ffmenu = menu;
        Content = menu;

        UpdateBackground();

        _ffmenu.PropertyChanged += Menu_PropertyChanged;

        var tap = new TapGestureRecognizer();
        tap.Command = new Command(() =>
        {
            if (_ffmenu.IsOpened)
                _ffmenu.IsOpened = false;
        });

        // Matches the wrapper's visibility to the menu's, so a menu hidden for having no items
        // hides the overlay too.
        _ffmenu.MyWhenAnyPropertyChanged(nameof(_ffmenu.IsVisible)).Subscribe(x => IsVisible = x.IsVisible);

        GestureRecognizers.Add(tap);
    }

    void Menu_PropertyChanged(
        object sender,
        System.ComponentModel.PropertyChangedEventArgs e)
    {
        if (e.PropertyName == nameof(_ffmenu.IsOpened))
            UpdateBackground();
    }

    void UpdateBackground()
    {
        if (_ffmenu.IsOpened)
        {
            // 70% black dims the page behind the open menu; the fill options stretch the wrapper
            // so taps outside the menu reach the closing gesture.
            BackgroundColor = Color.Black.MultiplyAlpha(0.7);
            VerticalOptions = LayoutOptions.FillAndExpand;
            HorizontalOptions = LayoutOptions.FillAndExpand;
        }
        else
        {
            BackgroundColor = Color.Transparent;
            // While closed, the wrapper hugs the menu in the corner and leaves the rest of the
            // page uncovered.
            VerticalOptions = LayoutOptions.EndAndExpand;
            HorizontalOptions = LayoutOptions.EndAndExpand;
        }

    }

}
