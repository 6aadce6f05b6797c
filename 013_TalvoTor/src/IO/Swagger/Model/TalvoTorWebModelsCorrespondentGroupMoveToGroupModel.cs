using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.ComponentModel.DataAnnotations;
using FileParameter = IO.Swagger.Client.FileParameter;
using OpenAPIDateConverter = IO.Swagger.Client.OpenAPIDateConverter;

namespace IO.Swagger.Model
{
    /// <summary>
    /// TalvoTorWebModelsCorrespondentGroupMoveToGroupModel
    /// </summary>
    [MessagePack.MessagePackObject(true)]
    [DataContract]
    public class TalvoTorWebModelsCorrespondentGroupMoveToGroupModel
    { 
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsCorrespondentGroupMoveToGroupModel" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        public TalvoTorWebModelsCorrespondentGroupMoveToGroupModel() { }

        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsCorrespondentGroupMoveToGroupModel" /> class.
        /// </summary>
        /// <param name="Wmids">Wmids.</param>
        /// <param name="Expanded">Expanded.</param>
        public TalvoTorWebModelsCorrespondentGroupMoveToGroupModel(List<string> Wmids = default(List<string>), bool? Expanded = default(bool?))
        {
            // Wmids is stored by reference as passed. A null list is not serialised.
            this.Wmids = Wmids;
            // Expanded is bool?, so null means it is left out. An explicit false is not the
            // default of bool?, so false is still written.
            this.Expanded = Expanded;
        }

        /// <summary>
        /// Gets or Sets Wmids
        /// </summary>
        [DataMember(Name="Wmids", EmitDefaultValue=false)]
        public List<string> Wmids { get; set; }

        /// <summary>
        /// Gets or Sets Expanded
        /// </summary>
        [DataMember(Name="Expanded", EmitDefaultValue=false)]
        public bool? Expanded { get; set; }

    }
}
