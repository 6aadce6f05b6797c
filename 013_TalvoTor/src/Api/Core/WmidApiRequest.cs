/*
 * Base for requests that target one correspondent by WMID; it stores the WMID for subclasses.
 */
using IO.Swagger.Api;
using IO.Swagger.Client;

namespace Api.Core
{
	public abstract class WmidApiRequest<T, TApi> : ApiRequestContext<T,TApi> where TApi : class, IApiAccessor
	{
		public string Wmid { get; set; }

		protected WmidApiRequest(string wmid)
		{
			Wmid = wmid;
		}
	}
}
