/*
 * Event data saying whether an internet connection is now available.
 */
using System;

namespace TelleTix.Core.Model
{
	public class InternetConnectionStateChangedEventArgs : EventArgs
	{
		public InternetConnectionStateChangedEventArgs(bool isConnected)
		{
			IsConnected = isConnected;
		}

		public bool IsConnected { get; set; }
	}
}
