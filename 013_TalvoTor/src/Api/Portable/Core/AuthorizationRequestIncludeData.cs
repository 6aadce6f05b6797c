/*
 * Flag set of extra data items: None is 0 and each other member is one bit, so FullName | Email is
 * 5.
 */
using System;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json;

namespace Api.Portable.Core
{
	[Flags]
	public enum AuthorizationRequestIncludeData
	{
		None = 0,

		FullName = 1,
		
		Phone = 2,
		
		Email = 4,
		
		Address = 8
	}
}
