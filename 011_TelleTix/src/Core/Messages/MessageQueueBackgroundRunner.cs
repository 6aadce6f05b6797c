using System;
using System.Threading.Tasks;
using App.Core.Model;
using TelleTix.Core.Logging;
using TelleTix.Core.Model;

namespace TelleTix.Core.Messages
{
    /// <summary>
    /// Sends what the signed-in user's outgoing queue still holds (run on app resume and by the
    /// background scheduler). Errors are logged and never reach the caller.
    /// </summary>
    public static class MessageQueueBackgroundRunner
    {
        public static async Task Run()
        {
            try
            {
                if (AppModel.Instance?.CurrentUser is QuaritroUserModel user)
                {
                    await user.MessageSendingQueue.Start().ConfigureAwait(false);
                }
            }
            catch (Exception e)
            {
                Logger.Exception(typeof(MessageQueueBackgroundRunner), e);
            }
        }
    }
}
