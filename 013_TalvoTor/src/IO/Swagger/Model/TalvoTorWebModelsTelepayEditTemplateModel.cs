using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.ComponentModel.DataAnnotations;
using SwaggerDateConverter = IO.Swagger.Client.SwaggerDateConverter;

namespace IO.Swagger.Model
{
    /// <summary>
    /// TalvoTorWebModelsTelepayEditTemplateModel
    /// </summary>
    [DataContract]
    [MessagePack.MessagePackObject(keyAsPropertyName: true)]
    public class TalvoTorWebModelsTelepayEditTemplateModel
    { 
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsTelepayEditTemplateModel" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        public TalvoTorWebModelsTelepayEditTemplateModel() { }
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsTelepayEditTemplateModel" /> class.
        /// </summary>
        /// <param name="Amount">Сумма.</param>
        /// <param name="Name">Название.</param>
        /// <param name="Account">Номер платежа.</param>
        /// <param name="Category">Категория провайдера.</param>
        /// <param name="_Params">Параметры платежа.</param>
        /// <param name="Parameters">Параметры платежа.</param>
        public TalvoTorWebModelsTelepayEditTemplateModel(decimal Amount = default(decimal), string Name = default(string), string Account = default(string), int Category = default(int), List<TalvoTorWebModelsTelepayPaymentParameterModel> _Params = default(List<TalvoTorWebModelsTelepayPaymentParameterModel>), List<TalvoTorWebModelsTelepayPaymentParameterModel> Parameters = default(List<TalvoTorWebModelsTelepayPaymentParameterModel>))
        {
			// Amount 0 is skipped and omitted, so an edit cannot send an explicit zero amount; the
			// field is simply absent.
			if (Amount != default(decimal)) { 
				this.Amount = Amount;
			}
			// Null Name and Account are skipped, while empty strings are assigned and sent.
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
			// Both parameter lists are stored by reference under separate JSON names and are not
			// reconciled here.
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
        /// Категория провайдера
        /// </summary>
        /// <value>Категория провайдера</value>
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
