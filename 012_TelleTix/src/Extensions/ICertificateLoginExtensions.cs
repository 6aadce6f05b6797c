/*
 * Runs a certificate login and routes its outcome. A login that needs confirmation opens the
 * LoginConfirmation view model, filled from the result. Otherwise the returned token, WMID and
 * refresh token are stored as a new user in the AppModel. Failures are turned into a toast, passed
 * to the ApiException handler, or logged with a generic error toast.
 */
using Api.Core;
using Api.Core.Exceptions;
using Api.Portable.Core;
using IO.Swagger.Client;
using System;
using System.Threading.Tasks;
using TelleTix.Core.Dialogs;
using TelleTix.Core.Exceptions;
using TelleTix.Core.Ioc;
using TelleTix.Core.Login;
using TelleTix.Core.Logging;
using TelleTix.Core.Mvvm;
using ValidationResult = App.Core.Validation.ValidationResult;
using ValidationRule = App.Core.Validation.ValidationRule<string>;
using System.Threading.Tasks;
using Resx;
using TelleTix.Core.Dialogs;
using TelleTix.Extensions;
using TelleTix.Core.Extensions;
using TelleTix.ViewModels.Login;
using App.Core.Model;
using App.Core;

namespace TelleTix.Extensions
{
    public static class ICertificateLoginExtensions
    {
	    public static async Task DoCertLogin(this ICertificateLogin certificate, AppModel model, IUserDialog dialog)
	    {
		    try
		    {
			    var res = await certificate.AskCertAndDoLogin()
			                               .ConfigureAwait(true);
			    if (res is null)
			    {
				    // A null result is thrown as a UserMessageException so it ends in the first
				    // catch, which toasts the no-certificate-or-cancelled message.
				    throw new UserMessageException(SR.Login_Certificate_NoCertsOrCancelled);
			    }

			    if (res.ConfirmationRequired)
			    {
				    var navigation = Resolver.Resolve<ViewModelNavigation>();
				    // The initializer copies the WMID, confirmation methods, operation id and
				    // reason into the confirmation view model. TokenType "Token" matches the type
				    // given to UserData in the other branch.
				    await navigation.PushAsync<LoginConfirmation>((vm, p) =>
				                                                  {
					                                                  vm.WmidValue = res.Wmid;
					                                                  vm.ConfirmationMethods =
						                                                  (ConfirmationMethods)res.ConfirmationMethods;
					                                                  vm.OperationId =
						                                                  res.ConfirmationCtxId;
					                                                  vm.Reason = res.ConfirmationReason;
					                                                  vm.TokenType = "Token";
				                                                  }).ConfigureAwait(false);
			    }
			    else
			    {
				    await model.AddUser(new UserData(res.Token, res.Wmid, "Token", "WMID", res.RefreshToken))
				               .ConfigureAwait(false);
			    }
		    }
		    catch (UserMessageException e)
		    {
			    // User-facing messages are shown unchanged for two seconds.
			    dialog.Toast(e.Message, 2000);
		    }
		    catch (ApiException e)
		    {
			    await e.Handle().ConfigureAwait(false);
		    }
		    catch (Exception ex)
		    {
			    // Any other exception is logged with the certificate login as its source, and the
			    // user sees only the generic certificate error.
			    Logger.Exception(certificate, ex);
			    dialog.ToastError(SR.Login_Certificate_Error, 2000);
		    }
	    }
    }
}
