using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.ComponentModel.DataAnnotations;
using MessagePack;
namespace IO.Swagger.Model
{
    /// <summary>
    /// Request body naming a session, a source purse and security data. Any of them may be null,
    /// and null members are simply omitted, so nothing here checks that they are present.
    /// </summary>
    [DataContract]
    [MessagePackObject(true)]
    public class TalvoTorWebModelsWmMerchantInitiateModel
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsWmMerchantInitiateModel" /> class.
        /// </summary>
        [Newtonsoft.Json.JsonConstructorAttribute]
        public TalvoTorWebModelsWmMerchantInitiateModel() { }
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsWmMerchantInitiateModel" /> class.
        /// </summary>
        /// <param name="SessionId">SessionId.</param>
        /// <param name="FromPurse">FromPurse.</param>
        /// <param name="SecurityData">SecurityData.</param>
        public TalvoTorWebModelsWmMerchantInitiateModel(string SessionId = null, string FromPurse = null, TalvoTorCoreDataTransactionSecurityData SecurityData = null)
        {
            // Values are stored exactly as passed, with no trimming or validation.
            this.SessionId = SessionId;
            this.FromPurse = FromPurse;
            this.SecurityData = SecurityData;
        }
        
        /// <summary>
        /// Gets or Sets SessionId
        /// </summary>
        [DataMember(Name="SessionId", EmitDefaultValue=false)]
        public string SessionId { get; set; }
        /// <summary>
        /// Gets or Sets FromPurse
        /// </summary>
        [DataMember(Name="FromPurse", EmitDefaultValue=false)]
        public string FromPurse { get; set; }
        /// <summary>
        /// Gets or Sets SecurityData
        /// </summary>
        [DataMember(Name="SecurityData", EmitDefaultValue=false)]
        public TalvoTorCoreDataTransactionSecurityData SecurityData { get; set; }
    }
}
