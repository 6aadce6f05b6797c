/*
 * Carries the figures of one payment: a contractor number, a source purse, an account, a pay
 * amount and two decimal commissions. Because of EmitDefaultValue=false, any member equal to its
 * default is dropped from JSON output, such as a commission of 0m or a null account. A JSON reader
 * therefore sees a missing field where the value was zero.
 */
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.ComponentModel.DataAnnotations;
using FileParameter = IO.Swagger.Client.FileParameter;
using OpenAPIDateConverter = IO.Swagger.Client.OpenAPIDateConverter;
namespace IO.Swagger.Model {
    /// <summary>
    /// TalvoTorWeb.Models.Telepay.TelepayFrontendPaymentDetailsModel
    /// </summary>
    [DataContract]
    [MessagePack.MessagePackObject(true)]
    public class TalvoTorWebModelsTelepayTelepayFrontendPaymentDetailsModel {
        /// <summary>
        /// Json.NET uses this constructor and then sets properties one by one, so fields absent
        /// from the JSON stay 0, 0m or null.
        /// </summary>
        [JsonConstructor]
        public TalvoTorWebModelsTelepayTelepayFrontendPaymentDetailsModel() {
            
        }
        /// <summary>
        /// A bare new X() binds to the empty constructor, since C# prefers the overload needing no
        /// default arguments. This one runs only when at least one argument is passed, for example
        /// new X(PayAmount: 100m, Comission: 2.5m), which leaves SmsComission at 0m and therefore
        /// absent from JSON.
        /// </summary>
        public TalvoTorWebModelsTelepayTelepayFrontendPaymentDetailsModel(int Contractor = default(int), string FromPurse = default(string), decimal PayAmount = default(decimal), string Account = default(string), decimal Comission = default(decimal), decimal SmsComission = default(decimal)) {
            this.Contractor = Contractor;
            this.FromPurse = FromPurse;
            this.PayAmount = PayAmount;
            this.Account = Account;
            this.Comission = Comission;
            this.SmsComission = SmsComission;
        }
        
        /// <summary>
        /// Gets or Sets Contractor
        /// </summary>
        [DataMember(Name="Contractor", EmitDefaultValue=false)]
        public int Contractor { get; set; }

        /// <summary>
        /// Gets or Sets FromPurse
        /// </summary>
        [DataMember(Name="FromPurse", EmitDefaultValue=false)]
        public string FromPurse { get; set; }

        /// <summary>
        /// Gets or Sets PayAmount
        /// </summary>
        [DataMember(Name="PayAmount", EmitDefaultValue=false)]
        public decimal PayAmount { get; set; }

        /// <summary>
        /// Gets or Sets Account
        /// </summary>
        [DataMember(Name="Account", EmitDefaultValue=false)]
        public string Account { get; set; }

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
    }
}
