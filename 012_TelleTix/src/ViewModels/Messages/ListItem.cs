using System;
using System.Threading.Tasks;
using IO.Swagger.Model;
using TelleTix.Cells;
using TelleTix.Extensions;
using TelleTix.ImageHelper;
using Xamarin.Forms;

namespace TelleTix.ViewModels.Messages
{
    public class ListItem : DetailsListItemBase
    {
        public long Id { get; set; }
        public string Corr { get; set; }
        public DateTime SentDate { get; set; }

        public TalvoTorWebModelsMessagesMessage Item { get; set; }

        public ListItem(TalvoTorWebModelsMessagesMessage p) : base()
        {
            Item = p;

            Id = p.Id;
            SentDate = p.SentDate;

            ImagePath = p.GetCorrIcon();

            Corr = p.GetCorrText();

            DateText = p.SentDate.LocalPrettify();

            // Both branches currently build the same title and detail functions.
            if (p.IsIncome && p.IsNew)
            {
                FormattedTextFunc = () => p.GetCorrListItemTitle();
                FormattedDetailsFunc = () => p.GetListDetail();
            }
            else
            {
                FormattedTextFunc = () => p.GetCorrListItemTitle();
                FormattedDetailsFunc = () => p.GetListDetail();
            }
        }

        protected override Task Navigate()
        {
            // Opens the details page for this message by its Id.
            return Navigation.PushAsync<Details>((v, page) => v.Id = Id);
        }

        public override bool Equals(object obj)
        {
            var other = obj as ListItem;

            // Equality covers Id and the unread flag only, so an item whose IsNew changes compares
            // unequal and its row is replaced.
            return Id == other?.Id && Item.IsNew == other.Item.IsNew;
        }

        public override int GetHashCode()
        {
            // A constant hash keeps hashing consistent with Equals, since Id and IsNew can both
            // change, but every item falls in one bucket.
            return 0;
        }
    }
}
