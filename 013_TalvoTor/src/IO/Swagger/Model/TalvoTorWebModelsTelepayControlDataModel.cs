using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.ComponentModel.DataAnnotations;
using SwaggerDateConverter = IO.Swagger.Client.SwaggerDateConverter;

namespace IO.Swagger.Model
{
    /// <summary>
    /// TalvoTorWebModelsTelepayControlDataModel
    /// </summary>
    [DataContract]
    [MessagePack.MessagePackObject(keyAsPropertyName: true)]
    public class TalvoTorWebModelsTelepayControlDataModel
    { 
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsTelepayControlDataModel" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        public TalvoTorWebModelsTelepayControlDataModel() { }
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsTelepayControlDataModel" /> class.
        /// </summary>
        /// <param name="Options">Список строк для типа &lt;code&gt;select&lt;/code&gt;.</param>
        /// <param name="Value">Значение поля полученное при ручном вводе.</param>
        /// <param name="Name">Имя поля.</param>
        public TalvoTorWebModelsTelepayControlDataModel(List<TalvoTorWebModelsTelepaySelectOptionModel> Options = default(List<TalvoTorWebModelsTelepaySelectOptionModel>), string Value = default(string), string Name = default(string))
        {
			// The list reference is stored as given, with no copy, so later changes to the
			// caller's list show up here. A null list is omitted from output, while an empty list
			// is still emitted.
			this.Options = Options;
			this.Value = Value;
			this.Name = Name;
        }
        
        /// <summary>
        /// Список строк для типа &lt;code&gt;select&lt;/code&gt;
        /// </summary>
        /// <value>Список строк для типа &lt;code&gt;select&lt;/code&gt;</value>
        [DataMember(Name="Options", EmitDefaultValue=false)]
        public List<TalvoTorWebModelsTelepaySelectOptionModel> Options { get; set; }

        /// <summary>
        /// Значение поля полученное при ручном вводе
        /// </summary>
        /// <value>Значение поля полученное при ручном вводе</value>
        [DataMember(Name="Value", EmitDefaultValue=false)]
        public string Value { get; set; }

        /// <summary>
        /// Имя поля
        /// </summary>
        /// <value>Имя поля</value>
        [DataMember(Name="Name", EmitDefaultValue=false)]
        public string Name { get; set; }
    }
}
