namespace TelleTix.Core.Location
{
	/// <summary>
	/// Numeric check-in event codes. Each has an explicit, non-contiguous value, so a code is
	/// identified by its number and not by its position.
	/// </summary>
	public enum CheckInEventType
	{
		Transaction = 1,
		InvoiceIssued = 2,
		InvoicePaid = 3,
		InvoiceRejected = 4,
		MessageSent = 5,
		ServicePayment = 6,
		DigitalGoodPurchase = 7,
		TransactionFinish = 8,
		CardTopup = 9,
		StatusChange = 10,
		Authorization = 11,
		/// <summary>
		/// AccessTokenExpiredHandler queues this code after each stored token refresh.
		/// </summary>
		LoginRenewal = 111,
		LoginIsAlreadyLogged = 1111,
		TelepayPayment = 14,
		TelepayFavoritesPayment = 15,
		ManualCheckIn = 16,
		PeriodicLocationTracking = 17,		
		IncomingMessage = 18,
		IncomingInvoice = 19,
		IncomingTransaction = 20,
		LocationRequested = 21,
		ManualLocationTracking = 22,
		LocationRequestForNotWorkTime = 23,
		PingLocationAuto = 24,
		WifiConnection = 25,
		WiFiOn = 253,
		WiFiOff = 254,
		PointIn = 261,
		PointOut = 262,
		PointOut263 = 263,
		PointOut264 = 264,
		PointOut265 = 265,
		GeoPhoto = 27,

		//системные, генерятся клиентом
		AppLaunched = 100,
		AppRestored = 101,
		AppRecovered = 102,

		PingLocationWithPhoto = 211,
		PingLocationWithVideo = 212,

	}
}
