using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.ComponentModel.DataAnnotations;
using FileParameter = IO.Swagger.Client.FileParameter;
using OpenAPIDateConverter = IO.Swagger.Client.OpenAPIDateConverter;
using MessagePack;

namespace IO.Swagger.Model
{
    /// <summary>
    /// TalvoTorWebModelsCaldeTorCreateDiscussionCommentModel
    /// </summary>
    [DataContract] [MessagePackObject(true)]
    public class TalvoTorWebModelsCaldeTorCreateDiscussionCommentModel
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsCaldeTorCreateDiscussionCommentModel" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        public TalvoTorWebModelsCaldeTorCreateDiscussionCommentModel() { }
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsCaldeTorCreateDiscussionCommentModel" /> class.
        /// </summary>
        /// <param name="Text">Text.</param>
        /// <param name="Files">Files.</param>
        /// <param name="ParentId">ParentId.</param>
        public TalvoTorWebModelsCaldeTorCreateDiscussionCommentModel(string Text = null, List<string> Files = null, int ParentId = default(int))
        {
            // A ParentId of zero is skipped and left out of the JSON, so 0 reads the same as
            // having no parent. Because of this, a parent with id 0 cannot be expressed here.
            if(ParentId != default(int))
            {
                this.ParentId = ParentId;
            }
            // A null Text or Files is omitted on serialization. The Files list is stored by
            // reference.
            this.Text = Text;
            this.Files = Files;
        }
        
        /// <summary>
        /// Gets or Sets Text
        /// </summary>
        [DataMember(Name="Text", EmitDefaultValue=false)]
        public string Text { get; set; }

        /// <summary>
        /// Gets or Sets Files
        /// </summary>
        [DataMember(Name="Files", EmitDefaultValue=false)]
        public List<string> Files { get; set; }

        /// <summary>
        /// Gets or Sets ParentId
        /// </summary>
        [DataMember(Name="ParentId", EmitDefaultValue=false)]
        public int ParentId { get; set; }
    }
}
