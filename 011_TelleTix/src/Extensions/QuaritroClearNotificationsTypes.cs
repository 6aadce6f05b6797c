/*
 * Integer codes for categories of notifications to clear: 101–104, 110, 120 and 130–131.
 */
namespace TelleTix.Extensions
{
	public class QuaritroClearNotificationsTypes
	{
		public const int Messages = 101;
		public const int Transactions = 102;
		public const int OutInvoices = 103;
		public const int InInvoices = 104;
		public const int Notifications = 110;
		public const int CustomerBills = 120;
		public const int CaldeTorGroups = 130;
		public const int CaldeTorNotifciations = 131;
	}
}
