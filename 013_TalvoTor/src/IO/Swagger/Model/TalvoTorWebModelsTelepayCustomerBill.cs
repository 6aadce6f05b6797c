using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.ComponentModel.DataAnnotations;
using SwaggerDateConverter = IO.Swagger.Client.SwaggerDateConverter;

namespace IO.Swagger.Model
{
    /// <summary>
    /// TalvoTorWebModelsTelepayCustomerBill
    /// </summary>
    [DataContract]
    [MessagePack.MessagePackObject(keyAsPropertyName: true)]
    public class TalvoTorWebModelsTelepayCustomerBill
    { 
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsTelepayCustomerBill" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        public TalvoTorWebModelsTelepayCustomerBill() { }
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsTelepayCustomerBill" /> class.
        /// </summary>
        /// <param name="Account">Номер счёта получателя.</param>
        /// <param name="Currency">Валюта.</param>
        /// <param name="Description">Описание.</param>
        /// <param name="Amount">Сумма.</param>
        /// <param name="Added">Дата добавления.</param>
        /// <param name="ContractorId">Идентификатор поставщика.</param>
        /// <param name="Id">Идентификатор информации.</param>
        /// <param name="Parameters">Дополнительные параметры.</param>
        public TalvoTorWebModelsTelepayCustomerBill(string Account = default(string), string Currency = default(string), string Description = default(string), decimal Amount = default(decimal), DateTime Added = default(DateTime), int ContractorId = default(int), int Id = default(int), List<TalvoTorWebModelsTelepayPaymentParameter> Parameters = default(List<TalvoTorWebModelsTelepayPaymentParameter>))
        {
			// An Amount of 0 is skipped and, with EmitDefaultValue=false, not written.
			if (Amount != default(decimal)) { 
				this.Amount = Amount;
			}
			// DateTime.MinValue is the default, so an unset date is skipped and never emitted.
			// Other dates keep their Kind as given.
			if (Added != default(DateTime)) { 
				this.Added = Added;
			}
			// ContractorId and Id of 0 are treated as absent and not serialized.
			if (ContractorId != default(int)) { 
				this.ContractorId = ContractorId;
			}
			if (Id != default(int)) { 
				this.Id = Id;
			}
			// Strings and the Parameters list are stored as given, with no copy; nulls are omitted
			// from output.
			this.Account = Account;
			this.Currency = Currency;
			this.Description = Description;
			this.Parameters = Parameters;
        }
        
        /// <summary>
        /// Номер счёта получателя
        /// </summary>
        /// <value>Номер счёта получателя</value>
        [DataMember(Name="Account", EmitDefaultValue=false)]
        public string Account { get; set; }

        /// <summary>
        /// Валюта
        /// </summary>
        /// <value>Валюта</value>
        [DataMember(Name="Currency", EmitDefaultValue=false)]
        public string Currency { get; set; }

        /// <summary>
        /// Описание
        /// </summary>
        /// <value>Описание</value>
        [DataMember(Name="Description", EmitDefaultValue=false)]
        public string Description { get; set; }

        /// <summary>
        /// Сумма
        /// </summary>
        /// <value>Сумма</value>
        [DataMember(Name="Amount", EmitDefaultValue=false)]
        public decimal Amount { get; set; }

        /// <summary>
        /// Дата добавления
        /// </summary>
        /// <value>Дата добавления</value>
        [DataMember(Name="Added", EmitDefaultValue=false)]
        public DateTime Added { get; set; }

        /// <summary>
        /// Идентификатор поставщика
        /// </summary>
        /// <value>Идентификатор поставщика</value>
        [DataMember(Name="ContractorId", EmitDefaultValue=false)]
        public int ContractorId { get; set; }

        /// <summary>
        /// Идентификатор информации
        /// </summary>
        /// <value>Идентификатор информации</value>
        [DataMember(Name="Id", EmitDefaultValue=false)]
        public int Id { get; set; }

        /// <summary>
        /// Дополнительные параметры
        /// </summary>
        /// <value>Дополнительные параметры</value>
        [DataMember(Name="Parameters", EmitDefaultValue=false)]
        public List<TalvoTorWebModelsTelepayPaymentParameter> Parameters { get; set; }
    }
}
