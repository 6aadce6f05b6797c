/*
 * Exposes two named log services that are built through the resolver's ILogServiceFactory the
 * first time they are used. ExecutionAndPublication lets only one thread run each factory call.
 */
using System;
using System.Threading;
using App.Core.Logging;
using TelleTix.Core.Ioc;

namespace TelleTix.Core
{
	public class LogHelper
	{
		public static ILogService Checkin => GetValue(_checkin);
		public static ILogService CefSharp => GetValue(_cefSharp);

		private static readonly Lazy<ILogService> _checkin = new Lazy<ILogService>(() => CreateLogService("checkin"), LazyThreadSafetyMode.ExecutionAndPublication);
		private static readonly Lazy<ILogService> _cefSharp = new Lazy<ILogService>(() => CreateLogService("cefsharp"), LazyThreadSafetyMode.ExecutionAndPublication);

		private static ILogService GetValue(Lazy<ILogService> lazy)
		{
			// Until the resolver is set, each access gets a new DebugLogger and the lazy value
			// stays uncreated, so the real logger is built only once resolution works.
			if (Resolver.IsSet)
				return lazy.Value;

			return new DebugLogger();
		}

		private static ILogService CreateLogService(string name)
		{
			return Resolver.Resolve<ILogServiceFactory>().Create(name);
		}
	}
}
