/*
 * Event type codes with explicit numbers, grouped into ranges. Wm events use 4 to 50, and single
 * codes follow at 60, 70 and 100. The Pp block copies the Wm transaction and invoice codes shifted
 * by 200, so WmTransaction 6 pairs with PpTransaction 206 and WmOutgoingTransaction 30 pairs with
 * PpOutgoingTransaction 230. Video call events sit at 400 to 402, and another run of codes fills
 * 600 to 620. Casting a number that falls in a gap still gives an EventTypes value, but it matches
 * no member.
 */
using Newtonsoft.Json.Converters;
using Newtonsoft.Json;

namespace Api.Portable.Core
{
	public enum EventTypes
	{
		WmMessage = 4,

		WmMessagesViewed = 5,

		WmTransaction = 6,

		WmTransactionsViewed = 7,

		WmInInvoice = 8,

		WmInInvoicesViewed = 9,

		WmRejectedInvoice = 10,

		WmOutInvoicesViewed = 11,

		WmOutgoingTransaction = 30,

		WmOutgoingMessage = 31,

		WmMessageEdit = 32,

		WmCountersUpdate = 50,

		PushConfirmation = 60,

		SystemNotification = 70,

		CaldeTor = 100,

		PpTransaction = 206,

		PpTransactionsViewed = 207,

		PpInInvoice = 208,

		PpInInvoicesViewed = 209,

		PpRejectedInvoice = 210,

		PpOutInvoicesViewed = 211,

		PpOutgoingTransaction = 230,

		WmVideoIncomingCall = 400,

		WmVideoCallCancel = 401,

		WmVideoCallAccept = 402,

		CheckinSilent = 600,

		CheckinRequest = 601,

		IncomeTransfer = 602,

		OutgoingTransfer = 603,

		IncomingTransaction = 604,

		IncomingTransactionFromUnknown = 605,

		NewInvoice = 606,

		PaidInvoice = 607,

		DeclinedInvoice = 608,

		CommonMessage = 609,

		SmsMessage = 610,

		SmsMessageToSystemBot = 611,

		ServiceNotification = 612,

		Confirmation = 613,

		Counters = 614,

		Geo = 615,

		GeoLocationRequest = 616,

		Gift = 617,

		VideoCall = 618,

		VideoCallRefused = 619,

		VideoCallReminder = 620
	}
}
