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
    /// TalvoTorWebModelsOuterLinkRidDetailsModel
    /// </summary>
    [DataContract]
    [MessagePackObject(true)]
    public class TalvoTorWebModelsOuterLinkRidDetailsModel
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsOuterLinkRidDetailsModel" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        public TalvoTorWebModelsOuterLinkRidDetailsModel() { }
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsOuterLinkRidDetailsModel" /> class.
        /// </summary>
        /// <param name="Items">Items.</param>
        public TalvoTorWebModelsOuterLinkRidDetailsModel(List<TalvoTorWebModelsAppAuthAuthDetailsItemModel> Items = default(List<TalvoTorWebModelsAppAuthAuthDetailsItemModel>))
        {
            // Items is stored by reference, not copied. A null list is left out of the output.
            this.Items = Items;
        }
        
        /// <summary>
        /// Gets or Sets Items
        /// </summary>
        [DataMember(Name="Items", EmitDefaultValue=false)]
        public List<TalvoTorWebModelsAppAuthAuthDetailsItemModel> Items { get; set; }
    }
}
