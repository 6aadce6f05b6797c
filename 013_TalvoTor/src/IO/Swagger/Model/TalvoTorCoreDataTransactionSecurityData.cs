using System.Runtime.Serialization;
using MessagePack;

namespace IO.Swagger.Model {
    /// <summary>
    /// TalvoTorCoreDataTransactionSecurityData
    /// </summary>
    [DataContract]
    [MessagePackObject(keyAsPropertyName: true)]
    public class TalvoTorCoreDataTransactionSecurityData {
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorCoreDataTransactionSecurityData" /> class.
        /// </summary>
        [Newtonsoft.Json.JsonConstructor]
        public TalvoTorCoreDataTransactionSecurityData() {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorCoreDataTransactionSecurityData" /> class.
        /// </summary>
        /// <param name="PushRegId">PushRegId.</param>
        public TalvoTorCoreDataTransactionSecurityData(string PushRegId = null) {
            // A null id is left unset and, with EmitDefaultValue false, is omitted when
            // serialized.
            this.PushRegId = PushRegId;
        }

        /// <summary>
        /// Gets or Sets PushRegId
        /// </summary>
        [DataMember(Name="PushRegId", EmitDefaultValue=false)]
        public string PushRegId { get; set; }
    }
}
