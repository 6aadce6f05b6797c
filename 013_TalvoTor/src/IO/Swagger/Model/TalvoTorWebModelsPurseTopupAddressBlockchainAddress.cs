using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace IO.Swagger.Model
{
    /// <summary>
    /// TalvoTorWebModelsPurseTopupAddressBlockchainAddress
    /// </summary>
    [DataContract]
    [MessagePack.MessagePackObject(keyAsPropertyName: true)]
    public class TalvoTorWebModelsPurseTopupAddressBlockchainAddress
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsPurseTopupAddressBlockchainAddress" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        public TalvoTorWebModelsPurseTopupAddressBlockchainAddress() { }
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsPurseTopupAddressBlockchainAddress" /> class.
        /// </summary>
        /// <param name="Address">Address.</param>
        /// <param name="Blockchain">Blockchain.</param>
        /// <param name="BlockchainName">BlockchainName.</param>
        public TalvoTorWebModelsPurseTopupAddressBlockchainAddress(string Address = default(string), string Blockchain = default(string), string BlockchainName = default(string))
        {
            // All three strings are stored as given with no check. Any that is null is omitted
            // from serialized output, so the payload may carry only some of the address fields.
            this.Address = Address;
            this.Blockchain = Blockchain;
            this.BlockchainName = BlockchainName;
        }
        /// <summary>
        /// Gets or Sets Address
        /// </summary>
        [DataMember(Name="Address", EmitDefaultValue=false)]
        public string Address { get; set; }
        /// <summary>
        /// Gets or Sets Blockchain
        /// </summary>
        [DataMember(Name="Blockchain", EmitDefaultValue=false)]
        public string Blockchain { get; set; }
        /// <summary>
        /// Gets or Sets BlockchainName
        /// </summary>
        [DataMember(Name="BlockchainName", EmitDefaultValue=false)]
        public string BlockchainName { get; set; }
    }
}
