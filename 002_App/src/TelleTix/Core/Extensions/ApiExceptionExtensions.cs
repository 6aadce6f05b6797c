/*
 * Turns a failed API call into a user-facing reaction chosen by its HTTP status code, showing
 * alerts through the UI thread. When nothing is shown, it returns an already finished task.
 */
using System.Net;
using System.Threading.Tasks;
using App.Core.DevicePlatform;
using App.Utils;
using Api.Core.Exceptions;
using TelleTix.Core.Dialogs;
using TelleTix.Core.Ioc;
using Resx;
using Xamarin.Essentials;

namespace TelleTix.Core.Extensions
{
    public static class ApiExceptionExtensions
    {
        public static Task Handle(this ApiCallException ex)
        {
            // Any integer casts to the enum, so codes with no case here, such as 429, fall through
            // to the checks after the switch.
            switch ((HttpStatusCode)ex.ErrorCode)
            {
                case HttpStatusCode.BadRequest:
                case HttpStatusCode.NotFound:
                case HttpStatusCode.Conflict:
                    // An exception already marked as handled shows nothing for these client
                    // errors.
                    if (ex.Handled)
                    {
                        return Task.CompletedTask;
                    }
                    return ThreadHelper.RunOnUIThreadAsync(() => UserDialogsHelper.Alert(GetAlertText(ex)));
                case HttpStatusCode.InternalServerError:
                    return ThreadHelper.RunOnUIThreadAsync(() => UserDialogsHelper.Alert(SR.ServiceUnavailable));
                case HttpStatusCode.ServiceUnavailable:
                    if (InternetConnected())
                    {
                        return ex.IsCompletingOperation
                            ? ThreadHelper.RunOnUIThreadAsync(() => UserDialogsHelper.Alert(SR.ServiceUnavailable_CheckOperationResultManually))
                            : ThreadHelper.RunOnUIThreadAsync(() => UserDialogsHelper.Alert(SR.ServiceUnavailable_CheckInternetConnection));
                    }

                    // Offline, a 503 shows a five-second offline toast without waiting for it. It
                    // then goes through the Unauthorized case and returns a finished task with no
                    // alert.
                    ThreadHelper.RunOnUIThread(() => UserDialogsHelper.Toast(SR.WorkingOfflineTitle + "\n\n" + SR.WorkingOfflineMessage, 5000));
                    goto case HttpStatusCode.Unauthorized;
                case HttpStatusCode.Unauthorized:
                case HttpStatusCode.Forbidden:
                    return Task.CompletedTask;
            }

            if (ex.ErrorCode == 429)
            {
                return ThreadHelper.RunOnUIThreadAsync(() => UserDialogsHelper.Alert(SR.TooManyRequests));
            }

            return ThreadHelper.RunOnUIThreadAsync(() => UserDialogsHelper.Alert(GetAlertText(ex)));
        }

        private static bool InternetConnected()
        {
            var d = Resolver.Resolve<IDevicePlatform>();
            // Only full internet access counts; limited or local-only access is treated as
            // offline.
            var internet = d.GetNetworkAccess() == NetworkAccess.Internet;
            return internet;
        }

        private static string GetAlertText(ApiCallException ex)
        {
            return ex.Message;
        }
    }
}
