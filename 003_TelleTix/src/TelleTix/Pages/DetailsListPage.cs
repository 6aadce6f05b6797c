/*
 * Shows a view model's Fields as a list that cannot hold a selection, with every row drawn by one
 * shared template of type T. Below the list sits a toolbar that appears only while
 * BottomFloatingField is set and holds the view built from that value.
 */
namespace TelleTix.Pages;

using global::App.Core.Controls;
using Converters;
using Xamarin.Forms;


public class DetailsListPage<T> : PageBase where T : DataTemplate, new()
{
    protected ListView List { get; set; }
    /// <summary>
    /// The field is static, so every page built with the same T shares this one template instance.
    /// </summary>
    private static readonly T Dts = new();

    public DetailsListPage()
    {
        List = new ListView(ListViewRecycle)
        {
            IsPullToRefreshEnabled = false,
            ItemTemplate = Dts,
            HasUnevenRows = true,
            SeparatorVisibility = SeparatorVisibility.None,
            VerticalOptions = LayoutOptions.FillAndExpand
        };
        List.SetBinding(ListView.ItemsSourceProperty, nameof(ViewModels.FormViewModelBase.Fields));

        // The selection is cleared at once, so no row stays selected.
        List.ItemSelected += delegate(object? sender, SelectedItemChangedEventArgs e)
        {
            ((ListView)sender)!.SelectedItem = null;
        };

        var toolbar = new Frame
        {
            Padding = (Thickness)0,
            VerticalOptions = LayoutOptions.End
        };
        toolbar.SetBinding(IsVisibleProperty, nameof(ViewModels.FormViewModelBase.BottomFloatingField),
            converter: InstancedValueConverter<NotNullConverter>.Instance);
        toolbar.SetBinding(ContentView.ContentProperty, nameof(ViewModels.FormViewModelBase.BottomFloatingField),
            converter: InstancedValueConverter<BfvConverter>.Instance);
        var layout = new VerticalStack(List, toolbar)
        {
            VerticalOptions = LayoutOptions.StartAndExpand
        };
        SetContent(layout);
    }
}
