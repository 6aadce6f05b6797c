using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.ComponentModel.DataAnnotations;
using MessagePack;
namespace IO.Swagger.Model
{
    /// <summary>
    /// Title and text of a warning. Either may be null, and a null one is left out of the payload.
    /// </summary>
    [DataContract]
    [MessagePackObject(true)]
    public class TalvoTorWebModelsWmMerchantUiWarningModel
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsWmMerchantUiWarningModel" /> class.
        /// </summary>
        [Newtonsoft.Json.JsonConstructorAttribute]
        public TalvoTorWebModelsWmMerchantUiWarningModel() { }
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsWmMerchantUiWarningModel" /> class.
        /// </summary>
        /// <param name="Title">Title.</param>
        /// <param name="Text">Text.</param>
        public TalvoTorWebModelsWmMerchantUiWarningModel(string Title = null, string Text = null)
        {
            // Null or empty strings are accepted without any checks.
            this.Title = Title;
            this.Text = Text;
        }
        
        /// <summary>
        /// Gets or Sets Title
        /// </summary>
        [DataMember(Name="Title", EmitDefaultValue=false)]
        public string Title { get; set; }
        /// <summary>
        /// Gets or Sets Text
        /// </summary>
        [DataMember(Name="Text", EmitDefaultValue=false)]
        public string Text { get; set; }
    }
}
