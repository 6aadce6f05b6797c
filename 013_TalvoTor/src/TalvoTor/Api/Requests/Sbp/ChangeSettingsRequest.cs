/*
 * Turns the Sbp enabled flag on or off. IsEnabled is wrapped in a new change-settings model when
 * ExecuteImpl runs, so the value held at that moment is the one sent.
 */
using System.Threading.Tasks;

using Api.Core;

using IO.Swagger.Api;
using IO.Swagger.Model;

namespace TalvoTor.Api.Requests.Sbp
{
	public class ChangeSettingsRequest : ApiRequestContext<ISbpApi>
	{
		public bool IsEnabled { get; set; }

		public ChangeSettingsRequest (bool isEnabled)
		{
			IsEnabled = isEnabled;
		}
		#region implemented abstract members of ApiRequestContext

		public override Task ExecuteImpl (ISbpApi api)
		{
			return api.SbpChangeSettingsAsync (new TalvoTorWebModelsSbpSbpChangeSettingsModel () { IsEnabled = IsEnabled });
		}

		#endregion
	}
}
