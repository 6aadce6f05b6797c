using System;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json;

namespace Api.Portable.Core
{
	/// <summary>
	/// This is a flag set with no zero member. All three permissions combined give 7.
	/// </summary>
	[Flags]
	public enum UserPermissions
	{
		AllowMessages = 1 << 0,

		AllowInvoices = 1 << 1,

		AllowTransaction = 1 << 2
	}
}
