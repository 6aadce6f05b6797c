using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace IO.Swagger.Model
{
    /// <summary>
    /// TalvoTorWebModelsPurseTopupAddressPurseTopupAddress
    /// </summary>
    [DataContract]
    [MessagePack.MessagePackObject(keyAsPropertyName: true)]
    public class TalvoTorWebModelsPurseTopupAddressPurseTopupAddress
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsPurseTopupAddressPurseTopupAddress" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        public TalvoTorWebModelsPurseTopupAddressPurseTopupAddress() { }
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsPurseTopupAddressPurseTopupAddress" /> class.
        /// </summary>
        /// <param name="Address">Address.</param>
        /// <param name="AddressRequested">AddressRequested.</param>
        /// <param name="Comment">Comment.</param>
        /// <param name="QrCodeText">QrCodeText.</param>
        /// <param name="Addresses">Addresses.</param>
        public TalvoTorWebModelsPurseTopupAddressPurseTopupAddress(string Address = default(string), bool AddressRequested = default(bool), string Comment = default(string), string QrCodeText = default(string), List<TalvoTorWebModelsPurseTopupAddressBlockchainAddress> Addresses = default(List<TalvoTorWebModelsPurseTopupAddressBlockchainAddress>))
        {

            // AddressRequested is assigned only when true. A false value is neither set nor
            // serialized, so readers must treat a missing field as false.
            if (AddressRequested != default(bool))
                this.AddressRequested = AddressRequested;
            this.Address = Address;
            this.Comment = Comment;
            this.QrCodeText = QrCodeText;
            // The Addresses list is stored by reference, so changes to the caller's list remain
            // visible here. A null list is omitted from the output instead of being written as an
            // empty array.
            this.Addresses = Addresses;
        }
        /// <summary>
        /// Gets or Sets Address
        /// </summary>
        [DataMember(Name="Address", EmitDefaultValue=false)]
        public string Address { get; set; }
        /// <summary>
        /// Gets or Sets AddressRequested
        /// </summary>
        [DataMember(Name="AddressRequested", EmitDefaultValue=false)]
        public bool AddressRequested { get; set; }
        /// <summary>
        /// Gets or Sets Comment
        /// </summary>
        [DataMember(Name="Comment", EmitDefaultValue=false)]
        public string Comment { get; set; }
        /// <summary>
        /// Gets or Sets QrCodeText
        /// </summary>
        [DataMember(Name="QrCodeText", EmitDefaultValue=false)]
        public string QrCodeText { get; set; }
        /// <summary>
        /// Gets or Sets Addresses
        /// </summary>
        [DataMember(Name="Addresses", EmitDefaultValue=false)]
        public List<TalvoTorWebModelsPurseTopupAddressBlockchainAddress> Addresses { get; set; }
    }
}
