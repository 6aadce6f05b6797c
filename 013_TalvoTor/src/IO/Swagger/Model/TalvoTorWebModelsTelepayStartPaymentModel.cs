using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.ComponentModel.DataAnnotations;
using FileParameter = IO.Swagger.Client.FileParameter;
using OpenAPIDateConverter = IO.Swagger.Client.OpenAPIDateConverter;
namespace IO.Swagger.Model {
    /// <summary>
    /// TalvoTorWeb.Models.Telepay.StartPaymentModel
    /// </summary>
    [DataContract]
    [MessagePack.MessagePackObject(true)]
    public class TalvoTorWebModelsTelepayStartPaymentModel {
        /// <summary>
        /// Json.NET uses this parameterless constructor, so a field absent from the input leaves
        /// its property at the type default (0, null) and raises no error.
        /// </summary>
        [JsonConstructor]
        public TalvoTorWebModelsTelepayStartPaymentModel() {
            
        }
        /// <summary>
        /// All arguments are optional. Omitted ones keep their defaults, and the default ones are
        /// then dropped on serialization because of EmitDefaultValue=false. The assignment order
        /// has no effect, since each property is set independently.
        /// </summary>
        public TalvoTorWebModelsTelepayStartPaymentModel(int AmountCurrencyId = default(int), string Purse = default(string), int SystemId = default(int), List<TalvoTorWebModelsTelepayPaymentParameterModel> Parameters = default(List<TalvoTorWebModelsTelepayPaymentParameterModel>)) {
            this.AmountCurrencyId = AmountCurrencyId;
            this.SystemId = SystemId;
            this.Purse = Purse;
            // The list reference is stored as given, so later changes to the caller's list show up
            // in this model. A null list is omitted from the output, not sent as an empty array.
            this.Parameters = Parameters;
        }
        
        /// <summary>
        /// Валюта суммы платежа
        /// </summary>
        /// <value>Валюта суммы платежа</value>
        [DataMember(Name="AmountCurrencyId", EmitDefaultValue=false)]
        public int AmountCurrencyId { get; set; }

        /// <summary>
        /// Кошелёк в котором проводится операция
        /// </summary>
        /// <value>Кошелёк в котором проводится операция</value>
        [DataMember(Name="Purse", EmitDefaultValue=false)]
        public string Purse { get; set; }

        /// <summary>
        /// Номер системы Telepay, принимающей платеж
        /// </summary>
        /// <value>Номер системы Telepay, принимающей платеж</value>
        [DataMember(Name="SystemId", EmitDefaultValue=false)]
        public int SystemId { get; set; }

        /// <summary>
        /// Параметры, необходимые для совершения конкретной операции. Определяются системой приема платежей.
        /// </summary>
        /// <value>Параметры, необходимые для совершения конкретной операции. Определяются системой приема платежей.</value>
        [DataMember(Name="Parameters", EmitDefaultValue=false)]
        public List<TalvoTorWebModelsTelepayPaymentParameterModel> Parameters { get; set; }
    }
}
