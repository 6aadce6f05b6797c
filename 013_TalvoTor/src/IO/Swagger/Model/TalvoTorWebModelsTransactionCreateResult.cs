/*
 * Pairs an integer SystemId with a 64-bit Id, so Id can hold values above int.MaxValue
 * (2147483647).
 */
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.ComponentModel.DataAnnotations;
using FileParameter = IO.Swagger.Client.FileParameter;
using OpenAPIDateConverter = IO.Swagger.Client.OpenAPIDateConverter;
namespace IO.Swagger.Model {
    /// <summary>
    /// TalvoTorWeb.Models.Transaction.CreateResult
    /// </summary>
    [DataContract]
    [MessagePack.MessagePackObject(true)]
    public class TalvoTorWebModelsTransactionCreateResult {
        [JsonConstructor]
        public TalvoTorWebModelsTransactionCreateResult() {
            
        }
        /// <summary>
        /// Both values default to 0, which EmitDefaultValue=false drops from JSON. For example, new
        /// X(SystemId: 3) serializes as {"SystemId":3}.
        /// </summary>
        public TalvoTorWebModelsTransactionCreateResult(int SystemId = default(int), long Id = default(long)) {
            this.SystemId = SystemId;
            this.Id = Id;
        }
        
        /// <summary>
        /// Gets or Sets SystemId
        /// </summary>
        [DataMember(Name="SystemId", EmitDefaultValue=false)]
        public int SystemId { get; set; }

        /// <summary>
        /// Gets or Sets Id
        /// </summary>
        [DataMember(Name="Id", EmitDefaultValue=false)]
        public long Id { get; set; }
    }
}
