/*
 * Base page that lays out form field views in a padded stack inside a scroll view, with a toolbar
 * for the view model's floating field below it. Subclasses change the stack only through AddChild,
 * ClearChildren and GetCount. The whole content stays hidden until DataInitiated is true.
 */
namespace TelleTix.Pages;

using Converters;
using System.Runtime.CompilerServices;
using global::App.Core.Controls;
using static TelleTix.GuiHelper;
using Xamarin.Forms;

public abstract class FieldListPageBase : PageBase
{
    private readonly StackLayout _layout;

    protected FieldListPageBase()
    {
        _layout = new StackLayout
        {
            Padding = Styling.PagePagging,
            Spacing = Styling.FormFieldSpacing
        };

        var scroll = new ScrollView
        {
            VerticalOptions = LayoutOptions.FillAndExpand,
            Content = _layout
        };
        // Bottom padding of 70 follows MainActionVisible and leaves space under the last field
        // while the main action is visible.
        scroll.SetBinding(Xamarin.Forms.Layout.PaddingProperty, nameof(ViewModels.FormViewModelBase.MainActionVisible),
            converter: InstancedValueConverter<FabToPaddingConverter>.Instance);

        var toolbar = new Frame
        {
            Padding = 0,
            VerticalOptions = LayoutOptions.End
        };
        // The toolbar shows only while BottomFloatingField is set, and its content is the view
        // built from that value.
        toolbar.SetBinding(IsVisibleProperty, nameof(ViewModels.FormViewModelBase.BottomFloatingField), converter: InstancedValueConverter<NotNullConverter>.Instance);
        toolbar.SetBinding(ContentView.ContentProperty, nameof(ViewModels.FormViewModelBase.BottomFloatingField),
            converter: InstancedValueConverter<BfvConverter>.Instance);
        
        var layout = new VerticalStack(scroll, toolbar)
        {
            VerticalOptions = LayoutOptions.FillAndExpand
        };
        layout.SetBinding(IsVisibleProperty, nameof(ViewModels.FormViewModelBase.DataInitiated));
        SetContent(layout);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    protected void AddChild(View v)
    {
        _layout!.Children.Add(v);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    protected void ClearChildren()
    {
        _layout!.Children.Clear();
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    protected int GetCount()
    {
        return _layout!.Children.Count;
    }
}
