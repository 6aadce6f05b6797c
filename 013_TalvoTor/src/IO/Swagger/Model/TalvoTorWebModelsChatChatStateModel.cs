using System;
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using MessagePack;

namespace IO.Swagger.Model {
    /// <summary>
    /// ChatStateModel
    /// </summary>
    [DataContract]
    [MessagePackObject(keyAsPropertyName: true)]
    public class TalvoTorWebModelsChatChatStateModel {
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsChatChatStateModel" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        public TalvoTorWebModelsChatChatStateModel() 
        { 
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsChatChatStateModel" /> class.
        /// </summary>
        /// <param name="Stamp">Stamp.</param>
        /// <param name="PseudoPurseSystemId">PseudoPurseSystemId.</param>
        public TalvoTorWebModelsChatChatStateModel(DateTime Stamp = default(DateTime), int PseudoPurseSystemId = default(int))
        {
            // Stamp equal to default(DateTime) (DateTime.MinValue) is skipped and not emitted. Any
            // other value is copied unchanged, whatever its Kind.
            if (Stamp != default(DateTime))
                this.Stamp = Stamp;
            // A PseudoPurseSystemId of 0 counts as unset.
            if (PseudoPurseSystemId != default(int))
                this.PseudoPurseSystemId = PseudoPurseSystemId;
        }

        /// <summary>
        /// Gets or Sets Stamp
        /// </summary>
        [DataMember(Name = "Stamp", EmitDefaultValue = false)]
        public DateTime Stamp { get; set; }

        /// <summary>
        /// Gets or Sets PseudoPurseSystemId
        /// </summary>
        [DataMember(Name = "PseudoPurseSystemId", EmitDefaultValue = false)]
        public int PseudoPurseSystemId { get; set; }
    }
}
