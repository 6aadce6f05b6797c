using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.ComponentModel.DataAnnotations;
using SwaggerDateConverter = IO.Swagger.Client.SwaggerDateConverter;
using MessagePack;

namespace IO.Swagger.Model {
    /// <summary>
    /// TalvoTorWebModelsCaldeTorFinancialRelationshipModel
    /// </summary>
    [DataContract]
    [MessagePackObject(true)]
    public class TalvoTorWebModelsCaldeTorFinancialRelationshipModel
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsCaldeTorFinancialRelationshipModel" /> class.
        /// </summary>
        [Newtonsoft.Json.JsonConstructorAttribute]
        public TalvoTorWebModelsCaldeTorFinancialRelationshipModel() { }
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsCaldeTorFinancialRelationshipModel" /> class.
        /// </summary>
        /// <param name="Inbound">Inbound.</param>
        /// <param name="Outbound">Outbound.</param>

        public TalvoTorWebModelsCaldeTorFinancialRelationshipModel(TalvoTorWebModelsCaldeTorTransationsStatsModel Inbound = default(TalvoTorWebModelsCaldeTorTransationsStatsModel), TalvoTorWebModelsCaldeTorTransationsStatsModel Outbound = default(TalvoTorWebModelsCaldeTorTransationsStatsModel))
        {

            // Inbound and Outbound share one stats type; either may be null, and a null one is
            // omitted from the output instead of being written as an empty object.
            this.Inbound = Inbound;
            this.Outbound = Outbound;
        }

        /// <summary>
        /// Gets or Sets Inbound
        /// </summary>
        [DataMember(Name="Inbound", EmitDefaultValue=false)]
        public TalvoTorWebModelsCaldeTorTransationsStatsModel Inbound { get; set; }

        /// <summary>
        /// Gets or Sets Outbound
        /// </summary>
        [DataMember(Name="Outbound", EmitDefaultValue=false)]
        public TalvoTorWebModelsCaldeTorTransationsStatsModel Outbound { get; set; }

    }
}
