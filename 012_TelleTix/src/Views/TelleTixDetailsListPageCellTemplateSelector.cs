/*
 * Chooses a cell template for each details-list item from the runtime type of its DetailsField.
 * Each template is created lazily in a static field on first use, and the same instance is then
 * returned on every later call and from every selector instance.
 */
using System;
using App.Core;
using TelleTix.Cells.Details;
using TelleTix.Controls.Models.DetailsFields;
using static TelleTix.GuiHelper;
using TelleTix.Cells;
using Xamarin.Forms;

namespace TelleTix.Views
    {
    public class TelleTixDetailsListPageCellTemplateSelector : DataTemplateSelector
        {
        private static readonly Lazy<DataTemplate> ImageCollectionFieldCell = new Lazy<DataTemplate>(() => new DataTemplate(typeof(TelleTixImageCollectionFieldCell)));
        private static readonly Lazy<DataTemplate> DetailsFieldImageCell = new Lazy<DataTemplate>(() => new DataTemplate(typeof(TelleTixDetailsFieldImageCell)));
        private static readonly Lazy<DataTemplate> DetailsFieldOneImageCell = new Lazy<DataTemplate>(() => new DataTemplate(typeof(Renlalix.Cells.TelleTixDetailsFieldOneImageCell)));
        private static readonly Lazy<DataTemplate> QrCodeCell = new Lazy<DataTemplate>(() => new DataTemplate(typeof(TelleTixQrCodeCell)));
        private static readonly Lazy<DataTemplate> ButtonFieldCell = new Lazy<DataTemplate>(() => new DataTemplate(typeof(TelleTixButtonFieldCell)));
        private static readonly Lazy<DataTemplate> ImageButtonFieldCell = new Lazy<DataTemplate>(() => new DataTemplate(typeof(TelleTixImageButtonFieldCell)));
        private static readonly Lazy<DataTemplate> DetailsFieldWithMarkupViewCell = new Lazy<DataTemplate>(() => new DataTemplate(typeof(TelleTixDetailsFieldWithMarkupViewCell)));
        private static readonly Lazy<DataTemplate> DetailsFieldViewCell = new Lazy<DataTemplate>(() => new DataTemplate(typeof(TelleTixDetailsFieldViewCell)));
        private static readonly Lazy<DataTemplate> DetailsFieldHtmlViewCell = new Lazy<DataTemplate>(() => new DataTemplate(typeof(TelleTixDetailsFieldHtmlViewCell)));
        private static readonly Lazy<DataTemplate> DetailsSectionFieldCell = new Lazy<DataTemplate>(() => new DataTemplate(typeof(TelleTixDetailsSectionFieldViewCell)));
        private static readonly Lazy<DataTemplate> DetailsFieldTwoImageCell = new Lazy<DataTemplate>(() => new DataTemplate(typeof(TelleTixDetailsFieldTwoImageCell)));

        protected override DataTemplate OnSelectTemplate(object item, BindableObject container)
            {
            DataTemplate result;

            // Items that are not a DetailsField get no template, and null is returned for them.
            if (!(item is DetailsField details))
                {
                return null;
                }

            // The type tests run in a fixed order and the first match wins. A type that passes
            // more than one test, for example one that is both an ImageButtonField and a
            // ButtonField, gets the earlier template, so reordering these branches changes which
            // cell such an item uses.
            if (details is TwoImageField)
                {
                result = DetailsFieldTwoImageCell.Value;
                }
            else if (details is OneImageField)
                {
                result = DetailsFieldOneImageCell.Value;
                }
            else if (details is ImageField)
                {
                result = DetailsFieldImageCell.Value;
                }
            else if (details is ImageCollectionField)
                {
                result = ImageCollectionFieldCell.Value;
                }
            else if (details is DetailsSectionField)
                {
                result = DetailsSectionFieldCell.Value;
                }
            else if (details is QrCodeField)
                {
                result = QrCodeCell.Value;
                }
            else if (details is ImageButtonField)
                {
                result = ImageButtonFieldCell.Value;
                }
            else if (details is ButtonField)
                {
                result = ButtonFieldCell.Value;
                }
            else if (details is DetailsFieldWithMarkup)
                {
                result = DetailsFieldWithMarkupViewCell.Value;
                }
            else if (details is DetailsFieldWithHtml)
                {
                result = DetailsFieldHtmlViewCell.Value;
                }
            else
                {
                result = DetailsFieldViewCell.Value;
                }

            return result;
            }
        }
    }
