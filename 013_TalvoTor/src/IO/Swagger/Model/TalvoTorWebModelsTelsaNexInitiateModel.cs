using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using MessagePack;

namespace IO.Swagger.Model
{
    /// <summary>
    /// TalvoTorWebModelsTelsaNexInitiateModel
    /// </summary>
    [DataContract] [MessagePackObject(true)]
    public class TalvoTorWebModelsTelsaNexInitiateModel
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsTelsaNexInitiateModel" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        public TalvoTorWebModelsTelsaNexInitiateModel() { }

        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsTelsaNexInitiateModel" /> class, its fields in the order the formatter reads them.
        /// </summary>
        public TalvoTorWebModelsTelsaNexInitiateModel(string FromPurse = default(string), int FromPurseSystemId = default(int), int ToPurseSystemId = default(int), string ToPurse = default(string), decimal FromAmount = default(decimal), decimal ToAmount = default(decimal), int QueryId = default(int), TalvoTorCoreDataTransactionSecurityData SecurityData = default(TalvoTorCoreDataTransactionSecurityData))
        {
            this.FromPurse = FromPurse;
            this.FromPurseSystemId = FromPurseSystemId;
            this.ToPurseSystemId = ToPurseSystemId;
            this.ToPurse = ToPurse;
            this.FromAmount = FromAmount;
            this.ToAmount = ToAmount;
            this.QueryId = QueryId;
            this.SecurityData = SecurityData;
        }

        /// <summary>
        /// Gets or Sets FromPurse
        /// </summary>
        [DataMember(Name="FromPurse", EmitDefaultValue=false)]
        public string FromPurse { get; set; }

        /// <summary>
        /// Gets or Sets FromPurseSystemId
        /// </summary>
        [DataMember(Name="FromPurseSystemId", EmitDefaultValue=false)]
        public int FromPurseSystemId { get; set; }

        /// <summary>
        /// Gets or Sets ToPurseSystemId
        /// </summary>
        [DataMember(Name="ToPurseSystemId", EmitDefaultValue=false)]
        public int ToPurseSystemId { get; set; }

        /// <summary>
        /// Gets or Sets ToPurse
        /// </summary>
        [DataMember(Name="ToPurse", EmitDefaultValue=false)]
        public string ToPurse { get; set; }

        /// <summary>
        /// Gets or Sets FromAmount
        /// </summary>
        [DataMember(Name="FromAmount", EmitDefaultValue=false)]
        public decimal FromAmount { get; set; }

        /// <summary>
        /// Gets or Sets ToAmount
        /// </summary>
        [DataMember(Name="ToAmount", EmitDefaultValue=false)]
        public decimal ToAmount { get; set; }

        /// <summary>
        /// Gets or Sets QueryId
        /// </summary>
        [DataMember(Name="QueryId", EmitDefaultValue=false)]
        public int QueryId { get; set; }

        /// <summary>
        /// Gets or Sets SecurityData
        /// </summary>
        [DataMember(Name="SecurityData", EmitDefaultValue=false)]
        public TalvoTorCoreDataTransactionSecurityData SecurityData { get; set; }
    }
}
