using System;

namespace TelleTix.Core.Settings
{
	/// <summary>
	/// Bit flags for categories left out of notification counters; flags combine, so Transactions |
	/// Messages is 9.
	/// </summary>
	[Flags]
	public enum NotificationCounterExcludes
	{
		None = 0,
		Transactions = 1,
		InInvoices = 2,
		OutInvoices = 4,
		Messages = 8,
		Notifications = 16,
		CaldeTor = 32,

		CustomerBills = 64,
		WmDebt = 128
	}

}
