using System;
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
    /// TalvoTorWebModelsCorrespondentGroupGroup
    /// </summary>
    [MessagePack.MessagePackObject(true)]
    [DataContract]
    public class TalvoTorWebModelsCorrespondentGroupGroup
    { 
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsCorrespondentGroupGroup" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        public TalvoTorWebModelsCorrespondentGroupGroup() { }

        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsCorrespondentGroupGroup" /> class.
        /// </summary>
        /// <param name="Id">Id.</param>
        /// <param name="Name">Name.</param>
        /// <param name="Expanded">Expanded.</param>
        /// <param name="CanDelete">CanDelete.</param>
        /// <param name="Wmids">Wmids.</param>
        public TalvoTorWebModelsCorrespondentGroupGroup(Guid Id = default(Guid), string Name = default(string), bool Expanded = default(bool), bool CanDelete = default(bool), List<string> Wmids = default(List<string>))
        {
            // Id, Expanded and CanDelete keep the passed values. Guid.Empty and false are the
            // defaults, so they are left out of the JSON.
            if (Id != null)
                this.Id = Id;
            if (Expanded != null)
                this.Expanded = Expanded;
            if (CanDelete != null)
                this.CanDelete = CanDelete;
            this.Name = Name;
            // The Wmids list reference is stored as passed, not copied. Changes the caller makes
            // to that list afterwards show up in this model.
            this.Wmids = Wmids;
        }

        /// <summary>
        /// Gets or Sets Id
        /// </summary>
        [DataMember(Name="Id", EmitDefaultValue=false)]
        public Guid Id { get; set; }

        /// <summary>
        /// Gets or Sets Name
        /// </summary>
        [DataMember(Name="Name", EmitDefaultValue=false)]
        public string Name { get; set; }

        /// <summary>
        /// Gets or Sets Expanded
        /// </summary>
        [DataMember(Name="Expanded", EmitDefaultValue=false)]
        public bool Expanded { get; set; }

        /// <summary>
        /// Gets or Sets CanDelete
        /// </summary>
        [DataMember(Name="CanDelete", EmitDefaultValue=false)]
        public bool CanDelete { get; set; }

        /// <summary>
        /// Gets or Sets Wmids
        /// </summary>
        [DataMember(Name="Wmids", EmitDefaultValue=false)]
        public List<string> Wmids { get; set; }

    }
}
