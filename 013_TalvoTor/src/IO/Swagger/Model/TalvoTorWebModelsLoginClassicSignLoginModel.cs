using System;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.ComponentModel.DataAnnotations;
using FileParameter = IO.Swagger.Client.FileParameter;
using OpenAPIDateConverter = IO.Swagger.Client.OpenAPIDateConverter;

namespace IO.Swagger.Model
{
    /// <summary>
    /// Login by Wmid and Sign. VendorCheck is serialized as a nested object. A Guid equal to
    /// Guid.Empty and null members are left out of the JSON.
    /// </summary>
    [DataContract]
    [MessagePack.MessagePackObject(true)]
    public class TalvoTorWebModelsLoginClassicSignLoginModel
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsLoginClassicSignLoginModel" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        public TalvoTorWebModelsLoginClassicSignLoginModel()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsLoginClassicSignLoginModel" /> class.
        /// </summary>
        /// <param name="Wmid">Wmid.</param>
        /// <param name="Sign">Sign.</param>
        /// <param name="Guid">Guid.</param>
        /// <param name="VendorCheck">VendorCheck.</param>
        public TalvoTorWebModelsLoginClassicSignLoginModel(string Wmid = default(string), string Sign = default(string), Guid Guid = default(Guid), TalvoTorWebModelsVendorCheckModel VendorCheck = default(TalvoTorWebModelsVendorCheckModel))
        {
                // A null Wmid is skipped and the property stays null. An empty string is stored
                // and written to JSON.
                if (Wmid != null)
                {
                    this.Wmid = Wmid;
                }
                if (Sign != null)
                {
                    this.Sign = Sign;
                }
                // Guid.Empty is skipped and, being the default, never written.
                if (Guid != default(Guid))
                {
                    this.Guid = Guid;
                }
                // VendorCheck keeps the caller's reference; null is omitted from JSON.
                this.VendorCheck = VendorCheck;
        }

        /// <summary>
        /// Gets or Sets Wmid
        /// </summary>
        [DataMember(Name="Wmid", EmitDefaultValue=false)]
        public string Wmid { get; set; }

        /// <summary>
        /// Gets or Sets Sign
        /// </summary>
        [DataMember(Name="Sign", EmitDefaultValue=false)]
        public string Sign { get; set; }
        /// <summary>
        /// Gets or Sets Guid
        /// </summary>
        [DataMember(Name="Guid", EmitDefaultValue=false)]
        public Guid Guid { get; set; }
        /// <summary>
        /// Gets or Sets VendorCheck
        /// </summary>
        [DataMember(Name="VendorCheck", EmitDefaultValue=false)]
        public TalvoTorWebModelsVendorCheckModel VendorCheck { get; set; }
    }
}
