using System.Collections.Generic;
using System.Runtime.Serialization;
using MessagePack;

namespace IO.Swagger.Model {
    /// <summary>
    /// TalvoTorWebModelsAppAuthAppAuthDetailsModel
    /// </summary>
    [DataContract]
    [MessagePackObject(keyAsPropertyName: true)]
    public class TalvoTorWebModelsAppAuthAppAuthDetailsModel {
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsAppAuthAppAuthDetailsModel" /> class.
        /// </summary>
        [Newtonsoft.Json.JsonConstructor]
        public TalvoTorWebModelsAppAuthAppAuthDetailsModel() {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsAppAuthAppAuthDetailsModel" /> class.
        /// </summary>
        /// <param name="Items">Items.</param>
        /// <param name="ReturnUrl">ReturnUrl.</param>
        public TalvoTorWebModelsAppAuthAppAuthDetailsModel(List<TalvoTorWebModelsAppAuthAuthDetailsItemModel> Items = null, string ReturnUrl = null) {
            // Stored as given; a null list is omitted from DataContract output.
            this.Items = Items;
            // A null return URL is left out of DataContract output rather than written as null.
            this.ReturnUrl = ReturnUrl;
        }

        /// <summary>
        /// Gets or Sets Items
        /// </summary>
        [DataMember(Name="Items", EmitDefaultValue=false)]
        public List<TalvoTorWebModelsAppAuthAuthDetailsItemModel> Items { get; set; }
        /// <summary>
        /// Gets or Sets ReturnUrl
        /// </summary>
        [DataMember(Name="ReturnUrl", EmitDefaultValue=false)]
        public string ReturnUrl { get; set; }
    }
}
