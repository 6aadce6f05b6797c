/*
 * Template selectors for lists. One is a base that picks between two templates by item position.
 * The other two are generic selectors that give every item one shared template built from a cell
 * or view type.
 */
using System;
using TelleTix.Converters;
using Xamarin.Forms;

namespace TelleTix.Pages
{
    public abstract class ListPageTemplateSelectorBase : ListPageIndexTemplateSelectorBase
    {
        protected static DataTemplate Evenize(object item,
                                              BindableObject container,
                                              DataTemplate even,
                                              DataTemplate uneven)
        {
            return IsEven(item, container)
                       ? even
                       : uneven;
        }

        /// <summary>
        /// The lazy overload creates only the template that gets picked.
        /// </summary>
        protected static DataTemplate Evenize(object item,
                                              BindableObject container,
                                              Lazy<DataTemplate> even,
                                              Lazy<DataTemplate> uneven)
        {
            return IsEven(item, container)
                       ? even.Value
                       : uneven.Value;
        }

        /// <summary>
        /// True only for a non-negative odd index from GetIndex. The second item (index 1)
        /// therefore counts as even and the first (index 0) as uneven, and a negative index gives
        /// false.
        /// </summary>
        protected static bool IsEven(object item,
                                     BindableObject container)
        {
            var indexVal = GetIndex(item, container);
            return indexVal.index >= 0 && (indexVal.index % 2) == 1;
        }
    }

    public class TemplateSelector<T> : ListPageTemplateSelectorBase
        where T : Cell, new()
    {
        /// <summary>
        /// Static inside a generic class, so each cell type T has one template shared by every
        /// selector of that type.
        /// </summary>
        private static readonly DataTemplate Template = new DataTemplate(() => new T());

        protected override DataTemplate OnSelectTemplate(object item,
                                                         BindableObject container)
        {
            return Template;
        }
    }

    public class ViewTemplateSelector<T> : DataTemplateSelector
        where T : View, new()
    {
        /// <summary>
        /// Same sharing as above, per view type T, without the position logic of the base selector.
        /// </summary>
        private static readonly DataTemplate Template = new DataTemplate<T>();

        protected override DataTemplate OnSelectTemplate(object item,
                                                         BindableObject container)
        {
            return Template;
        }
    }
}
