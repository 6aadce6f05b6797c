using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.ComponentModel.DataAnnotations;
using FileParameter = IO.Swagger.Client.FileParameter;
using OpenAPIDateConverter = IO.Swagger.Client.OpenAPIDateConverter;
namespace IO.Swagger.Model {
    /// <summary>
    /// TalvoTorWeb.Models.TopupFromCard.CardTopupMethod
    /// </summary>
    [DataContract]
    [MessagePack.MessagePackObject(true)]
    public class TalvoTorWebModelsTopupFromCardCardTopupMethod {
        /// <summary>
        /// Json.NET uses this constructor. IsBuiltin absent from the input reads as false, and Fee
        /// as null.
        /// </summary>
        [JsonConstructor]
        public TalvoTorWebModelsTopupFromCardCardTopupMethod() {
            
        }
        /// <summary>
        /// Every argument is optional. Note that false for IsBuiltin and 0m amounts are default
        /// values and so are never emitted: a serialized method with IsBuiltin false simply lacks
        /// the field.
        /// </summary>
        public TalvoTorWebModelsTopupFromCardCardTopupMethod(int Id = default(int), string Url = default(string), string Name = default(string), string IconUrl = default(string), decimal AmountRequested = default(decimal), decimal AmountRecomended = default(decimal), string Description = default(string), bool IsBuiltin = default(bool), TalvoTorWebModelsTopupFromCardCardTopupMethodFee Fee = default(TalvoTorWebModelsTopupFromCardCardTopupMethodFee)) {
            this.Id = Id;
            this.Url = Url;
            this.Name = Name;
            this.IconUrl = IconUrl;
            // AmountRequested and AmountRecomended are independent decimals, and this model does
            // not derive or compare one from the other.
            this.AmountRequested = AmountRequested;
            this.AmountRecomended = AmountRecomended;
            this.Description = Description;
            // Since false is the default, readers must treat a missing IsBuiltin as false.
            this.IsBuiltin = IsBuiltin;
            // Fee may be null, for example when the input has no Fee object, so callers should
            // check it before reading amounts.
            this.Fee = Fee;
        }
        
        /// <summary>
        /// Gets or Sets Id
        /// </summary>
        [DataMember(Name="Id", EmitDefaultValue=false)]
        public int Id { get; set; }

        /// <summary>
        /// Gets or Sets Url
        /// </summary>
        [DataMember(Name="Url", EmitDefaultValue=false)]
        public string Url { get; set; }

        /// <summary>
        /// Gets or Sets Name
        /// </summary>
        [DataMember(Name="Name", EmitDefaultValue=false)]
        public string Name { get; set; }

        /// <summary>
        /// Gets or Sets IconUrl
        /// </summary>
        [DataMember(Name="IconUrl", EmitDefaultValue=false)]
        public string IconUrl { get; set; }

        /// <summary>
        /// Gets or Sets AmountRequested
        /// </summary>
        [DataMember(Name="AmountRequested", EmitDefaultValue=false)]
        public decimal AmountRequested { get; set; }

        /// <summary>
        /// Gets or Sets AmountRecomended
        /// </summary>
        [DataMember(Name="AmountRecomended", EmitDefaultValue=false)]
        public decimal AmountRecomended { get; set; }

        /// <summary>
        /// Gets or Sets Description
        /// </summary>
        [DataMember(Name="Description", EmitDefaultValue=false)]
        public string Description { get; set; }

        /// <summary>
        /// Gets or Sets IsBuiltin
        /// </summary>
        [DataMember(Name="IsBuiltin", EmitDefaultValue=false)]
        public bool IsBuiltin { get; set; }

        /// <summary>
        /// Gets or Sets Fee
        /// </summary>
        [DataMember(Name="Fee", EmitDefaultValue=false)]
        public TalvoTorWebModelsTopupFromCardCardTopupMethodFee Fee { get; set; }
    }
}
