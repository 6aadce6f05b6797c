using System.Threading.Tasks;

namespace TelleTix.Core.Location
{
	/// <summary>
	/// Checks, registers and unregisters a background location task, each returning a bool.
	/// </summary>
	public interface ILocationBackgroundTask
	{
		Task<bool> IsRegistered();

		Task<bool> Register();

		Task<bool> Unregister();
	}
}
