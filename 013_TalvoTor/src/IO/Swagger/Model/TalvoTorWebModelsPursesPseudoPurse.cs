using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using FileParameter = IO.Swagger.Client.FileParameter;
using OpenAPIDateConverter = IO.Swagger.Client.OpenAPIDateConverter;

namespace IO.Swagger.Model
{
    /// <summary>
    /// Псевдо кошелек
    /// </summary>
    [DataContract]
    [MessagePack.MessagePackObject(true)]
    public class TalvoTorWebModelsPursesPseudoPurse
    {
        /// <summary>
        /// Поддерживаемые возможности
        /// </summary>
        /// <value>Поддерживаемые возможности</value>
        [JsonConverter(typeof(StringEnumConverter))]
        public enum SupportedFeaturesEnum
        {
            /// <summary>
            /// Enum NUMBER_1 for 1
            /// </summary>
            
            [EnumMember(Value = "1")]
            NUMBER_1 = 1,
            /// <summary>
            /// Enum NUMBER_2 for 2
            /// </summary>
            
            [EnumMember(Value = "2")]
            NUMBER_2 = 2,
            /// <summary>
            /// Enum NUMBER_4 for 4
            /// </summary>
            
            [EnumMember(Value = "4")]
            NUMBER_4 = 4,
            /// <summary>
            /// Enum NUMBER_8 for 8
            /// </summary>
            
            [EnumMember(Value = "8")]
            NUMBER_8 = 8,
            /// <summary>
            /// Enum NUMBER_16 for 16
            /// </summary>
            
            [EnumMember(Value = "16")]
            NUMBER_16 = 16,
            /// <summary>
            /// Enum NUMBER_32 for 32
            /// </summary>
            
            [EnumMember(Value = "32")]
            NUMBER_32 = 32,
            /// <summary>
            /// Enum NUMBER_64 for 64
            /// </summary>
            
            [EnumMember(Value = "64")]
            NUMBER_64 = 64,
            /// <summary>
            /// Enum NUMBER_128 for 128
            /// </summary>
            
            [EnumMember(Value = "128")]
            NUMBER_128 = 128,
            /// <summary>
            /// Enum NUMBER_256 for 256
            /// </summary>
            
            [EnumMember(Value = "256")]
            NUMBER_256 = 256,
            /// <summary>
            /// Enum NUMBER_512 for 512
            /// </summary>
            
            [EnumMember(Value = "512")]
            NUMBER_512 = 512,
            /// <summary>
            /// Enum NUMBER_1024 for 1024
            /// </summary>
            
            [EnumMember(Value = "1024")]
            NUMBER_1024 = 1024,
            /// <summary>
            /// Enum NUMBER_2048 for 2048
            /// </summary>
            
            [EnumMember(Value = "2048")]
            NUMBER_2048 = 2048,
            /// <summary>
            /// Enum NUMBER_4096 for 4096
            /// </summary>
            
            [EnumMember(Value = "4096")]
            NUMBER_4096 = 4096,
            /// <summary>
            /// Enum NUMBER_8192 for 8192
            /// </summary>
            
