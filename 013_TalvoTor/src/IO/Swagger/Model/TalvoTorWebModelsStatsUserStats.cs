using System;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.ComponentModel.DataAnnotations;
using SwaggerDateConverter = IO.Swagger.Client.SwaggerDateConverter;

namespace IO.Swagger.Model
{
    /// <summary>
    /// TalvoTorWebModelsStatsUserStats
    /// </summary>
    [DataContract]
    [MessagePack.MessagePackObject(keyAsPropertyName: true)]
    public class TalvoTorWebModelsStatsUserStats
    { 

		/// <summary>
		/// Кредитный уровень
		/// </summary>
		[JsonConverter(typeof(StringEnumConverter))]
		public enum CreditLevelEnum
		{
			/// <summary>
			/// Enum NUMBER_0 for 0
			/// </summary>
			[EnumMember(Value = "0")]
			NUMBER_0 = 0,
			/// <summary>
			/// Enum NUMBER_10 for 10
			/// </summary>
			[EnumMember(Value = "10")]
			NUMBER_10 = 10,
			/// <summary>
			/// Enum NUMBER_20 for 20
			/// </summary>
			[EnumMember(Value = "20")]
			NUMBER_20 = 20,
			/// <summary>
			/// Enum NUMBER_30 for 30
			/// </summary>
			[EnumMember(Value = "30")]
			NUMBER_30 = 30,
			/// <summary>
			/// Enum NUMBER_40 for 40
			/// </summary>
			[EnumMember(Value = "40")]
			NUMBER_40 = 40
		}

		/// <summary>
		/// Кредитный уровень
		/// </summary>
		/// <value>Кредитный уровень</value>
		[DataMember(Name="CreditLevel", EmitDefaultValue=false)]
		public CreditLevelEnum CreditLevel { get; set; }
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsStatsUserStats" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        public TalvoTorWebModelsStatsUserStats() { }
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsStatsUserStats" /> class.
        /// </summary>
        /// <param name="BL">Закупка без изменения статуса до оплаты.</param>
        /// <param name="TL">Закупка без изменения статуса после оплаты.</param>
        /// <param name="CreditLevel">Кредитный уровень.</param>
        public TalvoTorWebModelsStatsUserStats(int BL = default(int), int TL = default(int), CreditLevelEnum CreditLevel = 0)
        {
			// Counts of zero are skipped and, with EmitDefaultValue=false, not emitted, so a
			// reader gets 0 from the absent field either way.
			if (BL != default(int)) { 
				this.BL = BL;
			}
			if (TL != default(int)) { 
				this.TL = TL;
			}
			// CreditLevel steps by tens from 0 to 40; level 0 is the default and is never written
			// to output.
			if (CreditLevel != 0) { 
				this.CreditLevel = CreditLevel;
			}
        }
        
        /// <summary>
        /// Закупка без изменения статуса до оплаты
        /// </summary>
        /// <value>Закупка без изменения статуса до оплаты</value>
        [DataMember(Name="BL", EmitDefaultValue=false)]
        public int BL { get; set; }

        /// <summary>
        /// Закупка без изменения статуса после оплаты
        /// </summary>
        /// <value>Закупка без изменения статуса после оплаты</value>
        [DataMember(Name="TL", EmitDefaultValue=false)]
        public int TL { get; set; }
    }
}
