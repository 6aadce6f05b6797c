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
    /// Token here is a Guid, unlike the string Token in the login results. A Token of Guid.Empty is
    /// left out of the JSON, and so is a null VendorCheck.
    /// </summary>
    [DataContract]
    [MessagePack.MessagePackObject(true)]
    public class TalvoTorWebModelsLoginTokenLoginModel
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsLoginTokenLoginModel" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        public TalvoTorWebModelsLoginTokenLoginModel()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsLoginTokenLoginModel" /> class.
        /// </summary>
        /// <param name="Token">Token.</param>
        /// <param name="VendorCheck">VendorCheck.</param>
        public TalvoTorWebModelsLoginTokenLoginModel(Guid Token = default(Guid), TalvoTorWebModelsVendorCheckModel VendorCheck = default(TalvoTorWebModelsVendorCheckModel))
        {
            // Guid.Empty is skipped; the property already holds it.
            if (Token != default(Guid))
            {
                this.Token = Token;
            }
            // VendorCheck keeps the caller's reference.
            this.VendorCheck = VendorCheck;
        }

        /// <summary>
        /// Gets or Sets Token
        /// </summary>
        [DataMember(Name="Token", EmitDefaultValue=false)]
        public Guid Token { get; set; }
        /// <summary>
        /// Gets or Sets VendorCheck
        /// </summary>
        [DataMember(Name="VendorCheck", EmitDefaultValue=false)]
        public TalvoTorWebModelsVendorCheckModel VendorCheck { get; set; }
    }
}
