/*
 * Builds the handler chain for one user. The shared core is OfflineModeHandler, then
 * RetryCallHandler, NetworkErrorHandler and SetCultureHandler, ending in QuaritroApiCallHandler.
 * Requests without a user get only ExceptionHandler on top. Background requests add token refresh
 * with no bound model. Foreground requests add token refresh bound to the user, wrapped by
 * TicketExpiredHandler.
 */
using Api.Core;
using Api.Core.Handlers;
using App.Core;
using App.Core.Api.Handlers;
using App.Core.Model;
using App.Core.Settings;
using TelleTix.Core.Api.Handlers;

namespace TelleTix.Core.Api
{
	public class QuaritroApiRequestHandlerFactory : IApiRequestHandlerFactory
	{
		private readonly AppModel _model;
		private readonly IApiSerializer _serializer;
		private readonly ICommonClientSettings _cs;

		public QuaritroApiRequestHandlerFactory(AppModel model, IApiSerializer serializer,
			ICommonClientSettings cs)
		{
			_model = model;
			_serializer = serializer;
			_cs = cs;
		}

		public IApiRequestHandler Create(UserModel user, bool background)
		{
			IApiRequestHandler apiCallHandler = new QuaritroApiCallHandler(_serializer);
			OfflineModeHandler offlineModeHandler = new OfflineModeHandler(
				new RetryCallHandler(
					new NetworkErrorHandler(
						new SetCultureHandler(_cs,
							apiCallHandler))));

			if (user.UserData == UserData.NoUser)
			{
				return new ExceptionHandler(offlineModeHandler);
			}
			else if (background)
			{
				return new ExceptionHandler(
									new AccessTokenExpiredHandler(
										offlineModeHandler, null));
			}
			else
			{
				return new TicketExpiredHandler(
						  new ExceptionHandler(
									new AccessTokenExpiredHandler(
										offlineModeHandler, user)), _model);
			}
		}

	}
}
