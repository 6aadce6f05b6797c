/*
 * Transaction state codes grouped by range. Credit and completion states sit below 15, with
 * Unknown at 14. Outgoing invoice and protection states are in the 100s, and incoming ones in the
 * 200s.
 */
using Newtonsoft.Json.Converters;
using Newtonsoft.Json;

namespace Api.Portable.Core
{
	public enum TransactionStates
	{
		OutCreditReturnedFully = 0,

		OutCreditReturnedPartially = 1,

		OutCreditNotReturned = 2,

		OutCreditReturn = 3,

		OutCompleted = 4,

		/* income */

		InCreditReturnedFully = 7,

		/// <summary>
		/// Each incoming credit state is its outgoing counterpart plus 7, so
		/// OutCreditReturnedPartially at 1 becomes 8 here.
		/// </summary>
		InCreditReturnedPartially = 8,

		InCreditNotReturned = 9,

		InCreditReturn = 10,

		InCompleted = 11,

		/* other */

		Unknown = 14,

		/* invoce */

		OutInvoice = 100,

		/// <summary>
		/// Each incoming protection code is the outgoing one plus 100, so OutProtectedWithCode at
		/// 110 pairs with InProtectedWithCode at 210.
		/// </summary>
		OutProtectedWithCode = 110,

		OutProtectedWithTime = 111,

		OutProtectedByCodeReturned = 112,

		OutProtectedByTimeReturned = 113,

		OutProtectedByCodeComplete = 114,

		OutProtectedByTimeComplete = 115,

		/* income */

		InInvoice = 200,

		InProtectedWithCode = 210,

		InProtectedWithTime = 211,

		InProtectedByCodeReturned = 212,

		InProtectedByTimeReturned = 213,

		InProtectedByCodeComplete = 214,

		InProtectedByTimeComplete = 215,

		/// <summary>
		/// The range 216 to 219 holds both In and Out Sale states, so a 200-range code is not
		/// always incoming.
		/// </summary>
		InProtectedSale2DReturned = 216,

		InProtectedSale3DReturned = 217,

		OutProtectedSale2DReturned = 218,

		OutProtectedSale3DReturned = 219
	}
}
