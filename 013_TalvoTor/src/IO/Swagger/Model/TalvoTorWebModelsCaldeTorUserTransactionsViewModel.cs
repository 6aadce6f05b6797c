using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using MessagePack;

namespace IO.Swagger.Model
{
    /// <summary>
    /// TalvoTorWebModelsCaldeTorUserTransactionsViewModel
    /// </summary>
    [DataContract] [MessagePackObject(true)]
    public class TalvoTorWebModelsCaldeTorUserTransactionsViewModel
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsCaldeTorUserTransactionsViewModel" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        public TalvoTorWebModelsCaldeTorUserTransactionsViewModel() { }

        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsCaldeTorUserTransactionsViewModel" /> class, its fields in the order the formatter reads them.
        /// </summary>
        public TalvoTorWebModelsCaldeTorUserTransactionsViewModel(TalvoTorWebModelsCaldeTorUserTransactionsStatsViewModel Inbound = default(TalvoTorWebModelsCaldeTorUserTransactionsStatsViewModel), TalvoTorWebModelsCaldeTorUserTransactionsStatsViewModel Outbound = default(TalvoTorWebModelsCaldeTorUserTransactionsStatsViewModel), bool Updating = default(bool), int? CanStartUpdateAfterSeconds = default(int?), DateTime? DateLastUpdated = default(DateTime?))
        {
            this.Inbound = Inbound;
            this.Outbound = Outbound;
            this.Updating = Updating;
            this.CanStartUpdateAfterSeconds = CanStartUpdateAfterSeconds;
            this.DateLastUpdated = DateLastUpdated;
        }

        /// <summary>
        /// Gets or Sets Inbound
        /// </summary>
        [DataMember(Name="Inbound", EmitDefaultValue=false)]
        public TalvoTorWebModelsCaldeTorUserTransactionsStatsViewModel Inbound { get; set; }

        /// <summary>
        /// Gets or Sets Outbound
        /// </summary>
        [DataMember(Name="Outbound", EmitDefaultValue=false)]
        public TalvoTorWebModelsCaldeTorUserTransactionsStatsViewModel Outbound { get; set; }

        /// <summary>
        /// Gets or Sets Updating
        /// </summary>
        [DataMember(Name="Updating", EmitDefaultValue=false)]
        public bool Updating { get; set; }

        /// <summary>
        /// Gets or Sets CanStartUpdateAfterSeconds
        /// </summary>
        [DataMember(Name="CanStartUpdateAfterSeconds", EmitDefaultValue=false)]
        public int? CanStartUpdateAfterSeconds { get; set; }

        /// <summary>
        /// Gets or Sets DateLastUpdated
        /// </summary>
        [DataMember(Name="DateLastUpdated", EmitDefaultValue=false)]
        public DateTime? DateLastUpdated { get; set; }
    }
}
