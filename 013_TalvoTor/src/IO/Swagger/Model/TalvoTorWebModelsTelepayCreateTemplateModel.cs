using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.ComponentModel.DataAnnotations;
using SwaggerDateConverter = IO.Swagger.Client.SwaggerDateConverter;

namespace IO.Swagger.Model
{
    /// <summary>
    /// TalvoTorWebModelsTelepayCreateTemplateModel
    /// </summary>
    [DataContract]
    [MessagePack.MessagePackObject(keyAsPropertyName: true)]
    public class TalvoTorWebModelsTelepayCreateTemplateModel
    { 
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsTelepayCreateTemplateModel" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        public TalvoTorWebModelsTelepayCreateTemplateModel() { }
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsTelepayCreateTemplateModel" /> class.
        /// </summary>
        /// <param name="Amount">Сумма.</param>
        /// <param name="Name">Название.</param>
        /// <param name="Account">Номер платежа.</param>
        /// <param name="Category">Идентификатор категории провайдера.</param>
        /// <param name="_Params">Параметры платежа.</param>
        /// <param name="Parameters">Параметры платежа.</param>
        public TalvoTorWebModelsTelepayCreateTemplateModel(decimal Amount = default(decimal), string Name = default(string), string Account = default(string), int Category = default(int), List<TalvoTorWebModelsTelepayPaymentParameterModel> _Params = default(List<TalvoTorWebModelsTelepayPaymentParameterModel>), List<TalvoTorWebModelsTelepayPaymentParameterModel> Parameters = default(List<TalvoTorWebModelsTelepayPaymentParameterModel>))
        {
			// An Amount of exactly 0 is skipped and not serialized, so a zero-amount template
			// sends no Amount field.
			if (Amount != default(decimal)) { 
				this.Amount = Amount;
			}
			// Only null is skipped; an empty Name or Account is still assigned and sent.
			if (Name != default(string)) { 
				this.Name = Name;
			}
			if (Account != default(string)) { 
				this.Account = Account;
			}
			// Category 0 is treated as unset and not emitted.
			if (Category != default(int)) { 
				this.Category = Category;
			}
			// _Params and Parameters are two separate lists of the same type serialized under
			// different names; both are stored without copying, and nothing here keeps them in
			// sync.
			this._Params = _Params;
			this.Parameters = Parameters;
        }
        
        /// <summary>
        /// Сумма
        /// </summary>
        /// <value>Сумма</value>
        [DataMember(Name="Amount", EmitDefaultValue=false)]
        public decimal Amount { get; set; }

        /// <summary>
        /// Название
        /// </summary>
        /// <value>Название</value>
        [DataMember(Name="Name", EmitDefaultValue=false)]
        public string Name { get; set; }

        /// <summary>
        /// Номер платежа
        /// </summary>
        /// <value>Номер платежа</value>
        [DataMember(Name="Account", EmitDefaultValue=false)]
        public string Account { get; set; }

        /// <summary>
        /// Идентификатор категории провайдера
        /// </summary>
        /// <value>Идентификатор категории провайдера</value>
        [DataMember(Name="Category", EmitDefaultValue=false)]
        public int Category { get; set; }

        /// <summary>
        /// Параметры платежа
        /// </summary>
        /// <value>Параметры платежа</value>
        [DataMember(Name="_Params", EmitDefaultValue=false)]
        public List<TalvoTorWebModelsTelepayPaymentParameterModel> _Params { get; set; }

        /// <summary>
        /// Параметры платежа
        /// </summary>
        /// <value>Параметры платежа</value>
        [DataMember(Name="Parameters", EmitDefaultValue=false)]
        public List<TalvoTorWebModelsTelepayPaymentParameterModel> Parameters { get; set; }
    }
}
