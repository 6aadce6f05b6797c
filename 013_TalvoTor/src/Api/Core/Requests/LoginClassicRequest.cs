using System;
using System.Threading.Tasks;
using Api.Core.Exceptions;
using Api.Portable.Extensions;
using IO.Swagger.Api;
using IO.Swagger.Model;

namespace Api.Core.Requests
{
	/// <summary>
	/// Signs in with a WMID, a signature and a GUID and returns the login result.
	/// </summary>
	public class LoginClassicRequest : ApiRequestContext<TalvoTorWebModelsLoginLoginResult, ILoginApi>
	{
		public string Wmid { get; set; }

		public Guid Guid { get; set; }

		public string Sign { get; set; }

		/// <summary>
		/// Not set by the constructor, so it stays null unless assigned before Execute.
		/// </summary>
		public TalvoTorWebModelsVendorCheckModel VendorCheck { get; set; }

		public LoginClassicRequest(string wmid, string sign, Guid guid)
		{
			Wmid = wmid;
			Guid = guid;
			Sign = sign;
		}

		public override Task<TalvoTorWebModelsLoginLoginResult> Execute(ILoginApi api)
		{
			// The model takes the values in the order WMID, signature, GUID, vendor check; the
			// constructor takes signature before GUID.
			var reqModel = new TalvoTorWebModelsLoginClassicSignLoginModel(Wmid, Sign, Guid, VendorCheck);
			return api.LoginClassicSignLoginAsync(reqModel);
		}
	}
}
