using App.Core.Model;
using IO.Swagger.Model;
using TelleTix.Core.Model;
using TelleTix.Extensions;
using TelleTix.Pages;

namespace TelleTix.ViewModels.CardCredit
{
    /// <summary>
    /// Confirms paying the invoice that sends money to an attached card: the same step as for a
    /// card given by number, shown with the attached card's name.
    /// </summary>
    [RegisterViewAttribite(typeof(FieldListFormPage))]
    public class Confirm : WmsConfirm
    {
        private TalvoTorWebModelsCardsCard _card;

        public Confirm(AppModel appModel, QuaritroUserModel user) : base(appModel, user)
        {
        }

        public new TalvoTorWebModelsCardsCard Card
        {
            get => _card;
            set
            {
                _card = value;
                base.Card = value?.GetCardSelectorText();
            }
        }
    }
}
