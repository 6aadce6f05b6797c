using Xamarin.Forms;
using View = Xamarin.Forms.View;

namespace TelleTix.Views.Transactions
{
    // Each row of operation list is <TransHistoryRowCell> class
    public class TransHistoryRowTemplateSelector : Pages.TemplateSelector<TransHistoryRowCell>
    {
    }
}
