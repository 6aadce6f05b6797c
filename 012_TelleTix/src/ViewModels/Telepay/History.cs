/*
 * Shows Telepay payment history for a chosen period as a list. The view model turns the model's
 * payment collection into list items, pairing each payment with its contractor by Id, and sorts
 * them by Stamp, newest first. Each item builds its title and detail text through functions, shows
 * a contractor icon and a status image, offers a copy action, and opens the payment page when
 * tapped. SetupModel hands the period to the model.
 */
using System;
using System.Linq;
using TelleTix.Pages;
using IO.Swagger.Model;
using TalvoTor.Api.Core.Telepay;
using DynamicData;
using System.Reactive;
using System.Threading.Tasks;
using DynamicData.Binding;
using TelleTix.Extensions;
using TelleTix.Models.Telepay;
using Xamarin.Forms;
using TelleTix.Cells;
using App.Utils.Extensions;

namespace TelleTix.ViewModels.Telepay
{
    [RegisterViewAttribite(typeof(ListPage<TelleTixAvatarThreeRowTemplateSelector>))]
    public class History : PeriodListViewModelBase<HistoryListItem, HistoryModel>
    {
        public History()
        {
            UseCached = true;
            Title = Resx.SR.Telepay_History_Title;
            IsPullToRefreshEnabled = true;

            // The period starts three months before the current local time. For example, opened on
            // 15 June it starts on 15 March. SetupModel later converts it to UTC.
            from = DateTime.Now.AddMonths(-3);
        }

        protected override void BindModel()
        {
            // Items are sorted by the payment's Stamp, even though each row shows the later of its
            // Completed and Stamp times.
            var d = Model.Payments.Connect().MyTransform(p =>
            {
                // When no contractor matches the payment, null is passed, and the details line
                // shows no contractor name.
                return new HistoryListItem(p, Model.Contractors.FirstOrDefault(x => x.Id == p.Contractor));
            }, false).Sort(SortExpressionComparer<HistoryListItem>.Descending(x => x.Item.Stamp), SortOptions.None,
                null, null, 50);
            SetSourceItems(d);

            base.BindModel();
        }

        protected override void SetupModel()
        {
            // Local period bounds are converted to UTC before the model queries with them. One day
            // is added so the To date is inclusive, as in the other period lists.
            Model.From = From.ToUniversalTime();
            Model.To = To.AddDays(1).ToUniversalTime();
        }
    }

    public class HistoryListItem : DetailsListItemBase
    {
        public long Id { get; set; }

        public TalvoTorWebModelsTelepayPayment Item { get; set; }

        public HistoryListItem(TalvoTorWebModelsTelepayPayment p, ShortContractor contractor)
        {
            Id = p.Id;
            // Builds the title on demand: the payment source followed by a tab, then the bold
            // amount and currency.
            FormattedTextFunc = () =>
            {
                var span = new Span();
                span.Text = p.Source + "\t";
                span.FontSize = QuaritroStyling.SmallFontSize;
                span.TextColor = GuiHelper.Colors.ListItemDetailTextColor;

                var span1 = new Span();
                span1.Text = p.Amount.Format() + " " + p.Currency;
                // Negative amounts are red, while zero and positive amounts are green. For
                // example, -5 is red and 0 is green.
                span1.TextColor = p.Amount < 0 ? Color.Red : Color.Green;
                span1.FontSize = QuaritroStyling.SmallFontSize;
                span1.FontAttributes = FontAttributes.Bold;

                var ret = new FormattedString();
                ret.Spans.Add(span);
                ret.Spans.Add(span1);

                return ret;
            };

            // If Stamp is 10:00 and Completed is 10:05, the row shows 10:05. If Completed is equal
            // or earlier, Stamp is shown.
            var d = p.Completed > p.Stamp ? p.Completed : p.Stamp;

            DateText = d.LocalPrettify();
            FormattedDetailsFunc = () =>
            {
                var span = new Span
                {
                    Text = contractor?.Name
                };
                span.FontSize = QuaritroStyling.SmallFontSize;
                span.TextColor = GuiHelper.Colors.ListItemSubdetailsTextColor;

                // The wallet currency comes from the payment source, not from the payment's
                // Currency field. The leading space separates it from the contractor name, so with
                // no contractor the line starts with that space.
                var wallet = " " + p.Source.GetCurrency();
                var span1 = new Span { Text = wallet };
                span1.FontSize = QuaritroStyling.SmallFontSize;
                span1.TextColor = GuiHelper.Colors.ListItemTitleTextColor;
                span1.FontAttributes = FontAttributes.Bold;

                var x = new FormattedString();
                x.Spans.Add(span);
                x.Spans.Add(span1);

                return x;
            };

            // The icon is set only when the contractor has a logo; otherwise ImagePath is left
            // unset here.
            if (contractor?.Logo != null)
            {
                ImagePath = contractor.GetIcon();
            }

            Item = p;
            StatusImage = p.GetStatusImage();

            // The copy action passes the whole payment as its command parameter.
            AddContextAction(new MenuItem
            {
                Text = Resx.SR.Telepay_History_Copy,
                Command = NavigationHelper.CopyTelepayPayment,
                CommandParameter = p,
            });

            ImageCacheDuration = ForeverImageCacheDuration;
        }

        protected override Task Navigate()
        {
            // The payment page gets both the contractor and the payment Id before it is pushed,
            // without animation.
            return Navigation.PushAsync<TelleTix.ViewModels.Telepay.Payment>((v, page) =>
            {
                v.ContractorId = Item.Contractor;
                v.Id = Id;
            }, animated: false);
        }

        public override bool Equals(object obj)
        {
            // Items are equal only by Id. For null or any other type, the Id is compared with
            // null, which gives false.
            return Id == (obj as HistoryListItem)?.Id;
        }

        public override int GetHashCode()
        {
            return 0;
        }
    }
}
