/*
 * Contract states numbered implicitly: New 0, Agree 1 and Canceled 2.
 */
namespace Api.Core.Core.WmEscrow
{
	public enum ContractState
	{
		New,

		Agree,

		Canceled
	}
}
