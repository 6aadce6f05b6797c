using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using FileParameter = IO.Swagger.Client.FileParameter;
using OpenAPIDateConverter = IO.Swagger.Client.OpenAPIDateConverter;

namespace IO.Swagger.Model
{
    /// <summary>
    /// Атрибут Псевдо кошелька
    /// </summary>
    [DataContract]
    [MessagePack.MessagePackObject(true)]
    public class TalvoTorWebModelsPursesPseudoPurseAttribute
    {
        /// <summary>
        /// default constructor
        /// </summary>
        [JsonConstructorAttribute]
        public TalvoTorWebModelsPursesPseudoPurseAttribute()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsPursesPseudoPurseAttribute" /> class.
        /// </summary>
        /// <param name="Name">Наименование.</param>
        /// <param name="Value">Значение.</param>
        /// <param name="NameString">Наименование.</param>
        /// <param name="ValueString">Значение.</param>
        public TalvoTorWebModelsPursesPseudoPurseAttribute(string Name = null, string Value = null, string NameString = null, string ValueString = null)
        {
            // All four strings are copied as given, null included. Null members are omitted on
            // serialization.
            this.Name = Name;
            this.Value = Value;
            this.NameString = NameString;
            this.ValueString = ValueString;
        }

        /// <summary>
        /// Наименование
        /// </summary>
        /// <value>Наименование</value>
        [DataMember(Name="Name", EmitDefaultValue=false)]
        public string Name { get; set; }
        /// <summary>
        /// Значение
        /// </summary>
        /// <value>Значение</value>
        [DataMember(Name="Value", EmitDefaultValue=false)]
        public string Value { get; set; }
        /// <summary>
        /// Наименование
        /// </summary>
        /// <value>Наименование</value>
        [DataMember(Name="NameString", EmitDefaultValue=false)]
        public string NameString { get; set; }
        /// <summary>
        /// Значение
        /// </summary>
        /// <value>Значение</value>
        [DataMember(Name="ValueString", EmitDefaultValue=false)]
        public string ValueString { get; set; }
    }
}
