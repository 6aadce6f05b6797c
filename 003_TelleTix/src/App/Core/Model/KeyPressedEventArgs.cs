using System;
using System.Collections.Generic;

namespace App.Core.Model
{
	/// <summary>
	/// A key typed on a hardware keyboard, as its text ("0" to "9" for the digit keys).
	/// </summary>
	public class KeyPressedEventArgs : EventArgs
	{
		public static readonly HashSet<string> Digits = new HashSet<string> { "0", "1", "2", "3", "4", "5", "6", "7", "8", "9" };

		public KeyPressedEventArgs(string key)
		{
			Key = key;
		}

		public string Key { get; }
	}
}
