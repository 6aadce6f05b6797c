/*
 * Fetches exchange rates between two currencies, each given as a single character.
 */
using System.Threading.Tasks;
using IO.Swagger.Api;
using IO.Swagger.Model;

namespace Api.Core.Requests
{
	public class GetExchangeRatesRequest : ApiRequestContext<TalvoTorWebModelsExchangeRates, IExchangeApi>, IRetriableRequest
	{
		public GetExchangeRatesRequest(char from, char to)
		{
			From = from;
			To = to;
		}

		public char From { get; set; }

		public char To { get; set; }

		public override Task<IO.Swagger.Model.TalvoTorWebModelsExchangeRates> Execute(IExchangeApi api)
		{
			// Each char becomes a one-character string, the form the API call takes.
			return api.ExchangeGetRatesAsync(From.ToString(), To.ToString());
		}
	}
}
