/*
 * Wraps a cached value together with the moment it stops being current, measured in local time.
 */
using System;
using System.Runtime.Serialization;
using MessagePack;

namespace TelleTix.Core.Caching
{
    [DataContract]
    [MessagePackObject(true)]
    public class CachedItem
    {
        [DataMember(Name = "Expires", EmitDefaultValue = false)]
        public DateTime Expires { get; set; }

        public bool IsActual()
        {
            return DateTime.Now < Expires;
        }
    }

    [DataContract]
    public class CachedItem<T> : CachedItem
    {
        public CachedItem()
        {
        }

        [DataMember(Name = "Item", EmitDefaultValue = false)]
        public T Item { get; set; }

        /// <summary>
        /// The default lifetime is five minutes from construction.
        /// </summary>
        public CachedItem(T item) : this(item, TimeSpan.FromMinutes(5))
        {
        }

        public CachedItem(T item, TimeSpan validity)
        {
            Item = item;

            // TimeSpan.MaxValue means no expiry. Adding it to DateTime.Now would throw
            // ArgumentOutOfRangeException, so it maps straight to DateTime.MaxValue.
            if (validity == TimeSpan.MaxValue)
            {
                Expires = DateTime.MaxValue;
                return;
            }

            Expires = DateTime.Now.Add(validity);
        }
    }
}
