using App.Utils.Extensions;
using IO.Swagger.Model;
using TelleTix.Extensions;

namespace TelleTix.ViewModels.Messages
{
	/// <summary>
	/// A transfer to or from the correspondent: the amount with its currency, then the purpose.
	/// </summary>
	public class TransChatMessage : ChatItem
	{
		public TransChatMessage(TalvoTorWebModelsTransactionsTransaction t, double fs) : base(t.IsIncome, t.CreateDate, t.UpdateStamp, fs)
		{
			var currency = t.Purse.GetCurrency();
			ImagePath = currency.GetPurseIcon();
			Text = $"<b>{(t.IsIncome ? "+" : "-")}{t.Amount.FormatDecimal()} {currency}</b>"
				+ (string.IsNullOrEmpty(t.Purpose) ? "" : "\n" + t.Purpose);
		}
	}
}
