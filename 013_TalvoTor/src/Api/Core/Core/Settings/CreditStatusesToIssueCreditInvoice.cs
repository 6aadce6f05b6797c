/*
 * Four settings values with implicit numbers; Forbid is 0 and so the default.
 */
namespace Api.Core.Core.Settings
{
	public enum CreditStatusesToIssueCreditInvoice
	{
		Forbid,

		All,

		NotAll,

		None
	}
}
