using System;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace IO.Swagger.Model
{
    /// <summary>
    /// TalvoTorWebModelsRecentViewedItem
    /// </summary>
    [DataContract]
    [MessagePack.MessagePackObject(keyAsPropertyName: true)]
    public class TalvoTorWebModelsRecentViewedItem
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsRecentViewedItem" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        public TalvoTorWebModelsRecentViewedItem() { }
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsRecentViewedItem" /> class.
        /// </summary>
        /// <param name="Stamp">Stamp.</param>
        /// <param name="SystemId">SystemId.</param>
        /// <param name="Type">Type.</param>
        public TalvoTorWebModelsRecentViewedItem(long Stamp = default(long), int SystemId = default(int), int Type = default(int))
        {

            // Stamp, SystemId and Type are each assigned only when non-zero. With EmitDefaultValue
            // false, a 0 in any of them is missing from the output, so a receiver sees the field
            // as absent.
            if (Stamp != default(long))
                this.Stamp = Stamp;
            if (SystemId != default(int))
                this.SystemId = SystemId;
            if (Type != default(int))
                this.Type = Type;
        }
        /// <summary>
        /// Gets or Sets Stamp
        /// </summary>
        [DataMember(Name="Stamp", EmitDefaultValue=false)]
        public long Stamp { get; set; }
        /// <summary>
        /// Gets or Sets SystemId
        /// </summary>
        [DataMember(Name="SystemId", EmitDefaultValue=false)]
        public int SystemId { get; set; }
        /// <summary>
        /// Gets or Sets Type
        /// </summary>
        [DataMember(Name="Type", EmitDefaultValue=false)]
        public int Type { get; set; }
    }
}
