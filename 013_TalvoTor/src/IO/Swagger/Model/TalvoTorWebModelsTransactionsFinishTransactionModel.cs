/*
 * Wraps a single Code string for serialization. When Code is null it is omitted, and the JSON body
 * is an empty object.
 */
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.ComponentModel.DataAnnotations;
using FileParameter = IO.Swagger.Client.FileParameter;
using OpenAPIDateConverter = IO.Swagger.Client.OpenAPIDateConverter;
namespace IO.Swagger.Model {
    /// <summary>
    /// TalvoTorWeb.Models.Transactions.FinishTransactionModel
    /// </summary>
    [DataContract]
    [MessagePack.MessagePackObject(true)]
    public class TalvoTorWebModelsTransactionsFinishTransactionModel {
        [JsonConstructor]
        public TalvoTorWebModelsTransactionsFinishTransactionModel() {
            
        }
        /// <summary>
        /// Takes the code by position or by name. With no argument, new X() binds to the empty
        /// constructor instead, and Code stays null either way.
        /// </summary>
        public TalvoTorWebModelsTransactionsFinishTransactionModel(string Code = default(string)) {
            this.Code = Code;
        }
        
        /// <summary>
        /// Gets or Sets Code
        /// </summary>
        [DataMember(Name="Code", EmitDefaultValue=false)]
        public string Code { get; set; }
    }
}
