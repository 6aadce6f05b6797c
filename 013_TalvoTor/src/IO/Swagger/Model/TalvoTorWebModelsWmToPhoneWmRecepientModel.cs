using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.ComponentModel.DataAnnotations;
using MessagePack;
namespace IO.Swagger.Model
{
    /// <summary>
    /// Three free strings. Null members are dropped on output, while empty strings are kept.
    /// </summary>
    [DataContract]
    [MessagePackObject(true)]
    public class TalvoTorWebModelsWmToPhoneWmRecepientModel
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsWmToPhoneWmRecepientModel" /> class.
        /// </summary>
        [Newtonsoft.Json.JsonConstructorAttribute]
        public TalvoTorWebModelsWmToPhoneWmRecepientModel() { }
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsWmToPhoneWmRecepientModel" /> class.
        /// </summary>
        /// <param name="Name">Name.</param>
        /// <param name="Wmid">Wmid.</param>
        /// <param name="Purse">Purse.</param>
        public TalvoTorWebModelsWmToPhoneWmRecepientModel(string Name = null, string Wmid = null, string Purse = null)
        {
            // Stored as given, with no validation.
            this.Name = Name;
            this.Wmid = Wmid;
            this.Purse = Purse;
        }
        
        /// <summary>
        /// Gets or Sets Name
        /// </summary>
        [DataMember(Name="Name", EmitDefaultValue=false)]
        public string Name { get; set; }
        /// <summary>
        /// Gets or Sets Wmid
        /// </summary>
        [DataMember(Name="Wmid", EmitDefaultValue=false)]
        public string Wmid { get; set; }
        /// <summary>
        /// Gets or Sets Purse
        /// </summary>
        [DataMember(Name="Purse", EmitDefaultValue=false)]
        public string Purse { get; set; }
    }
}
