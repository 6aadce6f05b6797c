/*
 * Holds the values used to prefill a transfer to a purse: source and target purse, amount,
 * purpose, system and protection settings. Instances come from a query dictionary, from a source
 * purse with an optional system id, or from an existing transaction. From a transaction, the
 * instance either repeats the transfer or sends it back.
 */
using System.Collections.Generic;
using App.Utils;
using App.Utils.Extensions;
using Api.Portable.Core;
using IO.Swagger.Model;
using Resx;

namespace TelleTix.ViewModels.WmToPurse
{
	public class WmToPurseDataSource
    {
        /// <summary>
        /// Reads the keys "purse", "desc" and "amount". The amount text is converted by
        /// StringParser.ParseDecimal, and other values are left at their defaults.
        /// </summary>
        public static WmToPurseDataSource CreateFromQuery(Dictionary<string, string> query)
        {
            return new WmToPurseDataSource()
            {
                ToPurse = query.GetValue("purse"),
                Purpose = query.GetValue("desc"),
                Amount = StringParser.ParseDecimal(query.GetValue("amount"))
            };
        }

        public WmToPurseDataSource()
        {

        }

        public WmToPurseDataSource(string purse, int systemId = 0)
        {
            FromPurse = purse;
            SystemId = systemId;
        }

        /// <summary>
        /// Both modes copy the source purse, system, target purse and amount. Send-back wraps the
        /// old purpose in a template and leaves protection at its defaults. A plain repeat copies
        /// the purpose, protection type and protection time, but leaves ProtectionCode null.
        /// </summary>
        public WmToPurseDataSource(TalvoTorWebModelsTransactionsTransaction t, bool isSendBack = false)
        {
            FromPurse = t.Purse;
            SystemId = t.SystemId;
            ToPurse = t.CorrPurse;
            Amount = t.Amount;
            if (isSendBack)
            {
                Purpose = string.Format(SR.Transaction_Create_SendBackTemplate, t.Purpose);
            }
            else
            {
                Purpose = t.Purpose;
                ProtectionType = (ProtectionTypes)t.ProtectionType;
                ProtectionTime = t.ProtectionTime;
                ProtectionCode = null;
            }
        }

        public string GetAmount()
        {
            // Zero is treated as unset and gives null. Any other value is formatted with two
            // decimals, so 12.5 becomes "12.50" with the current culture's decimal separator.
            return Amount != 0 ? Amount.ToString("F2") : null;
        }

        public string FromPurse { get; set; }

        public string ToPurse { get; set; }

        public string Purpose { get; set; }

        public decimal Amount { get; set; }

        public string CorrWmid { get; set; }

        public int SystemId { get; set; }

        public int ProtectionTime { get; set; }

        public string ProtectionCode { get; set; }


        public ProtectionTypes ProtectionType { get; set; }
    }
}
