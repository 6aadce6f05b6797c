/*
 * Deal states numbered implicitly, from New at 0 to Fail at 3.
 */
namespace Api.Core.Core.WmEscrow
{
	public enum DealState
	{
		New,

		Success,

		Arbitrage,

		Fail
	}
}