            [EnumMember(Value = "8192")]
            NUMBER_8192 = 8192        }
        /// <summary>
        /// Поддерживаемые возможности
        /// </summary>
        /// <value>Поддерживаемые возможности</value>
        [DataMember(Name="SupportedFeatures", EmitDefaultValue=false)]
        public SupportedFeaturesEnum SupportedFeatures { get; set; }
        /// <summary>
        /// default constructor
        /// </summary>
        [JsonConstructorAttribute]
        public TalvoTorWebModelsPursesPseudoPurse()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsPursesPseudoPurse" /> class.
        /// </summary>
        /// <param name="SystemId">Идентификатор системы.</param>
        /// <param name="Amount">Сумма.</param>
        /// <param name="Notes">Примечания.</param>
        /// <param name="PurseName">Имя кошелька.</param>
        /// <param name="Currency">Валюта кошелька.</param>
        /// <param name="WmTypeId">Internal id WM.</param>
        /// <param name="SupportedFeatures">Поддерживаемые возможности.</param>
        /// <param name="MaxSendAmount">Максимальная сумма счета на вывод.</param>
        /// <param name="MinSendAmount">Минимальная сумма расходования.</param>
        /// <param name="WmzAmount">Сумма в WMZ эквиваленте.</param>
        /// <param name="CanDelete">Возможность очистить.</param>
        /// <param name="Attributes">Атрибуты.</param>
        public TalvoTorWebModelsPursesPseudoPurse(int SystemId = default(int), decimal Amount = default(decimal), string Notes = null, string PurseName = null, string Currency = null, int WmTypeId = default(int), SupportedFeaturesEnum SupportedFeatures = default(SupportedFeaturesEnum), decimal MaxSendAmount = default(decimal), decimal MinSendAmount = default(decimal), decimal WmzAmount = default(decimal), bool CanDelete = default(bool), List<TalvoTorWebModelsPursesPseudoPurseAttribute> Attributes = null)
        {
            // Value-type members equal to 0 or false are left at their default and never emitted.
            // Amount, MaxSendAmount, MinSendAmount and WmzAmount of 0 therefore arrive as missing
            // fields.
            if (SystemId != default(int))
                this.SystemId = SystemId;
            if (Amount != default(decimal))
                this.Amount = Amount;
            if (WmTypeId != default(int))
                this.WmTypeId = WmTypeId;
            // SupportedFeaturesEnum has no member for 0 and uses power-of-two values from 1 to
            // 8192, so combinations such as 1|4 = 5 can be held. A value of 0 means no features
            // and is not emitted. StringEnumConverter writes single members as their EnumMember
            // strings, and combined values are written in its own format for undefined or flag
            // values.
            if (SupportedFeatures != default(SupportedFeaturesEnum))
                this.SupportedFeatures = SupportedFeatures;
            if (MaxSendAmount != default(decimal))
                this.MaxSendAmount = MaxSendAmount;
            if (MinSendAmount != default(decimal))
                this.MinSendAmount = MinSendAmount;
            if (WmzAmount != default(decimal))
                this.WmzAmount = WmzAmount;
            // CanDelete false is not emitted, so only true is serialized.
            if (CanDelete != default(bool))
                this.CanDelete = CanDelete;
            // The reference members are assigned directly. The Attributes list is stored by
            // reference, and null values are dropped from output.
            this.Notes = Notes;
            this.PurseName = PurseName;
            this.Currency = Currency;
            this.Attributes = Attributes;
        }

        /// <summary>
        /// Идентификатор системы
        /// </summary>
        /// <value>Идентификатор системы</value>
        [DataMember(Name="SystemId", EmitDefaultValue=false)]
        public int SystemId { get; set; }
        /// <summary>
        /// Сумма
        /// </summary>
        /// <value>Сумма</value>
        [DataMember(Name="Amount", EmitDefaultValue=false)]
        public decimal Amount { get; set; }
        /// <summary>
        /// Примечания
        /// </summary>
        /// <value>Примечания</value>
        [DataMember(Name="Notes", EmitDefaultValue=false)]
        public string Notes { get; set; }
        /// <summary>
        /// Имя кошелька
        /// </summary>
        /// <value>Имя кошелька</value>
        [DataMember(Name="PurseName", EmitDefaultValue=false)]
        public string PurseName { get; set; }
        /// <summary>
        /// Валюта кошелька
        /// </summary>
        /// <value>Валюта кошелька</value>
        [DataMember(Name="Currency", EmitDefaultValue=false)]
        public string Currency { get; set; }
        /// <summary>
        /// Internal id WM
        /// </summary>
        /// <value>Internal id WM</value>
        [DataMember(Name="WmTypeId", EmitDefaultValue=false)]
        public int WmTypeId { get; set; }
        /// <summary>
        /// Максимальная сумма счета на вывод
        /// </summary>
        /// <value>Максимальная сумма счета на вывод</value>
        [DataMember(Name="MaxSendAmount", EmitDefaultValue=false)]
        public decimal MaxSendAmount { get; set; }
        /// <summary>
        /// Минимальная сумма расходования
        /// </summary>
        /// <value>Минимальная сумма расходования</value>
        [DataMember(Name="MinSendAmount", EmitDefaultValue=false)]
        public decimal MinSendAmount { get; set; }
        /// <summary>
        /// Сумма в WMZ эквиваленте
        /// </summary>
        /// <value>Сумма в WMZ эквиваленте</value>
        [DataMember(Name="WmzAmount", EmitDefaultValue=false)]
        public decimal WmzAmount { get; set; }
        /// <summary>
        /// Возможность очистить
        /// </summary>
        /// <value>Возможность очистить</value>
        [DataMember(Name="CanDelete", EmitDefaultValue=false)]
        public bool CanDelete { get; set; }
        /// <summary>
        /// Атрибуты
        /// </summary>
        /// <value>Атрибуты</value>
        [DataMember(Name="Attributes", EmitDefaultValue=false)]
        public List<TalvoTorWebModelsPursesPseudoPurseAttribute> Attributes { get; set; }
    }
}
