using System.Collections.Generic;
using System.Threading.Tasks;
using TelleTix.Core.Location;

namespace TelleTix.Core
{
	/// <summary>
	/// Platform services for core code: network data, an app-install check returning
	/// AppInstallState, the check-in client id, and hooking corr actions.
	/// </summary>
	public interface IQuaritroPlatform
	{
		NetworkData GetNetworkData();

		Task<AppInstallState> IsEnumAppInstalled();

		int GetCheckInClientId();

		void HookCorrsActions(List<CorrActionData> corrs);
	}
}
