using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace IO.Swagger.Model
{
    /// <summary>
    /// TalvoTorWebModelsPurseTypesDefaultPurseType
    /// </summary>
    [DataContract]
    [MessagePack.MessagePackObject(keyAsPropertyName: true)]
    public class TalvoTorWebModelsPurseTypesDefaultPurseType
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsPurseTypesDefaultPurseType" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        public TalvoTorWebModelsPurseTypesDefaultPurseType() { }
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsPurseTypesDefaultPurseType" /> class.
        /// </summary>
        /// <param name="SystemId">SystemId.</param>
        /// <param name="Name">Name.</param>
        public TalvoTorWebModelsPurseTypesDefaultPurseType(int SystemId = default(int), string Name = default(string))
        {

            // SystemId 0 is never assigned and never emitted, because EmitDefaultValue is false. A
            // payload without SystemId deserializes to 0 as well.
            if (SystemId != default(int))
                this.SystemId = SystemId;
            // Name is stored even when null, and null is then left out when serializing.
            this.Name = Name;
        }
        /// <summary>
        /// Gets or Sets SystemId
        /// </summary>
        [DataMember(Name="SystemId", EmitDefaultValue=false)]
        public int SystemId { get; set; }
        /// <summary>
        /// Gets or Sets Name
        /// </summary>
        [DataMember(Name="Name", EmitDefaultValue=false)]
        public string Name { get; set; }
    }
}
