using IO.Swagger.Model;
using System.Threading.Tasks;
using System.Collections.Generic;

namespace TelleTix.Core.Notifications
{
    /// <summary>
    /// Notifications are paged by id: GetNew reads above the newest known id, GetHistory reads
    /// below the oldest.
    /// </summary>
    public interface INotificationsHistorySource
	{
        /// <summary>
        /// Возвращает новые оповещения
        /// </summary>
        /// <param name="newest">Id самого нового оповещения, который мы имеем</param>
        /// <param name="count">Размер запрашиваемой пачки</param>
        Task<List<TalvoTorWebModelsNotificationsNotificationModel>> GetNew(long newest, int count);

        /// <summary>
        /// Возвращает часть более старых оповещений
        /// </summary>
        /// <param name="oldest">Id самого старого сообщения, который мы имеем</param>
        /// <param name="count">Размер запрашиваемой пачки</param>
        Task<List<TalvoTorWebModelsNotificationsNotificationModel>> GetHistory(long oldest, int count);
	}
}
