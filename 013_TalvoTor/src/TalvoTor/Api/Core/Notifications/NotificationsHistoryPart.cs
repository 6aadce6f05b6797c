using IO.Swagger.Model;
using MessagePack;
using System;
using System.Collections.Generic;
using System.Linq;

namespace TalvoTor.Api.Core.Notifications
{
    /// <summary>
    /// Notifications history part
    /// </summary>
    [MessagePackObject(true)]
    public class NotificationsHistoryPart
    {
        public NotificationsHistoryPart(NotificationsHistoryPart old)
        {
            // -1 marks the bounds as not yet computed, so they are taken from the copied keys on
            // first read.
            _maxId = -1;
            _minId = -1;
            // Copies the dictionary, not the models: both parts share the same notification
            // objects.
            Items = new Dictionary<long, TalvoTorWebModelsNotificationsNotificationModel>(old.Items);
        }

        public NotificationsHistoryPart Clone()
        {
            return new NotificationsHistoryPart(this);
        }

        /// <summary>
        /// Notifications history part
        /// </summary>
        public NotificationsHistoryPart()
        {
            _maxId = -1;
            _minId = -1;
            Items = new Dictionary<long, TalvoTorWebModelsNotificationsNotificationModel>();
        }
        /// <summary>
        /// Notifications
        /// </summary>
        public Dictionary<long, TalvoTorWebModelsNotificationsNotificationModel> Items { get; set; }

        long _maxId;
        /// <summary>
        /// Max notification id from this array
        /// </summary>
        public long MaxId { get { if (_maxId == -1) { _maxId = Items.Keys.Max(); }; return _maxId; } set { _maxId = value; } }

        long _minId;
        /// <summary>
        /// Min notification id from this array
        /// </summary>
        public long MinId { get { if (_minId == -1) { _minId = Items.Keys.Min(); }; return _minId; } set { _minId = value; } }


        /// <summary>
        /// Combine part to parent array of notifications
        /// </summary>
        /// <param name="items"></param>
        public void Merge(List<TalvoTorWebModelsNotificationsNotificationModel> items)
        {
            foreach (var f in items)
            {
                TalvoTorWebModelsNotificationsNotificationModel m;
                // An existing entry keeps its CanSendToSite and IsNew flags; the incoming model
                // takes them and then replaces the entry.
                if ( Items.TryGetValue(f.Id, out m) )
                {
                    f.CanSendToSite = m.CanSendToSite;

                    f.IsNew = m.IsNew;
                }
                Items[f.Id] = f;
            }

            // Min and Max throw on an empty list, so items must hold at least one notification.
            var min = items.Min(x => x.Id);
            var max = items.Max(x => x.Id);

            // Reading MinId and MaxId here may compute them lazily from Items, which already
            // include the new ids. With bounds 10..20 and new ids 5..12, the bounds become 5..20.
            MinId = Math.Min(MinId, min);
            MaxId = Math.Max(MaxId, max);
        }

        /// <summary>
        /// Check than part between min, max
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public bool Contains(long id)
        {
            // Checks only the id range, not whether the id is a key; gaps count as contained.
            return MinId <= id && MaxId >= id;
        }

        /// <summary>
        /// Any elements can be moved from A to B, A exclude B
        /// </summary>
        /// <returns></returns>
        public bool CanBeMerged(NotificationsHistoryPart p)
        {
            // Ranges that touch or overlap can be merged. For example, 1..5 and 5..9 can be
            // merged, and so can 1..9 and 3..4.
            return p != this && 
                (
                    Contains(p.MinId)
                ||
                    Contains(p.MaxId)
                ||
                    p.Contains(MaxId)
                ||
                    p.Contains(MinId)
                    )
                ;
        }
    }
}
