using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using MessagePack;

namespace IO.Swagger.Model
{
    /// <summary>
    /// TalvoTorWebModelsWmTransactionWmMerchantPaymentDetailsModel
    /// </summary>
    [DataContract] [MessagePackObject(true)]
    public class TalvoTorWebModelsWmTransactionWmMerchantPaymentDetailsModel
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsWmTransactionWmMerchantPaymentDetailsModel" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        public TalvoTorWebModelsWmTransactionWmMerchantPaymentDetailsModel() { }

        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsWmTransactionWmMerchantPaymentDetailsModel" /> class, its fields in the order the formatter reads them.
        /// </summary>
        public TalvoTorWebModelsWmTransactionWmMerchantPaymentDetailsModel(string ToPurse = default(string), string FromPurse = default(string), decimal Amount = default(decimal), decimal Comission = default(decimal), decimal SmsComission = default(decimal), int SystemId = default(int), string SessionId = default(string))
        {
            this.ToPurse = ToPurse;
            this.FromPurse = FromPurse;
            this.Amount = Amount;
            this.Comission = Comission;
            this.SmsComission = SmsComission;
            this.SystemId = SystemId;
            this.SessionId = SessionId;
        }

        /// <summary>
        /// Gets or Sets ToPurse
        /// </summary>
        [DataMember(Name="ToPurse", EmitDefaultValue=false)]
        public string ToPurse { get; set; }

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
        /// Gets or Sets SystemId
        /// </summary>
        [DataMember(Name="SystemId", EmitDefaultValue=false)]
        public int SystemId { get; set; }

        /// <summary>
        /// Gets or Sets SessionId
        /// </summary>
        [DataMember(Name="SessionId", EmitDefaultValue=false)]
        public string SessionId { get; set; }
    }
}
