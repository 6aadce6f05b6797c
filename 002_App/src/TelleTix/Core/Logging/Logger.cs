/*
 * Sends each log call to every registered log service. Any exception a service throws is
 * swallowed, so one failing service neither stops the others nor reaches the caller. Registration
 * keeps at most one service per concrete type.
 */
using App.Core.Logging;
using System;
using System.Collections.Generic;
using System.Linq;
using Resx;

namespace TelleTix.Core.Logging
{
	public static class Logger
	{
		private static readonly List<ILogService> Loggers = new List<ILogService>();

		public static void Exception(object sender, Exception ex)
		{
			foreach (var loggerService in Loggers)
			{
				try
				{
					loggerService.Exception(sender, ex);
				}
				catch (Exception)
				{
					// ignored
				}
			}
		}

		public static void Info(object sender, string message)
		{
			foreach (var loggerService in Loggers)
			{
				try
				{
					loggerService.Info(sender, message);
				}
				catch (Exception)
				{
					// ignored
				}
			}
		}

		public static void Warning(object sender, string message)
		{
			foreach (var loggerService in Loggers)
			{
				try
				{
					loggerService.Warning(sender, message);
				}
				catch (Exception)
				{
					// ignored
				}
			}
		}
		
		public static void Error(object sender, string message)
		{
			foreach (var loggerService in Loggers)
			{
				try
				{
					loggerService.Error(sender, message);
				}
				catch (Exception)
				{
					// ignored
				}
			}
		}
		
		public static void AddLogger(ILogService t)
		{
			// A second instance of a type already in the list is ignored, so the first one
			// registered stays in use.
			if (!Loggers.Any(x => x.GetType() == t.GetType()))
			{
				Loggers.Add(t);
			}
		}
		
	}
}
