using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using MessagePack;

namespace IO.Swagger.Model
{
    /// <summary>
    /// TalvoTorWebModelsWmTransactionTransDetailsModel
    /// </summary>
    [DataContract] [MessagePackObject(true)]
    public class TalvoTorWebModelsWmTransactionTransDetailsModel
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsWmTransactionTransDetailsModel" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        public TalvoTorWebModelsWmTransactionTransDetailsModel() { }

        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsWmTransactionTransDetailsModel" /> class, its fields in the order the formatter reads them.
        /// </summary>
        public TalvoTorWebModelsWmTransactionTransDetailsModel(string ToPurse = default(string), string FromPurse = default(string), decimal Amount = default(decimal), string Notes = default(string), decimal Comission = default(decimal), decimal SmsComission = default(decimal), string Protection = default(string), int SystemId = default(int))
        {
            this.ToPurse = ToPurse;
            this.FromPurse = FromPurse;
            this.Amount = Amount;
            this.Notes = Notes;
            this.Comission = Comission;
            this.SmsComission = SmsComission;
            this.Protection = Protection;
            this.SystemId = SystemId;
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
        /// Gets or Sets Protection
        /// </summary>
        [DataMember(Name="Protection", EmitDefaultValue=false)]
        public string Protection { get; set; }

        /// <summary>
        /// Gets or Sets SystemId
        /// </summary>
        [DataMember(Name="SystemId", EmitDefaultValue=false)]
        public int SystemId { get; set; }
    }
}
