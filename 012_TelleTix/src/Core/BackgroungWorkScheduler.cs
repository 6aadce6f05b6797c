using System;
using System.Threading;
using System.Threading.Tasks;
using TelleTix.Core.Logging;
using TelleTix.Core.Messages;

namespace TelleTix.Core
{
	/// <summary>
	/// Runs the background ticks (check-in handlers, then the outgoing message queue) once at
	/// start and then every Period while the process lives. Start is called once by the app
	/// model; later calls change nothing.
	/// </summary>
	public class BackgroungWorkScheduler
	{
		public static readonly TimeSpan Period = TimeSpan.FromMinutes(15);

		private readonly BackgroundEventManager _events = new BackgroundEventManager();
		private Timer _timer;
		private int _running;

		public void Start()
		{
			lock (_events)
			{
				if (_timer == null)
					_timer = new Timer(OnTick, null, TimeSpan.Zero, Period);
			}
		}

		private async void OnTick(object state)
		{
			// A tick that comes while the previous one still runs is skipped.
			if (Interlocked.CompareExchange(ref _running, 1, 0) != 0)
				return;
			try
			{
				await _events.Handle().ConfigureAwait(false);
				await MessageQueueBackgroundRunner.Run().ConfigureAwait(false);
			}
			catch (Exception e)
			{
				Logger.Exception(this, e);
			}
			finally
			{
				_running = 0;
			}
		}
	}
}
