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
    /// Carries one wallet transaction. With EmitDefaultValue=false, JSON output omits a zero
    /// Amount, a zero WmTransactionId, a false IsBuy, a default Stamp and null strings, and readers
    /// see the type defaults. MessagePack keys follow the property names, and JSON keys follow the
    /// DataMember names.
    /// </summary>
    [DataContract]
    [MessagePack.MessagePackObject(true)]
    public class TalvoTorWebModelsIndxTransactionModel
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsIndxTransactionModel" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        public TalvoTorWebModelsIndxTransactionModel()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsIndxTransactionModel" /> class.
        /// </summary>
        /// <param name="Amount">Amount.</param>
        /// <param name="Stamp">Stamp.</param>
        /// <param name="Desc">Desc.</param>
        /// <param name="IsBuy">IsBuy.</param>
        /// <param name="ReceiverPurse">ReceiverPurse.</param>
        /// <param name="WmTransactionId">WmTransactionId.</param>
        public TalvoTorWebModelsIndxTransactionModel(decimal Amount = default(decimal), DateTime Stamp = default(DateTime), string Desc = default(string), bool IsBuy = default(bool), string ReceiverPurse = default(string), long WmTransactionId = default(long))
        {
                // A zero Amount, including 0.00m, compares equal to default(decimal) and is
                // skipped. The property already holds 0, so nothing changes.
                if (Amount != default(decimal))
                {
                    this.Amount = Amount;
                }
                if (Stamp != default(DateTime))
                {
                    this.Stamp = Stamp;
                }
                if (IsBuy != default(bool))
                {
                    this.IsBuy = IsBuy;
                }
                // WmTransactionId is a long; 0 is skipped here and never written to JSON.
                if (WmTransactionId != default(long))
                {
                    this.WmTransactionId = WmTransactionId;
                }
                // Desc and ReceiverPurse are stored as given. A null value is left out of the
                // JSON, while an empty string is written.
                this.Desc = Desc;
                this.ReceiverPurse = ReceiverPurse;
        }

        /// <summary>
        /// Gets or Sets Amount
        /// </summary>
        [DataMember(Name="Amount", EmitDefaultValue=false)]
        public decimal Amount { get; set; }
        /// <summary>
        /// Gets or Sets Stamp
        /// </summary>
        [DataMember(Name="Stamp", EmitDefaultValue=false)]
        public DateTime Stamp { get; set; }

        /// <summary>
        /// Gets or Sets Desc
        /// </summary>
        [DataMember(Name="Desc", EmitDefaultValue=false)]
        public string Desc { get; set; }
        /// <summary>
        /// Gets or Sets IsBuy
        /// </summary>
        [DataMember(Name="IsBuy", EmitDefaultValue=false)]
        public bool IsBuy { get; set; }

        /// <summary>
        /// Gets or Sets ReceiverPurse
        /// </summary>
        [DataMember(Name="ReceiverPurse", EmitDefaultValue=false)]
        public string ReceiverPurse { get; set; }
        /// <summary>
        /// Gets or Sets WmTransactionId
        /// </summary>
        [DataMember(Name="WmTransactionId", EmitDefaultValue=false)]
        public long WmTransactionId { get; set; }

        /// <summary>
        /// Gets or Sets Type
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public enum TypeEnum
        {
            [EnumMember(Value = "Income")]
            Income,
            [EnumMember(Value = "Buy")]
            Buy,
            [EnumMember(Value = "Sell")]
            Sell
        }

        /// <summary>
        /// Gets or Sets Type
        /// </summary>
        [DataMember(Name="Type", EmitDefaultValue=false)]
        public TypeEnum Type { get; set; }

        /// <summary>
        /// Gets or Sets SenderPurse
        /// </summary>
        [DataMember(Name="SenderPurse", EmitDefaultValue=false)]
        public string SenderPurse { get; set; }

        /// <summary>
        /// The signed amount as the server formats it for display.
        /// </summary>
        [DataMember(Name="FormattedDelta", EmitDefaultValue=false)]
        public string FormattedDelta { get; set; }
    }
}
