/*
 * Handles push notifications of type 70 and ignores all others. For a matching push it reports
 * delivery on a pool thread without waiting and broadcasts the notification id through the
 * messaging center under NotificationEvent. It then shows the text on the main thread. When the
 * push is addressed to the signed-in user, it also passes the text to PushSmsReadNotifier. Handle
 * returns an already completed task, so callers do not wait for the delivery report or the dialog.
 */
using System.Threading.Tasks;
using App.Core.Push;
using Api.Core;
using App.Core.Security;
using TelleTix.Core.Dialogs;
using TelleTix.Core.IncomingEvents;
using TelleTix.Core.Model;
using TelleTix.Core.Popup;
using TelleTix.IncomingEvents;
using Xamarin.Forms;
using App.Core.Sms;
using System.Threading;
using System.Reactive.Disposables;
using System;
using TelleTix.Models.Notifications;
using TelleTix.Core.Sms;

namespace TelleTix.Core.Push.EventHandlers
{
	public class NewNotificationPushNotificationHandler : IPushNotificationHandler< QuaritroPushNotification >
	{
		public const string NotificationEvent = "NewNotificationEventHandler_NotificationEvent";

		private readonly IMessagingCenter _mc;
		private readonly IApiRequestHandlerFactory _arf;
		private readonly UserManager _um;
		private readonly QuaritroUserModel _user;

		public NewNotificationPushNotificationHandler( 
			IMessagingCenter mc, 
			IApiRequestHandlerFactory arf, 
			UserManager um, 
			QuaritroUserModel user
			)
		{
			_mc = mc;
			_arf = arf;
			_um = um;
			_user = user;
		}

		public Task Handle( QuaritroPushNotification pn ) 
		{
			if( pn.Type != 70 )
				return Task.CompletedTask;

			var id = pn.SystemNotificationId;
			ThreadPool.QueueUserWorkItem( async _ => {
				await PushActionHelper.MarkNotificationDelivered( pn.Wmid, id ).ConfigureAwait( false );
			} );

			_mc.Send( this, NotificationEvent, id );

			var text = pn.SystemNotificationText;
			// The push's account id is compared with the current user's name. The result, together
			// with a non-empty Code, chooses between the SMS alert popup and a plain local
			// notification.
			bool isCurrentUser = pn.Wmid == _user.UserName;
			if( !string.IsNullOrEmpty( text ) ) {
				Device.BeginInvokeOnMainThread(async () => {
					//пытаемся показать объект
					if(isCurrentUser && !string.IsNullOrEmpty(pn.Code))
					{
						await Ioc.Resolver.Resolve<ITelleTixPopupDialogs>().PushSmsAlert( new NotificationViewModel( _user ) {
							Code = pn.Code
							, Text = pn.SystemNotificationText
							, CanSendToSite = pn.SystemNotificationCanSendToSite
							, Id = pn.SystemNotificationId
						} ).ConfigureAwait(false);
					}
					else
					{
						Ioc.Resolver.Resolve< IUserDialog >().LocalNotification( text );
					}
				} );
			}

			if( isCurrentUser ) {
				// Runs even when the text is null or empty.
				var sms = new SmsMessage();
				sms.Message = text;
				PushSmsReadNotifier.Instance.Notify(sms);
			}

			return Task.CompletedTask;
		}
	}
}
