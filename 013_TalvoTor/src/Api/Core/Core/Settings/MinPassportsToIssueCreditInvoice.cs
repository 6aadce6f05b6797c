/*
 * Three implicitly numbered levels, from Basic at 0 (the default) to Registrator at 2.
 */
namespace Api.Core.Core.Settings
{
	public enum MinPassportsToIssueCreditInvoice
	{
		Basic,

		Personal,

		Registrator
	}
}
