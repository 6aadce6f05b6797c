using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.ComponentModel.DataAnnotations;
using SwaggerDateConverter = IO.Swagger.Client.SwaggerDateConverter;

namespace IO.Swagger.Model
{
    /// <summary>
    /// TalvoTorWebModelsTelepayCountry
    /// </summary>
    [DataContract]
    [MessagePack.MessagePackObject(keyAsPropertyName: true)]
    public class TalvoTorWebModelsTelepayCountry
    { 
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsTelepayCountry" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        public TalvoTorWebModelsTelepayCountry() { }
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsTelepayCountry" /> class.
        /// </summary>
        /// <param name="Id">Id.</param>
        /// <param name="Code">Код страны.</param>
        /// <param name="Name">Наименвание страны.</param>
        /// <param name="ContractorsCount">ContractorsCount.</param>
        public TalvoTorWebModelsTelepayCountry(int Id = default(int), string Code = default(string), string Name = default(string), int ContractorsCount = default(int))
        {
			// Id and ContractorsCount of 0 are skipped and not emitted.
			if (Id != default(int)) { 
				this.Id = Id;
			}
			if (ContractorsCount != default(int)) { 
				this.ContractorsCount = ContractorsCount;
			}
			// Code and Name are stored as given; no format check is applied to Code.
			this.Code = Code;
			this.Name = Name;
        }
        
        /// <summary>
        /// Идентификатор
        /// </summary>
        /// <value>Идентификатор</value>
        [DataMember(Name="Id", EmitDefaultValue=false)]
        public int Id { get; set; }

        /// <summary>
        /// Код страны
        /// </summary>
        /// <value>Код страны</value>
        [DataMember(Name="Code", EmitDefaultValue=false)]
        public string Code { get; set; }

        /// <summary>
        /// Наименвание страны
        /// </summary>
        /// <value>Наименвание страны</value>
        [DataMember(Name="Name", EmitDefaultValue=false)]
        public string Name { get; set; }

        /// <summary>
        /// Gets or Sets ContractorsCount
        /// </summary>
        [DataMember(Name="ContractorsCount", EmitDefaultValue=false)]
        public int ContractorsCount { get; set; }
    }
}
