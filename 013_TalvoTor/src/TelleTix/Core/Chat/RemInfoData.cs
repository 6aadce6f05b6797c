/*
 * Holds timestamps serialized with MessagePack by property name. All of them start at
 * DateTime.MinValue, and Messages starts as an empty dictionary.
 */
using System;
using System.Collections.Generic;
using MessagePack;

namespace TelleTix.Core.Chat
{
	[MessagePackObject(true)]
	public class RemInfoData
	{
		public RemInfoData()
		{
			Updated = DateTime.MinValue;
			Trans = DateTime.MinValue;
			Invoices = DateTime.MinValue;
			Messages = new Dictionary<string, DateTime>();
		}

		public DateTime Trans { get; set; }

		public DateTime Updated { get; set; }

		public DateTime Invoices { get; set; }

		/// <summary>
		/// Maps a string key to its own timestamp.
		/// </summary>
		public Dictionary<string, DateTime> Messages { get; set; }
	}
}
