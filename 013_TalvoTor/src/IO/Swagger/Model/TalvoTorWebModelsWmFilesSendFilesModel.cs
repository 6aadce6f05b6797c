using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.ComponentModel.DataAnnotations;
using System.Collections.Generic;
using MessagePack;
namespace IO.Swagger.Model
{
    /// <summary>
    /// Carries only a list of ids. Null omits the member altogether, an empty list is sent as
    /// empty, and duplicates pass through unchanged.
    /// </summary>
    [DataContract]
    [MessagePackObject(true)]
    public class TalvoTorWebModelsWmFilesSendFilesModel
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsWmFilesSendFilesModel" /> class.
        /// </summary>
        [Newtonsoft.Json.JsonConstructorAttribute]
        public TalvoTorWebModelsWmFilesSendFilesModel() { }
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsWmFilesSendFilesModel" /> class.
        /// </summary>
        /// <param name="Ids">Ids.</param>
        public TalvoTorWebModelsWmFilesSendFilesModel(List<string> Ids = null)
        {
            // The list is stored by reference, so the caller's later changes carry over.
            this.Ids = Ids;
        }
        
        /// <summary>
        /// Gets or Sets Ids
        /// </summary>
        [DataMember(Name="Ids", EmitDefaultValue=false)]
        public List<string> Ids { get; set; }
    }
}
