using Newtonsoft.Json;
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;
using MessagePack;

namespace IO.Swagger.Model
{ 
    /// <summary>
    /// A currency option for a payee, made of a system id and a display name.
    /// </summary>
    [DataContract]
    [MessagePackObject(keyAsPropertyName: true)]
    public class TalvoTorWebModelsTelepayPseudoPurseCurrencyModel 
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsTelepayPseudoPurseCurrencyModel" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        public TalvoTorWebModelsTelepayPseudoPurseCurrencyModel()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsTelepayPseudoPurseCurrencyModel" /> class.
        /// </summary>
        /// <param name="SystemId">SystemId.</param>
        /// <param name="Name">Name.</param>
        public TalvoTorWebModelsTelepayPseudoPurseCurrencyModel(int SystemId = default (int), string Name = default(string))
        {
            // SystemId 0 is treated as unset and omitted from JSON.
            if (SystemId != default (int))
            {
                this.SystemId = SystemId;
            }
            // Name is stored as given. Null is omitted.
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
