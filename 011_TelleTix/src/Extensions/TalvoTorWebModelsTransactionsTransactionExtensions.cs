/*
 * Turns transaction fields into amounts, flags and localized state text. GetStateDescription
 * prefers text sent with the transaction; otherwise it picks a resource by state and fills in the
 * unreturned amount or the protection end date. CreditRemainsPrettify formats a remaining span
 * either as whole days or as hours and minutes.
 */
using System;
using System.Linq;
using System.Text;
using Api.Portable.Core;
using App.Core.Text;
using IO.Swagger.Model;
using Resx;

namespace TelleTix.Extensions
{
    public static class TalvoTorWebModelsTransactionsTransactionExtensions
    {
        /// <summary>
        /// Amount still owed, e.g. Amount 100 and ReturnedAmount 30 give 70; GetStateDescription
        /// formats the same difference.
        /// </summary>
        public static decimal GetAmountToReturn(this TalvoTorWebModelsTransactionsTransaction t)
            => t.Amount - t.ReturnedAmount;

        /// <summary>
        /// An incoming transfer protected by a code: the receiver completes it by entering the code.
        /// </summary>
        public static bool IsConfirmable(this TalvoTorWebModelsTransactionsTransaction t)
            => t.IsIncome && (TransactionStates)t.State == TransactionStates.InProtectedWithCode;

        /// <summary>
        /// An incoming transfer protected by time: the receiver may complete it before the term ends.
        /// </summary>
        public static bool IsExecutable(this TalvoTorWebModelsTransactionsTransaction t)
            => t.IsIncome && (TransactionStates)t.State == TransactionStates.InProtectedWithTime;

        /// <summary>
        /// Null when Metadata is null or no entry has that Id; with duplicate Ids the first one
        /// wins.
        /// </summary>
        public static string GetMetadata(this TalvoTorWebModelsTransactionsTransaction t, string name)
        {
            return t.Metadata?.FirstOrDefault(x => x.Id == name)?.Value;
        }

        /// <summary>
        /// Формирует строку с числом дней, а если полных дней нет — с числом часов и минут
        /// </summary>
        public static string CreditRemainsPrettify(this TimeSpan ts)
        {
            var sb = new StringBuilder();

            // Whole days, truncated: 2 days 23 hours gives 2, and the hours are not shown.
            var os = (int)ts.TotalDays;
            if (os > 0)
            {
                sb.Append(
                    $"{os} {os.GetDays()}");
                return sb.ToString();
            }

            // Under a day, hours and minutes each appear only when positive, so 3 h 0 min gives
            // only hours, and a span under a minute or a negative one gives an empty string.
            if (ts.Hours > 0)
            {
                sb.Append($"{ts.Hours} {SR.Chat_VideoCall_Hours} ");
            }

            if (ts.Minutes > 0)
            {
                sb.Append($"{ts.Minutes} {SR.Chat_VideoCall_Minutes} ");
            }

            // Trims the trailing space left after the last part.
            return sb.ToString().TrimEnd();
        }

        public static string GetStateDescription(this TalvoTorWebModelsTransactionsTransaction t)
        {
            // Non-empty text sent with the transaction wins over any built-in state text.
            if (!string.IsNullOrEmpty(t.StateDescription)) return t.StateDescription;

            switch ((TransactionStates)t.State)
            {
                case TransactionStates.InCompleted:
                    return SR.Transaction_stateInCompleted;

                case TransactionStates.InCreditNotReturned:
                    return SR.Transaction_stateInCreditNotReturned;

                case TransactionStates.InCreditReturnedPartially:
                    // Shows the unreturned amount with two decimals in the current culture, e.g.
                    // Amount 100 and ReturnedAmount 40 give "60.00".
                    return string.Format(SR.Transaction_stateInCreditReturnedPartially,
                        (t.Amount - t.ReturnedAmount).ToString("F2"));

                case TransactionStates.InCreditReturnedFully:
                    return SR.Transaction_stateInCreditReturnedFully;

                case TransactionStates.OutCompleted:
                    return SR.Transaction_stateOutCompleted;

                case TransactionStates.OutCreditNotReturned:
                    return SR.Transaction_stateOutCreditNotReturned;

                case TransactionStates.OutCreditReturnedFully:
                    return SR.Transaction_stateOutCreditReturnedFully;

                case TransactionStates.OutCreditReturnedPartially:
                    return string.Format(SR.Transaction_stateOutCreditReturnedPartially,
                        (t.Amount - t.ReturnedAmount).ToString("F2"));

                case TransactionStates.InProtectedWithCode:
                    // The deadline is CreateDate plus ProtectionTime days, converted to local
                    // time; e.g. ProtectionTime 3 puts it three days after creation.
                    return string.Format(SR.Transaction_stateInProtectedWithCode, t.CreateDate.AddDays(t.ProtectionTime).ToLocalTime());

                case TransactionStates.InProtectedWithTime:
                    return string.Format(SR.Transaction_stateInProtectedWithTime, t.CreateDate.AddDays(t.ProtectionTime).ToLocalTime());

                case TransactionStates.OutProtectedWithCode:
                    return string.Format(SR.Transaction_stateOutProtectedWithCode, t.CreateDate.AddDays(t.ProtectionTime).ToLocalTime());

                case TransactionStates.OutProtectedWithTime:
                    return string.Format(SR.Transaction_stateOutProtectedWithTime, t.CreateDate.AddDays(t.ProtectionTime).ToLocalTime());

                case TransactionStates.InProtectedSale2DReturned:
                case TransactionStates.InProtectedSale3DReturned:
                    return SR.Transaction_stateInProtectedReturned;

                case TransactionStates.OutProtectedSale2DReturned:
                case TransactionStates.OutProtectedSale3DReturned:
                    return SR.Transaction_stateOutProtectedReturned;

                // Any other state gets an empty string, not null.
                default:
                    return "";
            }
        }
    }
}
