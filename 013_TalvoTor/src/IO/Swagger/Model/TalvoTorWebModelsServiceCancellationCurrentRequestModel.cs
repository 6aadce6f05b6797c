using System;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;


namespace IO.Swagger.Model
{
    /// <summary>
    /// The pending request to close the service, with its creation time and id.
    /// </summary>
    [DataContract]
    [MessagePack.MessagePackObject(true)]
    public class TalvoTorWebModelsServiceCancellationCurrentRequestModel {
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsServiceCancellationCurrentRequestModel" /> class.
        /// </summary>
        [JsonConstructor]
        public TalvoTorWebModelsServiceCancellationCurrentRequestModel() { }

        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsServiceCancellationCurrentRequestModel" /> class.
        /// </summary>
        /// <param name="Created">Created.</param>
        /// <param name="Id">Id.</param>
        public TalvoTorWebModelsServiceCancellationCurrentRequestModel(DateTime Created = default(DateTime), Guid Id = default(Guid)) {
            // A default(DateTime) Created and a Guid.Empty Id are neither assigned nor emitted, so
            // either one may be missing when read.
            if(Created != default(DateTime))
            {
                this.Created = Created;
            }
            if(Id != default(Guid))
            {
                this.Id = Id;
            }
        }
        
        /// <summary>
        /// Gets or Sets Created
        /// </summary>
        [DataMember(Name="Created", EmitDefaultValue=false)]
        public DateTime Created { get; set; }
        /// <summary>
        /// Gets or Sets Id
        /// </summary>
        [DataMember(Name="Id", EmitDefaultValue=false)]
        public Guid Id { get; set; }
    }
}
