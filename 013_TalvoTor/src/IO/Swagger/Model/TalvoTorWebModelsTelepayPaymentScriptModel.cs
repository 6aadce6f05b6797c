using System.Collections.Generic;
using Newtonsoft.Json;
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;
using MessagePack;

namespace IO.Swagger.Model
{ 
    /// <summary>
    /// Root of the form tree, holding the list of forms.
    /// </summary>
    [DataContract]
    [MessagePackObject(keyAsPropertyName: true)]
    public class TalvoTorWebModelsTelepayPaymentScriptModel 
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsTelepayPaymentScriptModel" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        public TalvoTorWebModelsTelepayPaymentScriptModel()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsTelepayPaymentScriptModel" /> class.
        /// </summary>
        /// <param name="Forms">Forms.</param>
        public TalvoTorWebModelsTelepayPaymentScriptModel(List<TalvoTorWebModelsTelepayPaymentFormModel> Forms = default(List<TalvoTorWebModelsTelepayPaymentFormModel>))
        {
            // Forms is stored by reference. Null leaves the whole script member absent from JSON.
            this.Forms = Forms;
        }

        /// <summary>
        /// Gets or Sets Forms
        /// </summary>
        [DataMember(Name="Forms", EmitDefaultValue=false)]
        public List<TalvoTorWebModelsTelepayPaymentFormModel> Forms { get; set; }
    }
}
