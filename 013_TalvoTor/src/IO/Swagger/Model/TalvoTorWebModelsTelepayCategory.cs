using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.ComponentModel.DataAnnotations;
using SwaggerDateConverter = IO.Swagger.Client.SwaggerDateConverter;

namespace IO.Swagger.Model
{
    /// <summary>
    /// TalvoTorWebModelsTelepayCategory
    /// </summary>
    [DataContract]
    [MessagePack.MessagePackObject(keyAsPropertyName: true)]
    public class TalvoTorWebModelsTelepayCategory
    { 
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsTelepayCategory" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        public TalvoTorWebModelsTelepayCategory() { }
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsTelepayCategory" /> class.
        /// </summary>
        /// <param name="Id">Id.</param>
        /// <param name="Name">Название.</param>
        /// <param name="ContractorsCount">ContractorsCount.</param>
        /// <param name="IsMain">IsMain.</param>
        public TalvoTorWebModelsTelepayCategory(int Id = default(int), string Name = default(string), int ContractorsCount = default(int), bool IsMain = default(bool))
        {
			// Id, ContractorsCount and IsMain follow the zero/false-is-absent rule: defaults are
			// neither assigned nor emitted.
			if (Id != default(int)) { 
				this.Id = Id;
			}
			if (ContractorsCount != default(int)) { 
				this.ContractorsCount = ContractorsCount;
			}
			if (IsMain != default(bool)) { 
				this.IsMain = IsMain;
			}
			// Name is assigned even when null; a null name is left out of output.
			this.Name = Name;
        }
        
        /// <summary>
        /// Идентификатор
        /// </summary>
        /// <value>Идентификатор</value>
        [DataMember(Name="Id", EmitDefaultValue=false)]
        public int Id { get; set; }

        /// <summary>
        /// Название
        /// </summary>
        /// <value>Название</value>
        [DataMember(Name="Name", EmitDefaultValue=false)]
        public string Name { get; set; }

        /// <summary>
        /// Количество поставщиков в данной категории
        /// </summary>
        /// <value>Количество поставщиков в данной категории</value>
        [DataMember(Name="ContractorsCount", EmitDefaultValue=false)]
        public int ContractorsCount { get; set; }

        /// <summary>
        /// Признак, показывающий, что поставщиков следует показывать раскрытыми сразу
        /// </summary>
        /// <value>Признак, показывающий, что поставщиков следует показывать раскрытыми сразу</value>
        [DataMember(Name="IsMain", EmitDefaultValue=false)]
        public bool IsMain { get; set; }
    }
}
