/*
 * Runs the periodic background work. BackgroundEventManager starts its two tick handlers
 * concurrently on a thread-pool thread. One handler drives CheckInPointManager's location tick and
 * the other starts CheckInBackgroundTasksManager when needed. Each handler logs its own
 * exceptions, and the manager also swallows any that escape, so the returned task completes even
 * when a handler fails.
 */
using System.Threading.Tasks;
using System.Linq;
using System;
using TelleTix.Core.Ioc;
using TelleTix.Core.Location;

namespace TelleTix.Core
{
	public class CheckinBackgroundTaskHandler : BackgroundTickHandler
	{
		public override async Task Handle()
		{
			try
			{
				await Resolver.Resolve<CheckInBackgroundTasksManager>().StartIfNeeded().ConfigureAwait(false);
			}
			catch(Exception e)
			{
				LogHelper.Checkin.Exception(this, e);
			}
		}
	}

	public class CheckinBackgroundTickHandler : BackgroundTickHandler
	{
		public override async Task Handle()
		{
			try
			{
				await Resolver.Resolve<CheckInPointManager>().HandlePeriodicLocationTick("src=CheckinBackgroundTickHandler").ConfigureAwait(false);
			}
			catch (Exception e)
			{
				LogHelper.Checkin.Exception(this, e);				
			}
		}
	}

	public abstract class BackgroundTickHandler
	{
		public abstract Task Handle();
	}

	public class BackgroundEventManager
	{
		private readonly BackgroundTickHandler[] _handlers;

		public BackgroundEventManager()
		{
			_handlers = new BackgroundTickHandler[]
			{
				new CheckinBackgroundTickHandler(),				
				new CheckinBackgroundTaskHandler(),
			};
		}

		/// <summary>
		/// Task.Run keeps the handlers' synchronous starts off the caller's thread, and
		/// Task.WhenAll ends only after both handlers have finished.
		/// </summary>
		public Task Handle()
		{
			return Task.Run(() =>
			{
				return Task.WhenAll(_handlers.Select(async x =>
				{
					try
					{
						await x.Handle();
					}
					catch (Exception)
					{
					}
				}));
			});
		}
	}
}
