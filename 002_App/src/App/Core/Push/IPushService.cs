/*
 * Push registration: a read-only service type, a settable current registration id, and async calls
 * to register, unregister and update the id.
 */
namespace App.Core.Push {
    using System.Threading.Tasks;
    using global::Api.Core;

    public interface IPushService {
        PushTypes PushServiceType { get; }
        Task Register();
        Task Unregister();
        Task RegIdUpdated(string regId);
        string CurrentRegId { get; set; }
    }
}
