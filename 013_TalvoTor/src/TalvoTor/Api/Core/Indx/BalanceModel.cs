/*
 * Combines an Indx tool with an optional portfolio entry into one balance row, copying the tool's
 * id and name along with the portfolio's prices and notes count.
 */
using IO.Swagger.Model;
using IO.Swagger;

namespace TalvoTor.Api.Core.Indx
{
    public class BalanceModel
    {
        public BalanceModel(TalvoTorWebModelsIndxToolModel t,
	        TalvoTorWebModelsIndxPortfolioModel p)        
        {
            Tool = t;
            // A null portfolio gives zero for both prices and for Count. The tool t is read
            // without a null check, so it must not be null.
            AverageBuyPrice = p?.Price ?? 0;
            CurrentPrice = p?.CurrentPrice ?? 0;
            Count = p?.Notes ?? 0;
            Id = t.Id;
            Name = t.Name;
        }

        public TalvoTorWebModelsIndxToolModel Tool { get; set; }

        public decimal AverageBuyPrice { get; set; }

        public decimal CurrentPrice { get; set; }

        public int Count { get; set; }

        public int Id { get; set; }

        public string Name { get; set; }
    }
}
