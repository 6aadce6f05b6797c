using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.ComponentModel.DataAnnotations;
using FileParameter = IO.Swagger.Client.FileParameter;
using OpenAPIDateConverter = IO.Swagger.Client.OpenAPIDateConverter;
namespace IO.Swagger.Model {
    /// <summary>
    /// TalvoTorWeb.Models.TopupFromCard.TopupFromCardInitiateModel
    /// </summary>
    [DataContract]
    [MessagePack.MessagePackObject(true)]
    public class TalvoTorWebModelsTopupFromCardTopupFromCardInitiateModel {
        /// <summary>
        /// Json.NET uses this constructor. Unsupplied fields stay null or 0.
        /// </summary>
        [JsonConstructor]
        public TalvoTorWebModelsTopupFromCardTopupFromCardInitiateModel() {
            
        }
        /// <summary>
        /// Card fields are held as plain strings and ints with no format checks. ExpiryMonth and
        /// ExpiryYear are separate ints, and their ranges are not enforced here.
        /// </summary>
        public TalvoTorWebModelsTopupFromCardTopupFromCardInitiateModel(string Number = default(string), string Cvv = default(string), string Holder = default(string), int ExpiryMonth = default(int), int ExpiryYear = default(int), decimal Amount = default(decimal), int ServiceType = default(int), string CardCurrency = default(string)) {
            this.Number = Number;
            this.Cvv = Cvv;
            this.Holder = Holder;
            // 0 is the int default, so an unset month or year is omitted from the output rather
            // than sent as 0.
            this.ExpiryMonth = ExpiryMonth;
            this.ExpiryYear = ExpiryYear;
            this.Amount = Amount;
            // ServiceType 0 is likewise omitted, making it indistinguishable from an unset value
            // on the wire.
            this.ServiceType = ServiceType;
            this.CardCurrency = CardCurrency;
        }
        
        /// <summary>
        /// Gets or Sets Number
        /// </summary>
        [DataMember(Name="Number", EmitDefaultValue=false)]
        public string Number { get; set; }

        /// <summary>
        /// Gets or Sets Cvv
        /// </summary>
        [DataMember(Name="Cvv", EmitDefaultValue=false)]
        public string Cvv { get; set; }

        /// <summary>
        /// Gets or Sets Holder
        /// </summary>
        [DataMember(Name="Holder", EmitDefaultValue=false)]
        public string Holder { get; set; }

        /// <summary>
        /// Gets or Sets ExpiryMonth
        /// </summary>
        [DataMember(Name="ExpiryMonth", EmitDefaultValue=false)]
        public int ExpiryMonth { get; set; }

        /// <summary>
        /// Gets or Sets ExpiryYear
        /// </summary>
        [DataMember(Name="ExpiryYear", EmitDefaultValue=false)]
        public int ExpiryYear { get; set; }

        /// <summary>
        /// Gets or Sets Amount
        /// </summary>
        [DataMember(Name="Amount", EmitDefaultValue=false)]
        public decimal Amount { get; set; }

        /// <summary>
        /// Gets or Sets ServiceType
        /// </summary>
        [DataMember(Name="ServiceType", EmitDefaultValue=false)]
        public int ServiceType { get; set; }

        /// <summary>
        /// Gets or Sets CardCurrency
        /// </summary>
        [DataMember(Name="CardCurrency", EmitDefaultValue=false)]
        public string CardCurrency { get; set; }
    }
}
