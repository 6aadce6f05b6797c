using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.ComponentModel.DataAnnotations;
using FileParameter = IO.Swagger.Client.FileParameter;
using OpenAPIDateConverter = IO.Swagger.Client.OpenAPIDateConverter;
using MessagePack;

namespace IO.Swagger.Model {
    /// <summary>
    /// TalvoTorWebModelsNotificationsMarkAsReadModel
    /// </summary>
    [DataContract]
    [MessagePackObject(true)]
    public class TalvoTorWebModelsNotificationsMarkAsReadModel
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsNotificationsMarkAsReadModel" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        public TalvoTorWebModelsNotificationsMarkAsReadModel() { }
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsNotificationsMarkAsReadModel" /> class.
        /// </summary>
        /// <param name="Ids">Ids.</param>
        public TalvoTorWebModelsNotificationsMarkAsReadModel(List<long?> Ids = default(List<long?>))
        {
            // Ids may hold null entries, because the element type is long?. A null list is left
            // out, while an empty list is still written.
            if (Ids != null)
            {
                this.Ids = Ids;
            }
        }
        
        /// <summary>
        /// Gets or Sets Ids
        /// </summary>
        [DataMember(Name="Ids", EmitDefaultValue=false)]
        public List<long?> Ids { get; set; }
    }
}
