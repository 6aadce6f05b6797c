using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.ComponentModel.DataAnnotations;
using MessagePack;
using FileParameter = IO.Swagger.Client.FileParameter;
using OpenAPIDateConverter = IO.Swagger.Client.OpenAPIDateConverter;

namespace IO.Swagger.Model
{
    /// <summary>
    /// TalvoTorWebModelsCryptoWithdrawStoredWithdrawAddressModel
    /// </summary>
    [DataContract]
    [MessagePackObject(keyAsPropertyName: true)]
    public class TalvoTorWebModelsCryptoWithdrawStoredWithdrawAddressModel
    { 
        /// <summary>
        /// Gets or Sets Address
        /// </summary>
        [DataMember(Name="Address", EmitDefaultValue=false)]
        public string Address { get; set; }

        /// <summary>
        /// Gets or Sets Name
        /// </summary>
        [DataMember(Name="Name", EmitDefaultValue=false)]
        public string Name { get; set; }

        /// <summary>
        /// Gets or Sets Blockchain
        /// </summary>
        [DataMember(Name="Blockchain", EmitDefaultValue=false)]
        public string Blockchain { get; set; }
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsCryptoWithdrawStoredWithdrawAddressModel" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        public TalvoTorWebModelsCryptoWithdrawStoredWithdrawAddressModel() { }
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsCryptoWithdrawStoredWithdrawAddressModel" /> class.
        /// </summary>
        /// <param name="Address">Address.</param>
        /// <param name="Name">Name.</param>
        /// <param name="Blockchain">Blockchain.</param>
        public TalvoTorWebModelsCryptoWithdrawStoredWithdrawAddressModel(string Address = null, string Name = null, string Blockchain = null)
        {
            // Nulls are stored as given. With EmitDefaultValue=false a null member is left out of
            // the JSON entirely rather than written as null.
            this.Address = Address;
            // The name and the address are separate fields, so changing one does not change the
            // other.
            this.Name = Name;
            // Blockchain is free text here. Nothing in this model checks it against any list.
            this.Blockchain = Blockchain;
        }
    }
}
