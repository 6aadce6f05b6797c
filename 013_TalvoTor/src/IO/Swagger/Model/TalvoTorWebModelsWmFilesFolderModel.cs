using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.ComponentModel.DataAnnotations;
using System.Collections.Generic;
using MessagePack;
namespace IO.Swagger.Model
{
    /// <summary>
    /// Pairs a folder item with its content list. Either part may be null, and a null part is
    /// omitted from the payload because EmitDefaultValue is false.
    /// </summary>
    [DataContract]
    [MessagePackObject(true)]
    public class TalvoTorWebModelsWmFilesFolderModel
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsWmFilesFolderModel" /> class.
        /// </summary>
        [Newtonsoft.Json.JsonConstructorAttribute]
        public TalvoTorWebModelsWmFilesFolderModel() { }
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsWmFilesFolderModel" /> class.
        /// </summary>
        /// <param name="Item">Item.</param>
        /// <param name="Content">Content.</param>
        public TalvoTorWebModelsWmFilesFolderModel(TalvoTorWebModelsWmFilesFolderItemModel Item = null, List<TalvoTorWebModelsWmFilesFolderContentModel> Content = null)
        {
            // Item and Content are stored by reference. Later changes to the passed list show up
            // here.
            this.Item = Item;
            this.Content = Content;
        }
        
        /// <summary>
        /// Gets or Sets Item
        /// </summary>
        [DataMember(Name="Item", EmitDefaultValue=false)]
        public TalvoTorWebModelsWmFilesFolderItemModel Item { get; set; }
        /// <summary>
        /// Gets or Sets Content
        /// </summary>
        [DataMember(Name="Content", EmitDefaultValue=false)]
        public List<TalvoTorWebModelsWmFilesFolderContentModel> Content { get; set; }
    }
}
