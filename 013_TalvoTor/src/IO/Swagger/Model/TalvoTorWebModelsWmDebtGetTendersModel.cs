using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using MessagePack;

namespace IO.Swagger.Model {
    /// <summary>
    /// TalvoTorWebModelsWmDebtGetTendersModel
    /// </summary>
    [DataContract]
    [MessagePackObject(true)]
    public class TalvoTorWebModelsWmDebtGetTendersModel {
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsWmDebtGetTendersModel" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        public TalvoTorWebModelsWmDebtGetTendersModel() { }
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsWmDebtGetTendersModel" /> class.
        /// </summary>
        /// <param name="Items">Items.</param>
        /// <param name="Requirements">Requirements.</param>
        public TalvoTorWebModelsWmDebtGetTendersModel(System.Collections.Generic.List<TalvoTorWebModelsWmDebtDebtTender> Items = null, System.Collections.Generic.List<TalvoTorWebModelsWmDebtDebtRequirement> Requirements = null) {
            // Both lists are stored by reference, not copied, so later changes to the caller's
            // list show through this object. A null list is omitted from the output, while an
            // empty list is still written.
            this.Items = Items;
            this.Requirements = Requirements;
        }
        
        /// <summary>
        /// Gets or Sets Items
        /// </summary>
        [DataMember(Name="Items", EmitDefaultValue=false)]
        public System.Collections.Generic.List<TalvoTorWebModelsWmDebtDebtTender> Items { get; set; }

        /// <summary>
        /// Gets or Sets Requirements
        /// </summary>
        [DataMember(Name="Requirements", EmitDefaultValue=false)]
        public System.Collections.Generic.List<TalvoTorWebModelsWmDebtDebtRequirement> Requirements { get; set; }
    }
}
