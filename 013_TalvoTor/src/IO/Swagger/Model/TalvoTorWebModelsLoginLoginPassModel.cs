using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.ComponentModel.DataAnnotations;
using FileParameter = IO.Swagger.Client.FileParameter;
using OpenAPIDateConverter = IO.Swagger.Client.OpenAPIDateConverter;

namespace IO.Swagger.Model
{
    /// <summary>
    /// Login by Wmid and password. Null members, including VendorCheck, are left out of the JSON.
    /// </summary>
    [DataContract]
    [MessagePack.MessagePackObject(true)]
    public class TalvoTorWebModelsLoginLoginPassModel
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsLoginLoginPassModel" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        public TalvoTorWebModelsLoginLoginPassModel()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsLoginLoginPassModel" /> class.
        /// </summary>
        /// <param name="Wmid">Wmid.</param>
        /// <param name="Password">Password.</param>
        /// <param name="VendorCheck">VendorCheck.</param>
        public TalvoTorWebModelsLoginLoginPassModel(string Wmid = default(string), string Password = default(string), TalvoTorWebModelsVendorCheckModel VendorCheck = default(TalvoTorWebModelsVendorCheckModel))
        {
                // A null Wmid is skipped and stays null. An empty string is stored and written.
                if (Wmid != null)
                {
                    this.Wmid = Wmid;
                }
                // A null Password is skipped and stays null.
                if (Password != null)
                {
                    this.Password = Password;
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
        /// Gets or Sets Password
        /// </summary>
        [DataMember(Name="Password", EmitDefaultValue=false)]
        public string Password { get; set; }
        /// <summary>
        /// Gets or Sets VendorCheck
        /// </summary>
        [DataMember(Name="VendorCheck", EmitDefaultValue=false)]
        public TalvoTorWebModelsVendorCheckModel VendorCheck { get; set; }
    }
}
