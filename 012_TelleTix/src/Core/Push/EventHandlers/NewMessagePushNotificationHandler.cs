using System.Threading.Tasks;
using Api.Core;
using Api.Portable.Core;
using App.Core.Push;
using IO.Swagger.Model;
using TelleTix.Core.IncomingEvents;
using TelleTix.Core.Model;

namespace TelleTix.Core.Push.EventHandlers
{
    /// <summary>
    /// A new chat message for the signed-in account reloads the recent chats and adds the message
    /// to its correspondent's history (a call's message too: the chat's call invitation).
    /// </summary>
    public class NewMessagePushNotificationHandler : IPushNotificationHandler<QuaritroPushNotification>
    {
        private readonly QuaritroUserModel _user;

        public NewMessagePushNotificationHandler(QuaritroUserModel user)
        {
            _user = user;
        }

        public Task Handle(QuaritroPushNotification pn)
        {
            if (pn.Wmid != _user.UserName || (EventTypes)pn.Type != EventTypes.CommonMessage)
                return Task.CompletedTask;

            UpdateTimes.SetTime(UpdateTimes.UpdateTimesIds.Recent);
            _user.RecentMessages.StartBackgroundLoad();
            return _user.Chats.GetHistoryModel(pn.CorrWmid).OnNewItemIgnoreErrors<TalvoTorWebModelsMessagesMessage>(pn.MessageId);
        }
    }
}
