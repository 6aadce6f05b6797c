/*
 * Reads the email notification settings. Execute calls EmailNotificationsGetAsync with no
 * arguments and returns its settings model. SetEmailNotificationsRequest sends back the same model
 * type.
 */
using System.Threading.Tasks;
using IO.Swagger.Api;
using IO.Swagger.Model;
using Api.Core;

namespace TalvoTor.Api.Requests.EmailNotifications
{
    /// <summary>
    /// Настройки уведомлений по электронной почте
    /// </summary>
    public class GetEmailNotificationsRequest : ApiRequestContext<TalvoTorWebModelsEmailNotificationsEmailNotificationsModel, IEmailNotificationsApi>, IRetriableRequest
    {

        public override Task<TalvoTorWebModelsEmailNotificationsEmailNotificationsModel> Execute(IEmailNotificationsApi api)
        {
            return api.EmailNotificationsGetAsync();
        }
    }
}
