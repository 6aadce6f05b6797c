/*
 * Holds an invoice's wm_paid_at value as an unparsed string.
 */
namespace TelleTix.Core.WmFiles
{
	using Newtonsoft.Json;

	public class Invoice
	{
		[JsonProperty("wm_paid_at")]
		public string WmPaidAt { get; set; }
	}
}
