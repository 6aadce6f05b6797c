/*
 * Template selector for the file list: every item gets the same FilesListItemCell template,
 * created once on first use and shared by all selector instances.
 */
using System;
using static TelleTix.GuiHelper;
using TelleTix.Pages;
using Xamarin.Forms;

namespace TelleTix.Views.Telepay
{
    public class FilesListTemplateSelector : ListPageTemplateSelectorBase
    {
        protected static readonly Lazy<DataTemplate> Template = 
            new Lazy<DataTemplate>(() => new DataTemplate(() => new FilesListItemCell(Styling.ListItemImageSize)));

        protected override DataTemplate OnSelectTemplate(object item, BindableObject container) =>
            Template.Value;
    }
}
