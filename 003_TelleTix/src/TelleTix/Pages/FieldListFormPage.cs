/*
 * Renders each FormPart in the bound view model's Fields as a view in the base page's stack, and
 * picks each view type from the field's runtime type. The page rebuilds every view on a context
 * change and then follows the collection, adding pure appends one by one and rebuilding for any
 * other change.
 */
namespace TelleTix.Pages;

using TelleTix.ViewModels;
using System.Collections.Specialized;
using System.Linq;
using System.Runtime.CompilerServices;
using Xamarin.Forms;
using Controls.Models;

public class FieldListFormPage : FieldListPageBase
{
    protected override void OnBindingContextChanged()
    {
        base.OnBindingContextChanged();
        var vm = ViewModel;
        if (vm == null) return;
        UpdateFormFields();
        vm.Fields.CollectionChanged += Fields_CollectionChanged;
    }
    
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    private void UpdateFormFields()
    {
        ClearChildren();
        var vm = ViewModel;
        if (vm == null) return;
        foreach (var field in vm.Fields)
        {
            AddFormField(field);
        }
    }
    
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    private void AddFormField(FormPart field)
    {
        AddChild(CreateView(field));
    }
    
    /// <summary>
    /// Variant for templates: T decides the view type, and the context is bound to the given path
    /// instead of being set directly.
    /// </summary>
    public static View CreateView<T>(string binding) where T : FormPart
    {
        var v = Core.Attributes.InputViewTypeAttribite.CreateViewForField( typeof(T));
        v.SetBinding(BindingContextProperty, new Binding(binding));
        return v;
    }
    protected static View CreateView(object field)
    {
        var v = Core.Attributes.InputViewTypeAttribite.CreateViewForField(field.GetType());
        v.BindingContext = field;
        return v;
    }

    private void Fields_CollectionChanged(object? sender, NotifyCollectionChangedEventArgs e)
    {
        // An Add whose start index equals the child count is a pure append, e.g. with 3 views
        // shown, an item added at index 3. Middle inserts, removals and resets all rebuild.
        if (e.Action == NotifyCollectionChangedAction.Add && e.NewStartingIndex == GetCount())
        {
            foreach (var field in e.NewItems!.OfType<FormPart>())
            {
                AddFormField(field);
            }
        }
        else
        {
            UpdateFormFields();
        }
    }

    private FormViewModelBase? ViewModel => BindingContext as FormViewModelBase;
}
