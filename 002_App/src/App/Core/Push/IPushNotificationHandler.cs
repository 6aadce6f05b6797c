/*
 * Handles one push notification of type T, which must derive from PushNotification.
 */
namespace App.Core.Push {
    using System.Threading.Tasks;

    public interface IPushNotificationHandler<T> where T:PushNotification {
        Task Handle(T pn);
    }
}
