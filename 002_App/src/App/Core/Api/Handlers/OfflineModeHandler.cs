/*
 * Keeps AppEnvironment.WorkingOffline in step with request outcomes. A successful inner call
 * clears it, and a NetworkErrorException sets it from the device's current network access before
 * being rethrown. Other exceptions leave the flag unchanged.
 */
using System.Threading.Tasks;
using Api.Core;
using Api.Core.Exceptions;
using Api.Core.Handlers;
using App.Core.DevicePlatform;
using App.Core.Model;
using Xamarin.Essentials;
using TelleTix.Core.Ioc;

namespace App.Core.Api.Handlers
{
	public class OfflineModeHandler : IApiRequestHandler
	{
		private readonly IApiRequestHandler _inner;

		public OfflineModeHandler(IApiRequestHandler inner)
		{
			_inner = inner;
		}

		private static bool NoInternetConnection()
		{
			var device = Resolver.Resolve<IDevicePlatform>();
			// Any access level other than Internet, such as Local or ConstrainedInternet, counts
			// as offline.
			return device.GetNetworkAccess() != NetworkAccess.Internet;
		}

		public async Task Apply<TResult, TApi>(ApiRequestContext<TResult, TApi> ctx) where TApi : class
		{
			try
			{
				await _inner.Apply(ctx).ConfigureAwait(false);
				AppEnvironment.WorkingOffline = false;
			}
			catch (NetworkErrorException)
			{
				UpdateWorkingOffline();
				throw;
			}
		}

		private static void UpdateWorkingOffline()
		{
			AppEnvironment.WorkingOffline = NoInternetConnection();
		}
	}
}
