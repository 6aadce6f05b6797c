using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using Newtonsoft.Json.Converters;
using MessagePack;
using MessagePack.Formatters;
using App.Utils;

namespace IO.Swagger.Model {
    /// <summary>
    /// Property names are the MessagePack keys, so renaming any contact field changes the wire
    /// format.
    /// </summary>
    [MessagePackObject(keyAsPropertyName: true)]
    [DataContract]
    public class TalvoTorWebModelsMarketSellerModel {
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsMarketSellerModel" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        public TalvoTorWebModelsMarketSellerModel () {

        }
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsMarketSellerModel" /> class.
        /// </summary>
        /// <param name="Name">Name.</param>
        /// <param name="LongName">LongName.</param>
        /// <param name="Address">Address.</param>
        /// <param name="Url">Url.</param>
        /// <param name="Phone">Phone.</param>
        /// <param name="Skype">Skype.</param>
        /// <param name="Whatsapp">Whatsapp.</param>
        /// <param name="Facebook">Facebook.</param>
        /// <param name="Vkontakte">Vkontakte.</param>
        /// <param name="Telegram">Telegram.</param>
        /// <param name="Email">Email.</param>
        /// <param name="Wmid">Wmid.</param>
        /// <param name="DateRegistration">DateRegistration.</param>
        /// <param name="Dealer">Dealer.</param>
        /// <param name="Statistics">Statistics.</param>
        public TalvoTorWebModelsMarketSellerModel (string Name = default (string), string LongName = default (string), string Address = default (string), string Url = default (string), string Phone = default (string), string Skype = default (string), string Whatsapp = default (string), string Facebook = default (string), string Vkontakte = default (string), string Telegram = default (string), string Email = default (string), string Wmid = default (string), string DateRegistration = default (string), string Dealer = default (string), TalvoTorWebModelsMarketSellerStatisticsModel Statistics = default (TalvoTorWebModelsMarketSellerStatisticsModel)) {
            // Every value is copied straight across with no defaults check, since the default for
            // each of these types is null.
            this.Name = Name;
            this.LongName = LongName;
            this.Address = Address;
            this.Url = Url;
            this.Phone = Phone;
            this.Skype = Skype;
            this.Whatsapp = Whatsapp;
            this.Facebook = Facebook;
            this.Vkontakte = Vkontakte;
            this.Telegram = Telegram;
            this.Email = Email;
            this.Wmid = Wmid;
            // DateRegistration is kept as a string and is never parsed into a date, so its text
            // passes through unchanged.
            this.DateRegistration = DateRegistration;
            this.Dealer = Dealer;
            // Statistics is stored by reference, not copied, so later changes to that object show
            // up in this model.
            this.Statistics = Statistics;
        }

        /// <summary>
        /// Gets or Sets Name
        /// </summary>
        [DataMember(Name = "Name", EmitDefaultValue = false)]
        public string Name { get; set; }
        /// <summary>
        /// Gets or Sets LongName
        /// </summary>
        [DataMember(Name = "LongName", EmitDefaultValue = false)]
        public string LongName { get; set; }
        /// <summary>
        /// Gets or Sets Address
        /// </summary>
        [DataMember(Name = "Address", EmitDefaultValue = false)]
        public string Address { get; set; }
        /// <summary>
        /// Gets or Sets Url
        /// </summary>
        [DataMember(Name = "Url", EmitDefaultValue = false)]
        public string Url { get; set; }
        /// <summary>
        /// Gets or Sets Phone
        /// </summary>
        [DataMember(Name = "Phone", EmitDefaultValue = false)]
        public string Phone { get; set; }
        /// <summary>
        /// Gets or Sets Skype
        /// </summary>
        [DataMember(Name = "Skype", EmitDefaultValue = false)]
        public string Skype { get; set; }
        /// <summary>
        /// Gets or Sets Whatsapp
        /// </summary>
        [DataMember(Name = "Whatsapp", EmitDefaultValue = false)]
        public string Whatsapp { get; set; }
        /// <summary>
        /// Gets or Sets Facebook
        /// </summary>
        [DataMember(Name = "Facebook", EmitDefaultValue = false)]
        public string Facebook { get; set; }
        /// <summary>
        /// Gets or Sets Vkontakte
        /// </summary>
        [DataMember(Name = "Vkontakte", EmitDefaultValue = false)]
        public string Vkontakte { get; set; }
        /// <summary>
        /// Gets or Sets Telegram
        /// </summary>
        [DataMember(Name = "Telegram", EmitDefaultValue = false)]
        public string Telegram { get; set; }
        /// <summary>
        /// Gets or Sets Email
        /// </summary>
        [DataMember(Name = "Email", EmitDefaultValue = false)]
        public string Email { get; set; }
        /// <summary>
        /// Gets or Sets Wmid
        /// </summary>
        [DataMember(Name = "Wmid", EmitDefaultValue = false)]
        public string Wmid { get; set; }
        /// <summary>
        /// Gets or Sets DateRegistration
        /// </summary>
        [DataMember(Name = "DateRegistration", EmitDefaultValue = false)]
        public string DateRegistration { get; set; }
        /// <summary>
        /// Gets or Sets Dealer
        /// </summary>
        [DataMember(Name = "Dealer", EmitDefaultValue = false)]
        public string Dealer { get; set; }
        /// <summary>
        /// Gets or Sets Statistics
        /// </summary>
        [DataMember(Name = "Statistics", EmitDefaultValue = false)]
        public TalvoTorWebModelsMarketSellerStatisticsModel Statistics { get; set; }
    }
}
