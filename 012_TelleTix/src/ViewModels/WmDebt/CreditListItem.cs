/*
 * Wraps one credit record as a list row whose title and details both come from that record.
 */
using Api.Core;
using IO.Swagger.Api;
using TalvoTor.Api.Core.WmDebt;
using TelleTix.Extensions;
using TelleTix.Pages;


namespace TelleTix.ViewModels.WmDebt
{
    public class CreditListItem : CreditListItemBase
    {
        public CreditListItem(IO.Swagger.Model.TalvoTorWebModelsWmDebtCredit p) : base(p)
        {
            // A positive remaining amount gets deferred formatted details. Zero or less shows only
            // the plain state description.
            if (p.AmountRestToReturn  > 0) FormattedDetailsFunc = () => p.GetCorrListItemWithTypeTitle();                
            else Details = p.StateDescription;
            FormattedTextFunc = () => p.GetCorrListItemTitle();
        }
    }
}
