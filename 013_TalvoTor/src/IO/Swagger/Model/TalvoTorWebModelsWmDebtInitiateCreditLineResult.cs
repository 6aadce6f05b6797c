using System;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using MessagePack;

namespace IO.Swagger.Model {
    /// <summary>
    /// TalvoTorWebModelsWmDebtInitiateCreditLineResult
    /// </summary>
    [DataContract]
    [MessagePackObject(true)]
    public class TalvoTorWebModelsWmDebtInitiateCreditLineResult {
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsWmDebtInitiateCreditLineResult" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        public TalvoTorWebModelsWmDebtInitiateCreditLineResult() { }
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsWmDebtInitiateCreditLineResult" /> class.
        /// </summary>
        /// <param name="AnswerLength">AnswerLength.</param>
        /// <param name="SecureSmsId">SecureSmsId.</param>
        /// <param name="Purse">Purse.</param>
        /// <param name="Amount">Amount.</param>
        /// <param name="Periodicity">Periodicity.</param>
        /// <param name="Period">Period.</param>
        /// <param name="DailyPercent">DailyPercent.</param>
        /// <param name="Wmid">Wmid.</param>
        /// <param name="WmidNick">WmidNick.</param>
        /// <param name="OperationId">OperationId.</param>
        /// <param name="Challenge">Challenge.</param>
        public TalvoTorWebModelsWmDebtInitiateCreditLineResult(int AnswerLength = default(int), string SecureSmsId = null, string Purse = null, decimal Amount = default(decimal), int Periodicity = default(int), int Period = default(int), decimal DailyPercent = default(decimal), string Wmid = null, string WmidNick = null, Guid OperationId = default(Guid), string Challenge = null) {
            // Every numeric field is skipped when zero and, under EmitDefaultValue=false, never
            // serialized. For example, a DailyPercent of 0 arrives as an absent field and reads
            // back as 0.
            if (AnswerLength != 0)
                this.AnswerLength = AnswerLength;
            if (Amount != 0)
                this.Amount = Amount;
            if (Periodicity != 0)
                this.Periodicity = Periodicity;
            if (Period != 0)
                this.Period = Period;
            if (DailyPercent != 0)
                this.DailyPercent = DailyPercent;
            // Guid.Empty is treated as no operation id. It is not emitted, and a reader gets
            // Guid.Empty back.
            if (OperationId != default(Guid))
                this.OperationId = OperationId;
            // The string fields are stored as given. A null value is omitted from the serialized
            // form.
            this.SecureSmsId = SecureSmsId;
            this.Purse = Purse;
            this.Wmid = Wmid;
            this.WmidNick = WmidNick;
            this.Challenge = Challenge;
        }
        
        /// <summary>
        /// Gets or Sets AnswerLength
        /// </summary>
        [DataMember(Name="AnswerLength", EmitDefaultValue=false)]
        public int AnswerLength { get; set; }

        /// <summary>
        /// Gets or Sets SecureSmsId
        /// </summary>
        [DataMember(Name="SecureSmsId", EmitDefaultValue=false)]
        public string SecureSmsId { get; set; }

        /// <summary>
        /// Gets or Sets Purse
        /// </summary>
        [DataMember(Name="Purse", EmitDefaultValue=false)]
        public string Purse { get; set; }

        /// <summary>
        /// Gets or Sets Amount
        /// </summary>
        [DataMember(Name="Amount", EmitDefaultValue=false)]
        public decimal Amount { get; set; }

        /// <summary>
        /// Gets or Sets Periodicity
        /// </summary>
        [DataMember(Name="Periodicity", EmitDefaultValue=false)]
        public int Periodicity { get; set; }

        /// <summary>
        /// Gets or Sets Period
        /// </summary>
        [DataMember(Name="Period", EmitDefaultValue=false)]
        public int Period { get; set; }

        /// <summary>
        /// Gets or Sets DailyPercent
        /// </summary>
        [DataMember(Name="DailyPercent", EmitDefaultValue=false)]
        public decimal DailyPercent { get; set; }

        /// <summary>
        /// Gets or Sets Wmid
        /// </summary>
        [DataMember(Name="Wmid", EmitDefaultValue=false)]
        public string Wmid { get; set; }

        /// <summary>
        /// Gets or Sets WmidNick
        /// </summary>
        [DataMember(Name="WmidNick", EmitDefaultValue=false)]
        public string WmidNick { get; set; }

        /// <summary>
        /// Gets or Sets OperationId
        /// </summary>
        [DataMember(Name="OperationId", EmitDefaultValue=false)]
        public Guid OperationId { get; set; }

        /// <summary>
        /// Gets or Sets Challenge
        /// </summary>
        [DataMember(Name="Challenge", EmitDefaultValue=false)]
        public string Challenge { get; set; }
    }
}
