using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using MessagePack;

namespace IO.Swagger.Model {
    /// <summary>
    /// TalvoTorWebModelsWmDonateCreateLinkPaymentMethodData
    /// </summary>
    [DataContract]
    [MessagePackObject(true)]
    public class TalvoTorWebModelsWmDonateCreateLinkPaymentMethodData {
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsWmDonateCreateLinkPaymentMethodData" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        public TalvoTorWebModelsWmDonateCreateLinkPaymentMethodData() { }
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsWmDonateCreateLinkPaymentMethodData" /> class.
        /// </summary>
        /// <param name="Method">Method.</param>
        /// <param name="PurseNumbers">PurseNumbers.</param>
        public TalvoTorWebModelsWmDonateCreateLinkPaymentMethodData(string Method = null, System.Collections.Generic.List<string> PurseNumbers = null) {
            // PurseNumbers is kept by reference. A null list is not serialized, while an empty
            // list is written as empty.
            this.Method = Method;
            this.PurseNumbers = PurseNumbers;
        }
        
        /// <summary>
        /// Gets or Sets Method
        /// </summary>
        [DataMember(Name="Method", EmitDefaultValue=false)]
        public string Method { get; set; }

        /// <summary>
        /// Gets or Sets PurseNumbers
        /// </summary>
        [DataMember(Name="PurseNumbers", EmitDefaultValue=false)]
        public System.Collections.Generic.List<string> PurseNumbers { get; set; }
    }
}
