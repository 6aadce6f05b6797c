using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using FileParameter = IO.Swagger.Client.FileParameter;
using OpenAPIDateConverter = IO.Swagger.Client.OpenAPIDateConverter;

namespace IO.Swagger.Model
{
    /// <summary>
    /// Комиссия псевдо кошелька
    /// </summary>
    [DataContract]
    [MessagePack.MessagePackObject(true)]
    public class TalvoTorWebModelsPursesPseudoPurseComission
    {
        /// <summary>
        /// default constructor
        /// </summary>
        [JsonConstructorAttribute]
        public TalvoTorWebModelsPursesPseudoPurseComission()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsPursesPseudoPurseComission" /> class.
        /// </summary>
        /// <param name="Percent">Процент комиссии.</param>
        /// <param name="Min">Минимальная комиссия.</param>
        /// <param name="MinSms">Минимальная комиссия за SMS.</param>
        /// <param name="Max">Максимальная комиссия.</param>
        public TalvoTorWebModelsPursesPseudoPurseComission(decimal Percent = default(decimal), decimal Min = default(decimal), decimal MinSms = default(decimal), decimal Max = default(decimal))
        {
            // A zero Percent, Min, MinSms or Max is left at 0 and not emitted. A commission limit
            // of 0 reads back the same as an absent one.
            if (Percent != default(decimal))
                this.Percent = Percent;
            if (Min != default(decimal))
                this.Min = Min;
            if (MinSms != default(decimal))
                this.MinSms = MinSms;
            if (Max != default(decimal))
                this.Max = Max;
        }

        /// <summary>
        /// Процент комиссии
        /// </summary>
        /// <value>Процент комиссии</value>
        [DataMember(Name="Percent", EmitDefaultValue=false)]
        public decimal Percent { get; set; }
        /// <summary>
        /// Минимальная комиссия
        /// </summary>
        /// <value>Минимальная комиссия</value>
        [DataMember(Name="Min", EmitDefaultValue=false)]
        public decimal Min { get; set; }
        /// <summary>
        /// Минимальная комиссия за SMS
        /// </summary>
        /// <value>Минимальная комиссия за SMS</value>
        [DataMember(Name="MinSms", EmitDefaultValue=false)]
        public decimal MinSms { get; set; }
        /// <summary>
        /// Максимальная комиссия
        /// </summary>
        /// <value>Максимальная комиссия</value>
        [DataMember(Name="Max", EmitDefaultValue=false)]
        public decimal Max { get; set; }
    }
}
