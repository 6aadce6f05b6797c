/*
 * Base for scanned-code handlers: Handle returns true when it consumed the text, and
 * ParseAmountFromCents turns "12345" into 123.45.
 */
using System.Threading.Tasks;

namespace TelleTix.ViewModels.QrCode
{
	public abstract class BarCodeHandler
	{
		public abstract Task<bool> Handle(string text);

		protected decimal ParseAmountFromCents(string sum)
		{
			return decimal.Parse(sum) / 100m;
		}
	}
}
