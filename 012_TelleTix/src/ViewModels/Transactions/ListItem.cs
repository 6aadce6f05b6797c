/*
 * Represents one transaction row in the transaction lists, built from an API transaction with its
 * icon, date text and amount line computed once in the constructor. Two rows are equal when Id and
 * SystemId match, which the lists rely on to drop duplicates and to find a row's position. Tapping
 * a row opens the details page for that transaction.
 */
using System;
using System.Threading.Tasks;
using IO.Swagger.Model;
using TelleTix.Core.Model;
using TelleTix.Extensions;
using static TelleTix.ImageHelper;
using TelleTix.Models.Transactions;
using TelleTix.ViewModels.Transactions.Details;
using TelleTix.ViewModels.Credit;
using TelleTix.Core;
using TelleTix.Core.Dialogs;
using Xamarin.Forms;

namespace TelleTix.ViewModels.Transactions
{
    public class ListItem : DetailsListItemBase
    {
        private Xamarin.Forms.FormattedString _remainsText;
        public Xamarin.Forms.FormattedString RemainsText
        {
            get => _remainsText;
            set => SetProperty(ref _remainsText, value);
        }

        public long Id { get; set; }
        public int SystemId { get; set; }
        public DateTime Date { get; set; }
        public TimeSpan RemainsTillCreditEnd { get; set; }
        public TalvoTorWebModelsTransactionsTransaction Item { get; set; }

        /// <summary>
        /// The correspondent's icon and name over the signed amount and the purpose.
        /// </summary>
        public ListItem(QuaritroUserModel user, TalvoTorWebModelsTransactionsTransaction p)
        {
            Id = p.Id;
            SystemId = p.SystemId;
            Date = p.CreateDate;
            Item = p;
            ImagePath = ImageExtensions.GetCorrIcon(p.CorrWmid);
            DateText = p.CreateDate.LocalPrettify();
            // The title is supplied as a delegate, so it is produced when the base class asks for
            // it rather than here.
            FormattedTextFunc = () => p.GetCorrListItemTitle();
            var amount = global::App.Utils.Extensions.StringFormatExtensions.Format(p.Amount);
            // The sign comes from IsIncome, so an income with purpose Gift reads "+<amount> Gift"
            // and an outgoing payment "-<amount> Gift".
            Details = $"{(p.IsIncome ? "+" : "-")}{amount} {p.Purpose}";
        }

        public override bool Equals(object obj)
        {
            if (!(obj is ListItem p)) return false;

            // Date, amount and other fields play no part in equality, so a re-fetched copy of a
            // transaction counts as the same row.
            return p.Id == Id && p.SystemId == SystemId;
        }
        public override int GetHashCode()
        {
            // A constant hash keeps equal rows with equal hashes, consistent with Equals;
            // hash-based collections then separate rows by Equals alone.
            return 0;
        }

        protected override Task Navigate()
        {
            return Navigation.PushAsync<Details.Index>((v, page) =>
            {
                v.Id = Id;
                // The details page gets the row's Id, plus a pseudo purse built from the SystemId
                // and the purse of the original transaction.
                v.PseudoPurse = new TalvoTor.Api.Core.PseudoPurses.PseudoPurseId(SystemId, Item.Purse);
            });
        }
    }
}
