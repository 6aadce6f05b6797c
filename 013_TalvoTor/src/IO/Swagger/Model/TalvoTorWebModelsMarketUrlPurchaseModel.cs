using Newtonsoft.Json;
using System.Runtime.Serialization;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json.Linq;
using MessagePack;
using MessagePack.Resolvers;
using MessagePack.Formatters;

namespace IO.Swagger.Model
{
    /// <summary>
    /// 
    /// </summary>
    [DataContract]
    [MessagePackObject(true)]
    public class TalvoTorWebModelsMarketUrlPurchaseModel
    { 
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsMarketUrlPurchaseModel" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        public TalvoTorWebModelsMarketUrlPurchaseModel()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsMarketUrlPurchaseModel" /> class.
        /// </summary>
        /// <param name="Label">Label.</param>
        /// <param name="Url">Url.</param>
        public TalvoTorWebModelsMarketUrlPurchaseModel(string Label = null, string Url = null)
        {
            // Both strings are assigned as given. A null is left out of JSON output, while an
            // empty string is kept.
            this.Label = Label;
            // Url is stored exactly as passed. It is not parsed or validated here.
            this.Url = Url;
        }

        /// <summary>
        /// Gets or Sets Label
        /// </summary>
        [DataMember(Name="Label", EmitDefaultValue=false)]
        public string Label { get; set; }

        /// <summary>
        /// Gets or Sets Url
        /// </summary>
        [DataMember(Name="Url", EmitDefaultValue=false)]
        public string Url { get; set; }
    }
}
