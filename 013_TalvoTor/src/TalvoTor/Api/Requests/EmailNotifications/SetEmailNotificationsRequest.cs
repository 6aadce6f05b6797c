/*
 * Saves email notification settings. The model passed to the constructor is stored in Model and
 * sent whole by EmailNotificationsSetAsync when ExecuteImpl runs. The call returns no value, which
 * is why ExecuteImpl is overridden rather than Execute.
 */
using System.Threading.Tasks;
using IO.Swagger.Api;
using IO.Swagger.Model;
using Api.Core;

namespace TalvoTor.Api.Requests.EmailNotifications
{
    /// <summary>
    /// Сохранение настроек уведомлений по электронной почте
    /// </summary>
    public class SetEmailNotificationsRequest : ApiRequestContext<IEmailNotificationsApi>, IRetriableRequest
    {
        public SetEmailNotificationsRequest(TalvoTorWebModelsEmailNotificationsEmailNotificationsModel m)
        {
            Model = m;
        }

        public TalvoTorWebModelsEmailNotificationsEmailNotificationsModel Model { get; set; }

        public override Task ExecuteImpl(IEmailNotificationsApi api)
        {
            return api.EmailNotificationsSetAsync(Model);
        }
    }
}
