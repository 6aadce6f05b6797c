using System.Collections.Generic;
using System.Threading.Tasks;
using Newtonsoft.Json;
using TelleTix.Core.IncomingEvents;
using TelleTix.Core.Push.EventHandlers;
using TelleTix.Push;
using Xamarin.Forms;
using Xunit;

namespace TelleTix.Tests
{
    public class PushTests
    {
        [Fact]
        public async Task A_confirmation_push_hands_its_code_to_the_form_that_waits_for_it()
        {
            // A Firebase data message as the messaging service receives it.
            var apn = AndroidPushParser.Parse(new Dictionary<string, string>
            {
                ["user"] = "100000000001",
                ["count"] = "3",
                ["title"] = "Confirmation",
                ["text"] = "Your code",
                ["jsonData"] = JsonConvert.SerializeObject(new
                {
                    type = 613,
                    data = JsonConvert.SerializeObject(new { confirmationId = "c-7", code = "40312" })
                })
            });
            Assert.Equal(613, apn.Type);
            Assert.Equal(3, apn.Count);

            var mc = MessagingCenter.Instance;
            PushConfirmationPushNotificationHandler.PushConfirmationData got = null;
            var owner = new object();
            mc.Subscribe<PushConfirmationPushNotificationHandler, PushConfirmationPushNotificationHandler.PushConfirmationData>(
                owner, PushConfirmationPushNotificationHandler.ConfirmationEvent, (s, d) => got = d);
            try
            {
                await new PushConfirmationPushNotificationHandler(mc).Handle(new QuaritroPushIncomingEvent(apn.FullJson).GetPushNotification());
            }
            finally
            {
                mc.Unsubscribe<PushConfirmationPushNotificationHandler, PushConfirmationPushNotificationHandler.PushConfirmationData>(
                    owner, PushConfirmationPushNotificationHandler.ConfirmationEvent);
            }

            Assert.Equal("c-7", got.Id);
            Assert.Equal("40312", got.Code);
        }
    }
}
