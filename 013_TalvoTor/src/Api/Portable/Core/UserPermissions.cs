using System;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json;

namespace Api.Portable.Core
{
	/// <summary>
	/// A flag set; None is 0 and All combines every permission.
	/// </summary>
	[Flags]
	public enum UserPermissions
	{
		Messages = 1 << 0,

		Invoices = 1 << 1,

		Transactions = 1 << 2,

		None = 0,

		Payments = 1 << 3,

		Investments = 1 << 4,

		NotifyPaymentInvoice = 1 << 5,

		AllowOthersToAuthorizeMe = 1 << 6,

		SendAuthorizationRequest = 1 << 7,

		All = Messages | Invoices | Transactions | Payments | Investments | NotifyPaymentInvoice | AllowOthersToAuthorizeMe | SendAuthorizationRequest
	}
}
