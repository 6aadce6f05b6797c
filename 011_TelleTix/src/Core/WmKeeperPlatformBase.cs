using System.Collections.Generic;
using System.Threading.Tasks;
using Api.Portable.Core;
using App.Core.DevicePlatform;
using App.Utils;
using IO.Swagger.Model;
using TelleTix.Core.Ioc;
using TelleTix.Core.Location;

namespace TelleTix.Core
{
	public abstract class WmKeeperPlatformBase : IQuaritroPlatform
	{
		private AppInstallState _enumAppInstalled;
		public abstract int GetCheckInClientId();
		public abstract NetworkData GetNetworkData();

		public virtual async Task<AppInstallState> IsEnumAppInstalled()
		{
			try
			{
				var platform = Resolver.Resolve<IDevicePlatform>();
				// The probe runs only while the state is still Unknown, so a known result is
				// returned without asking the platform again.
				if (_enumAppInstalled == AppInstallState.Unknown)
				{
					var none = await platform.CanOpenUri("enum://").ConfigureAwait(false);
					_enumAppInstalled = none ? AppInstallState.Installed : AppInstallState.NotInstalled;
				}
			}
			catch (System.Exception)
			{
			}

			// An exception leaves the state Unknown, so the next call probes again.
			return _enumAppInstalled;
		}

		/// <summary>
		/// Does nothing by default; subclasses can override it to act on the list.
		/// </summary>
		public virtual void HookCorrsActions(List<CorrActionData> corrs)
		{
		}
	}
}
