using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.ComponentModel.DataAnnotations;
using MessagePack;
namespace IO.Swagger.Model
{
    /// <summary>
    /// Display strings, with an optional nested warning. A null warning is omitted from the output.
    /// </summary>
    [DataContract]
    [MessagePackObject(true)]
    public class TalvoTorWebModelsWmMerchantUiModel
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsWmMerchantUiModel" /> class.
        /// </summary>
        [Newtonsoft.Json.JsonConstructorAttribute]
        public TalvoTorWebModelsWmMerchantUiModel() { }
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsWmMerchantUiModel" /> class.
        /// </summary>
        /// <param name="Title">Title.</param>
        /// <param name="Ok">Ok.</param>
        /// <param name="Warning">Warning.</param>
        public TalvoTorWebModelsWmMerchantUiModel(string Title = null, string Ok = null, TalvoTorWebModelsWmMerchantUiWarningModel Warning = null)
        {
            // Stored as given, with no length or content checks.
            this.Title = Title;
            this.Ok = Ok;
            this.Warning = Warning;
        }
        
        /// <summary>
        /// Gets or Sets Title
        /// </summary>
        [DataMember(Name="Title", EmitDefaultValue=false)]
        public string Title { get; set; }
        /// <summary>
        /// Gets or Sets Ok
        /// </summary>
        [DataMember(Name="Ok", EmitDefaultValue=false)]
        public string Ok { get; set; }
        /// <summary>
        /// Gets or Sets Warning
        /// </summary>
        [DataMember(Name="Warning", EmitDefaultValue=false)]
        public TalvoTorWebModelsWmMerchantUiWarningModel Warning { get; set; }
    }
}
