/*
 * Fetches the list of cards from the cards API with no parameters; the class is marked
 * IRetriableRequest.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Api.Portable.Extensions;
using IO.Swagger.Api;
using IO.Swagger.Model;

namespace Api.Core.Requests
{
	public class GetCardsRequest : ApiRequestContext<List<global::IO.Swagger.Model.TalvoTorWebModelsCardsCard>, ICardsApi>, IRetriableRequest
	{
		public override Task<List<TalvoTorWebModelsCardsCard>> Execute(ICardsApi api)
		{
			return api.CardsGetAsync();
		}
	}
}
