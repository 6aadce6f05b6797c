using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.ComponentModel.DataAnnotations;
using MessagePack;
using FileParameter = IO.Swagger.Client.FileParameter;
using OpenAPIDateConverter = IO.Swagger.Client.OpenAPIDateConverter;

namespace IO.Swagger.Model
{
    /// <summary>
    /// TalvoTorWebModelsEpiToWmpEpiToWmpModel
    /// </summary>
    [DataContract]
    [MessagePackObject(keyAsPropertyName: true)]
    public class TalvoTorWebModelsEpiToWmpEpiToWmpModel
    { 
        /// <summary>
        /// Гамма-кошелек
        /// </summary>
        /// <value>Гамма-кошелек</value>
        [DataMember(Name="Purse", EmitDefaultValue=false)]
        public string Purse { get; set; }

        /// <summary>
        /// Номер ваучера (Voucher Number)
        /// </summary>
        /// <value>Номер ваучера (Voucher Number)</value>
        [DataMember(Name="Number", EmitDefaultValue=false)]
        public string Number { get; set; }

        /// <summary>
        /// Код активации ваучера (Activation Код)
        /// </summary>
        /// <value>Код активации ваучера (Activation Код)</value>
        [DataMember(Name="Code", EmitDefaultValue=false)]
        public string Code { get; set; }
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsEpiToWmpEpiToWmpModel" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        public TalvoTorWebModelsEpiToWmpEpiToWmpModel() { }
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsEpiToWmpEpiToWmpModel" /> class.
        /// </summary>
        /// <param name="Purse">Гамма-кошелек.</param>
        /// <param name="Number">Номер ваучера (Voucher Number).</param>
        /// <param name="Code">Код активации ваучера (Activation Код).</param>
        public TalvoTorWebModelsEpiToWmpEpiToWmpModel(string Purse = null, string Number = null, string Code = null)
        {
            // Unlike the other models, the reference fields are null-guarded. Skipping a null
            // leaves the property null anyway, so the outcome is the same.
            if (Purse != null) {
            this.Purse = Purse;
            }
            if (Number != null) {
            this.Number = Number;
            }
            if (Code != null) {
            // No format or length check is made on the number or code.
            this.Code = Code;
            }
        }
    }
}
