/*
 * Shows one exchange pair from a group of two rate records and opens its offers page when tapped.
 * The constructor picks the record with rate type 1 as Item and the one with rate type 0 as
 * CounterItem, then builds the icons, the title text and a min–max rate range. Navigate may swap
 * the two records so the chosen buy or sell currency lands on the expected side. Equality compares
 * rates, so a changed rate makes a new, unequal item.
 */
using System;
using System.Linq;
using App.Core.Mvvm;
using TelleTix.Core.Extensions;
using IO.Swagger.Model;
using DynamicData;
using TelleTix.Controls.Models.FormFields;
using Xamarin.Forms;
using TelleTix.Extensions;
using System.Threading.Tasks;

namespace TelleTix.ViewModels.TelsaNex
{
    public class ListItem : DetailsListItemBase
    {
        /// <summary>
        /// Filter currencies passed in from the list page; Navigate reads them, and an empty value
        /// means no preference.
        /// </summary>
        private readonly string _buyCurrency;
        private readonly string _sellCurrency;

        public TalvoTorWebModelsTelsaNexExchangeTypeModel Item { get; set; }
        
        public TalvoTorWebModelsTelsaNexExchangeTypeModel CounterItem { get; set; }

        private ImageSource toimagePath;
        public ImageSource ToImagePath
        {
            get => toimagePath;
            set => SetProperty(ref toimagePath, value);
        }

        public ListItem(IGroup<TalvoTorWebModelsTelsaNexExchangeTypeModel, string> g, string buyCurrency, string sellCurrency)
        {
            _buyCurrency = buyCurrency;
            _sellCurrency = sellCurrency;

            // First throws if the group has no record of a rate type; the list page only builds
            // items for groups holding one record of each type.
            var item = g.List.Items.First(x => x.RateType == 1);
            var cItem = g.List.Items.First(x => x.RateType == 0);

            Item = item;
            CounterItem = cItem;

            ImagePath = item.GetFromIcon();
            ToImagePath = item.GetToIcon();
            var text = item.GetName();

            // The text is worked out once at construction, so the delegate always returns the same
            // span.
            FormattedTextFunc = delegate
            {
                return new FormattedString
                {
                    Spans =
                    {
                        new Span { Text = text },
                    }
                };
            };

            // The detail line shows the lowest rate, then the highest: rates 2.5 and 3.1 give
            // "(2.5 - 3.1)".
            var buy = g.List.Items.Min(x => x.LastRate);
            var sell = g.List.Items.Max(x => x.LastRate);
            FormattedDetailsFunc = delegate
            {
                return new FormattedString
                {
                    Spans =
                    {
                        new Span { Text = $"({buy} - {sell})" },
                    }
                };
            };
        }

        protected override Task Navigate()
        {
            var item = Item;
            var cItem = CounterItem;

            // The buy currency wins when both are set; the sell currency is checked only when the
            // buy currency is empty.
            if (!string.IsNullOrEmpty(_buyCurrency))
            {
                // If this record pays out the wanted buy currency, the counter record is opened as
                // the main one instead.
                if (Item.GetOutName() == _buyCurrency)
                {
                    item = CounterItem;
                    cItem = Item;
                }
            }
            else if (!string.IsNullOrEmpty(_sellCurrency))
            {
                if (Item.GetInName() == _sellCurrency)
                {
                    item = CounterItem;
                    cItem = Item;
                }
            }

            return Navigation.PushAsync<QueriesSingle>((v, page) =>
            {
                v.Item = item;
                v.CounterItem = cItem;
            }, false);
        }

        public override bool Equals(object obj)
        {
            if (!(obj is ListItem item)) return false;

            // Id plus both rates are compared, so the same pair with a new rate counts as a
            // different item.
            return Item?.Id == item.Item?.Id && Item?.LastRate == item.Item?.LastRate && CounterItem?.LastRate == item.CounterItem?.LastRate;
        }

        public override int GetHashCode()
        {
            // A constant hash fits Equals, since items that compare equal always hash alike, and
            // Equals decides between them.
            return 0;
        }
    }
}
