/*
 * Status 0 reads as complete once Completed is past DateTime.MinValue, else processing; other
 * statuses show processing with the code, e.g. "… (3)".
 */
using IO.Swagger.Model;
using Resx;

namespace TelleTix.Extensions
{
    public static class TalvoTorWebModelsTelepayPaymentExtensions
    {
        public static string GetStatusDescription(this TalvoTorWebModelsTelepayPayment p)
        {
            if (p.Status == 0)
            {
                return p.Completed > System.DateTime.MinValue ? SR.Telepay_Payment_State_Complete : SR.Telepay_Payment_State_Processing;
            }

            return $"{SR.Telepay_Payment_State_Processing} ({p.Status})";
        }
	}
}
