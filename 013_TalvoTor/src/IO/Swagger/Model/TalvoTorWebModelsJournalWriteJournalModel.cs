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
    /// One journal entry. A zero Type, a null Message and a null Data are left out of the JSON, so
    /// readers get 0 or null back.
    /// </summary>
    [DataContract]
    [MessagePack.MessagePackObject(true)]
    public class TalvoTorWebModelsJournalWriteJournalModel
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsJournalWriteJournalModel" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        public TalvoTorWebModelsJournalWriteJournalModel()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsJournalWriteJournalModel" /> class.
        /// </summary>
        /// <param name="Message">Message.</param>
        /// <param name="Data">Data.</param>
        /// <param name="Type">Type.</param>
        public TalvoTorWebModelsJournalWriteJournalModel(string Message = default(string), Dictionary<string, string> Data = default(Dictionary<string, string>), int Type = default(int))
        {
                // A zero Type is skipped; the property already holds 0.
                if (Type != default(int))
                {
                    this.Type = Type;
                }
                this.Message = Message;
                // Data keeps the caller's dictionary reference, so later changes to that
                // dictionary show up in this model. A null Data is omitted from JSON, while an
                // empty one is written as {}.
                this.Data = Data;
        }

        /// <summary>
        /// Gets or Sets Message
        /// </summary>
        [DataMember(Name="Message", EmitDefaultValue=false)]
        public string Message { get; set; }

        /// <summary>
        /// Gets or Sets Data
        /// </summary>
        [DataMember(Name="Data", EmitDefaultValue=false)]
        public Dictionary<string, string> Data { get; set; }
        /// <summary>
        /// Gets or Sets Type
        /// </summary>
        [DataMember(Name="Type", EmitDefaultValue=false)]
        public int Type { get; set; }
    }
}
