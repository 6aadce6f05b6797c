/*
 * Produces the title line for list rows that show a correspondent. Each overload pulls an
 * identifier and a nickname from its own model and passes them to the shared builder, which
 * prefers the nickname. The builder wraps the chosen text in one bold span sized for list titles.
 * Two further methods build the second line for invoice rows and credit line rows.
 */
using App.Utils.Extensions;
using IO.Swagger.Model;
using Xamarin.Forms;

namespace TelleTix.Extensions
{
    public static class GetCorrListItemTitleExtensions
    {
        /// <summary>
        /// Both "n/a" and a blank nickname fall back to the identifier. For example, ("123", "n/a")
        /// gives "123", while ("123", "shop") gives "shop".
        /// </summary>
        public static string  GetCorrListItemTitleString(this string wmid, string nick)
        {
            if (nick == "n/a") nick = null;
            if (string.IsNullOrWhiteSpace(nick)) return wmid;
            return nick;
        }

        public static FormattedString GetCorrListItemTitle(string wmid, string nick)
        {
            // A single span, so the whole title shares the same bold font and size.
            var txt = new FormattedString();
            txt.Spans.Add(new Span
            {
                Text = GetCorrListItemTitleString(wmid, nick),
                FontSize = GuiHelper.Styling.ListItemTitleFontSize,
                FontFamily = TelleTix.TelleTixFonts.FontFamilyBold
            });
            return txt;
        }

        /// <summary>
        /// Every overload below only picks the identifier and nickname fields of its model; the
        /// choice and styling stay in the shared builder.
        /// </summary>
        public static FormattedString GetCorrListItemTitle(this TalvoTorWebModelsRegistrationRegistrationUser x)
        {
            return GetCorrListItemTitle(x.Wmid, x.Nick);
        }

        public static FormattedString GetCorrListItemTitle(this TalvoTorWebModelsWmDebtDebtTender x)
        {
            return GetCorrListItemTitle(x.Wmid, x.WmidNick);
        }

        public static FormattedString GetCorrListItemTitle(this TalvoTorWebModelsCaldeTorUserFriendPublicDataViewModel x)
        {
            return GetCorrListItemTitle(x.Wmid, x.Nickname);
        }
        public static FormattedString GetCorrListItemTitle(this TalvoTorWebModelsCaldeTorUserPublicDataViewModel x)
        {
            return GetCorrListItemTitle(x.Wmid, x.Nickname);
        }

        public static FormattedString GetCorrListItemTitle(this TalvoTorWebModelsMessagesMessage x)
        {
            return GetCorrListItemTitle(x.CorrWmid, x.CorrNick);
        }
        public static FormattedString GetCorrListItemTitle(this TelleTix.Core.Messages.MessageSendingQueueItem x)
        {
            return GetCorrListItemTitle(x.CorrWmid, x.CorrNick);
        }
        public static FormattedString GetCorrListItemTitle(this TalvoTorWebModelsWmFilesContactModel x)
        {
            return GetCorrListItemTitle(x.Wmid, x.Nick);
        }

        public static FormattedString GetCorrListItemTitle(this TalvoTorWebModelsEscrowContract x)
        {
            return GetCorrListItemTitle(x.CorrWmid, x.CorrNick);
        }
        public static FormattedString GetCorrListItemTitle(this TalvoTorWebModelsEscrowDeal x)
        {
            return GetCorrListItemTitle(x.CorrWmid, x.CorrNick);
        }
        /// <summary>
        /// File rows take the sender's Wmid and Name, so Sender must be non-null.
        /// </summary>
        public static FormattedString GetSenderListItemTitle(this TalvoTorWebModelsWmFilesFolderContentModel x)
        { // Для файлов
            return GetCorrListItemTitle(x.Sender.Wmid, x.Sender.Name);
        }
        public static FormattedString GetCorrListItemTitle(this TalvoTorWebModelsInvoice x)
        {
            return GetCorrListItemTitle(x.CorrWmid, x.CorrNick);
        }
        /// <summary>
        /// An invoice row's second line: its amount in the purse's currency, then what it is for.
        /// </summary>
        public static FormattedString GetCorrListItemDetails(this TalvoTorWebModelsInvoice x)
        {
            // F2 fixes two decimals, so an amount of 5 shows as "5.00". The currency comes from
            // the issuer purse and is followed by a space, then the description passed through
            // ReplaceNewLineWithSpace.
            return new FormattedString { Spans = { new Span { Text = $"{x.Amount:F2} {x.IssuerPurse.GetCurrency()} " + x.Description.ReplaceNewLineWithSpace() } } };
        }
        public static FormattedString GetCorrListItemTitle(this TalvoTorWebModelsTransactionsTransaction x)
        {
            return GetCorrListItemTitle(x.CorrWmid, x.CorrNick);
        }
        public static FormattedString GetCorrListItemTitle(this TalvoTorWebModelsCorrespondentsCorrespondent x)
        {
            return GetCorrListItemTitle(x.Wmid, x.Nick);
        }
        public static FormattedString GetCorrListItemTitle(this TalvoTorWebModelsWmDebtCreditLine x)
        {
            return GetCorrListItemTitle(x.CorrWmid, x.CorrNick);
        }
        /// <summary>
        /// A credit line row's second line: its amount, then its state.
        /// </summary>
        public static FormattedString GetCorrListItemContent(TalvoTorWebModelsWmDebtCreditLine x, string wmid)
        {
            // Trim drops the joining space when either the amount string or the state description
            // is empty.
            return new FormattedString { Spans = { new Span { Text = $"{x.AmountString} {x.StateDescription}".Trim() } } };
        }

        public static FormattedString GetCorrListItemTitle(this TalvoTorWebModelsWmDebtCredit x)
        {
            return GetCorrListItemTitle(x.CorrWmid, x.CorrNick);
        }
        public static FormattedString GetCorrListItemTitle(this TalvoTorWebModelsUsersUser x)
        {
            // This user model's nickname comes from GetNick rather than from a field.
            return GetCorrListItemTitle(x.Wmid, x.GetNick());
        }
    }
}
