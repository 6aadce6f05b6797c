/*
 * Declares token-type constants and the result of a login. The result carries tokens or, when
 * confirmation is required, the confirmation context id, methods value and reason.
 */
using System;
using Api.Core;
using TelleTix.Core.Logging;

namespace TelleTix.Core.Login
{
	public class TokenTypes
	{
		public const string Bearer = "Bearer";
		public const string Token = "Token";
	}

	public class LoginResult
	{
		public string RefreshToken { get; set; }
		public string Token { get; set; }
		public string Wmid { get; set; }
		public bool ConfirmationRequired { get; set; }
		public Guid ConfirmationCtxId { get; set; }
		public int ConfirmationMethods { get; set; }

		public string ConfirmationReason { get; set; }
	}
}
