using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using System.Collections.Generic;
using Newtonsoft.Json.Serialization;
using Newtonsoft.Json.Converters;
using MessagePack;
using MessagePack.Formatters;
using App.Utils;

namespace IO.Swagger.Model {
    /// <summary>
    /// Property names are the MessagePack keys, and null or zero members are omitted when this
    /// request is serialized.
    /// </summary>
    [MessagePackObject(keyAsPropertyName: true)]
    [DataContract]
    public class TalvoTorWebModelsMarketPurchaseModel {
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsMarketPurchaseModel" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        public TalvoTorWebModelsMarketPurchaseModel () {

        }
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsMarketPurchaseModel" /> class.
        /// </summary>
        /// <param name="FromPurse">FromPurse.</param>
        /// <param name="UnitCount">UnitCount.</param>
        /// <param name="Email">Email.</param>
        /// <param name="Options">Options.</param>
        /// <param name="SecurityData">SecurityData.</param>
        public TalvoTorWebModelsMarketPurchaseModel (string FromPurse = default (string), decimal UnitCount = default (decimal), string Email = default (string), List<TalvoTorWebModelsMarketPurchaseOptionValueModel> Options = default (List<TalvoTorWebModelsMarketPurchaseOptionValueModel>), TalvoTorCoreDataTransactionSecurityData SecurityData = default (TalvoTorCoreDataTransactionSecurityData)) {
            // Comparing with default(string) is a null test: an empty FromPurse is still assigned
            // and still sent.
            if (FromPurse != default(string)) {
                this.FromPurse = FromPurse;
            }
            // A UnitCount of 0 or 0.00 is not assigned and is omitted, so the request then carries
            // no quantity at all.
            if(UnitCount != default(decimal)) {
                this.UnitCount = UnitCount;
            }
            if (Email != default(string)) {
                this.Email = Email;
            }
            // Options is stored by reference, not copied; a null list is omitted, while an empty
            // list is still written.
            this.Options = Options;
            this.SecurityData = SecurityData;
        }

        /// <summary>
        /// Gets or Sets FromPurse
        /// </summary>
        [DataMember(Name = "FromPurse", EmitDefaultValue = false)]
        public string FromPurse { get; set; }
        /// <summary>
        /// Gets or Sets UnitCount
        /// </summary>
        [DataMember(Name = "UnitCount", EmitDefaultValue = false)]
        public decimal UnitCount { get; set; }
        /// <summary>
        /// Gets or Sets Email
        /// </summary>
        [DataMember(Name = "Email", EmitDefaultValue = false)]
        public string Email { get; set; }
        /// <summary>
        /// Gets or Sets Options
        /// </summary>
        [DataMember(Name = "Options", EmitDefaultValue = false)]
        public List<TalvoTorWebModelsMarketPurchaseOptionValueModel> Options { get; set; }
        /// <summary>
        /// Gets or Sets SecurityData
        /// </summary>
        [DataMember(Name = "SecurityData", EmitDefaultValue = false)]
        public TalvoTorCoreDataTransactionSecurityData SecurityData { get; set; }
    }
}
