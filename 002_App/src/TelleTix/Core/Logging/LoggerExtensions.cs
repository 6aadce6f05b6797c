using System;

namespace TelleTix.Core.Logging
{
	/// <summary>
	/// Lets any object log an exception as its sender.
	/// </summary>
	public static class LoggerExtensions
	{
		public static void Exception(this object sender, Exception ex)
		{
			Logger.Exception(sender, ex);
		}
	}
}
