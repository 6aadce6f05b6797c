/*
 * Holds an OAuth code, a verifier and a vendor check in private fields.
 */
using IO.Swagger.Api;
using IO.Swagger.Model;

namespace Api.Core.Requests
{
	public class LoginOAuthRequest : ApiRequestContext<TalvoTorWebModelsLoginLoginResult, ILoginApi>
	{
		private string _code;
		/// <summary>
		/// The properties are write-only, so callers can set these values but cannot read them
		/// back.
		/// </summary>
		public string Code
		{
			set
			{
				_code = value;
			}
		}

		private string _verifier;
		public string Verifier
		{
			set
			{
				_verifier = value;
			}
		}

		private TalvoTorWebModelsVendorCheckModel _vendorCheck;
		public TalvoTorWebModelsVendorCheckModel VendorCheck
		{
			set
			{
				_vendorCheck = value;
			}
		}

		/// <summary>
		/// The vendor check is not a constructor argument; it is set through its property.
		/// </summary>
		public LoginOAuthRequest(string code, string verifier)
		{
			Code = code;
			Verifier = verifier;
		}
	}
}
