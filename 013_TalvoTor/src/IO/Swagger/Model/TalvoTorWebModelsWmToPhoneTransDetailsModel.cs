using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.ComponentModel.DataAnnotations;
using MessagePack;
namespace IO.Swagger.Model
{
    /// <summary>
    /// Amount, Comission and SmsComission are decimals. A value of 0 in any of them is omitted from
    /// the serialized form, because EmitDefaultValue is false.
    /// </summary>
    [DataContract]
    [MessagePackObject(true)]
    public class TalvoTorWebModelsWmToPhoneTransDetailsModel
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsWmToPhoneTransDetailsModel" /> class.
        /// </summary>
        [Newtonsoft.Json.JsonConstructorAttribute]
        public TalvoTorWebModelsWmToPhoneTransDetailsModel() { }
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsWmToPhoneTransDetailsModel" /> class.
        /// </summary>
        /// <param name="Phone">Phone.</param>
        /// <param name="FromPurse">FromPurse.</param>
        /// <param name="Amount">Amount.</param>
        /// <param name="Notes">Notes.</param>
        /// <param name="Comission">Comission.</param>
        /// <param name="SmsComission">SmsComission.</param>
        /// <param name="Recepient">Recepient.</param>
        public TalvoTorWebModelsWmToPhoneTransDetailsModel(string Phone = null, string FromPurse = null, decimal Amount = 0, string Notes = null, decimal Comission = 0, decimal SmsComission = 0, TalvoTorWebModelsWmToPhoneWmRecepientModel Recepient = null)
        {
            // Phone is stored as given, with no format check.
            this.Phone = Phone;
            this.FromPurse = FromPurse;
            // A zero Amount is not sent at all, so a reader sees the member as absent.
            this.Amount = Amount;
            this.Notes = Notes;
            this.Comission = Comission;
            this.SmsComission = SmsComission;
            // The recipient may be null, and it is then omitted.
            this.Recepient = Recepient;
        }
        
        /// <summary>
        /// Gets or Sets Phone
        /// </summary>
        [DataMember(Name="Phone", EmitDefaultValue=false)]
        public string Phone { get; set; }
        /// <summary>
        /// Gets or Sets FromPurse
        /// </summary>
        [DataMember(Name="FromPurse", EmitDefaultValue=false)]
        public string FromPurse { get; set; }
        /// <summary>
        /// Gets or Sets Amount
        /// </summary>
        [DataMember(Name="Amount", EmitDefaultValue=false)]
        public decimal Amount { get; set; }
        /// <summary>
        /// Gets or Sets Notes
        /// </summary>
        [DataMember(Name="Notes", EmitDefaultValue=false)]
        public string Notes { get; set; }
        /// <summary>
        /// Gets or Sets Comission
        /// </summary>
        [DataMember(Name="Comission", EmitDefaultValue=false)]
        public decimal Comission { get; set; }
        /// <summary>
        /// Gets or Sets SmsComission
        /// </summary>
        [DataMember(Name="SmsComission", EmitDefaultValue=false)]
        public decimal SmsComission { get; set; }
        /// <summary>
        /// Gets or Sets Recepient
        /// </summary>
        [DataMember(Name="Recepient", EmitDefaultValue=false)]
        public TalvoTorWebModelsWmToPhoneWmRecepientModel Recepient { get; set; }
    }
}
