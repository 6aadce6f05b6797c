using Api.Http.Http;
using IO.Swagger.Model;
using System;
using System.Threading.Tasks;
using TelleTix.Core.Dialogs;
using TelleTix.Core.Ioc;
using TelleTix.Core.Mvvm;
using ValidationResult = App.Core.Validation.ValidationResult;
using ValidationRule = App.Core.Validation.ValidationRule<string>;
using System.Threading.Tasks;
using Resx;
using TelleTix.Core.Dialogs;
using TelleTix.Extensions;
using TelleTix.Core.Model;
using TelleTix.Services;
using App.Core.Dialogs;

namespace TelleTix.Extensions
{
    public static class IApiRequestHandlerExtensions
    {
        /// <summary>
        /// Polls the order once a second while the server still reports CheckStatusRequired,
        /// showing a cancellable loader. Returns null if the user cancels, otherwise the final
        /// status.
        /// </summary>
        public static async Task<TalvoTorWebModelsTelepayPaymentStatusResult> CheckIfNeeded(this TelepayDataSource ds, Guid ctxId, TalvoTorWebModelsTelepayPaymentStatusResult payment)
        {
            var taskCompletionSource = new TaskCompletionSource<bool>();
            // Cancelling the loader completes the source, which ends the wait early without
            // waiting for the delay.
            var progress = UserDialogsHelper.Loading(SR.Telepay_Pay_WaitingForParametersCheck, () => taskCompletionSource.SetResult(false), false);
            if (payment.CheckStatusRequired)
            {
                progress.Show();
            }

            try
            {
                while (payment.CheckStatusRequired)
                {
                    var delay = Task.Delay(1000);
                    // Whichever comes first, the one-second delay or a cancel, wakes the loop.
                    await Task.WhenAny(taskCompletionSource.Task, delay).ConfigureAwait(true);
                    if (taskCompletionSource.Task.IsCompleted)
                    {
                        return null;
                    }

                    payment = await ds.GetOrderDetails(ctxId).ConfigureAwait(true);
                    // The user may cancel while the request is in flight; this check drops that
                    // late result.
                    if (taskCompletionSource.Task.IsCompleted)
                    {
                        return null;
                    }
                }
            }
            finally
            {
                // Hides the loader on every exit path, including exceptions from GetOrderDetails.
                progress.Hide();
            }

            return payment;
        }
	}
}
