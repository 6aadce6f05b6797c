/*
 * Shared base for confirmation steps whose answer comes through an enum push source resolved from
 * the container. Subclasses call SubscribeConfirmationEvents only once ConfirmationId is set,
 * because that id is passed to the source. The first push stops the source and writes its response
 * into Answer, and detaching the part stops the source if it is still running.
 */
using TelleTix.Core.EnumPush;
using IO.Swagger.Model;
using TelleTix.Controls.Models.FormFields;
using TelleTix.Core.Model;
using TelleTix.Core.Ioc;
using TelleTix.Core.Security;

namespace TelleTix.ViewModels.Confirmation
{
    public abstract class EnumFormPartBase : ConfirmationMethodFormPartBase
    {
        private readonly IEnumPushSource _eps;
        public HintTappableOneRowTextDisplayField Challenge { get; set; }
        public OneRowTextDisplayField Account { get; set; }
        /// <summary>
        /// True only between Start and Stop, so the push source is stopped at most once per
        /// subscription.
        /// </summary>
        private bool _subscribed;

        protected EnumFormPartBase(ConfirmationActionSource ds, string answerRegex) : base(ds, answerRegex)
        {
            _eps = Resolver.Resolve<IEnumPushSource>();
        }

        public override void OnDetached()
        {
            if (_subscribed)
            {
                UnsubscribeConfirmationEvents();
                _subscribed = false;
            }
            base.OnDetached();
        }

        protected void UnsubscribeConfirmationEvents()
        {
            if (_subscribed)
            {
                _subscribed = false;
                _eps.Stop();
            }
        }

        protected void SubscribeConfirmationEvents(int aid, long sid)
        {
            _eps.Start(ConfirmationId.ToString(), aid, sid, OnEnumPush);
            _subscribed = true;
        }

        private void OnEnumPush(EnumPushData s)
        {
            // Stopping before the answer is written means no further pushes for this subscription
            // are handled.
            UnsubscribeConfirmationEvents();
            Answer.Value = s.Response;
        }

        protected static void OpenEnumApp(string link)
        {
            var lc = Resolver.Resolve<global::App.Core.DevicePlatform.IDevicePlatform>();
            lc.OpenUri(link);
        }
    }
}
