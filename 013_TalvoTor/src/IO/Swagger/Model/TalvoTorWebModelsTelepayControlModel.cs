using System;
using System.Text.RegularExpressions;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.ComponentModel.DataAnnotations;
using SwaggerDateConverter = IO.Swagger.Client.SwaggerDateConverter;

namespace IO.Swagger.Model
{
    /// <summary>
    /// TalvoTorWebModelsTelepayControlModel
    /// </summary>
    [DataContract]
    [MessagePack.MessagePackObject(keyAsPropertyName: true)]
    public class TalvoTorWebModelsTelepayControlModel
    { 

		/// <summary>
		/// Gets or Sets Type
		/// </summary>
		[JsonConverter(typeof(StringEnumConverter))]
		public enum TypeEnum
		{
			/// <summary>
			/// Enum NUMBER_0 for 0
			/// </summary>
			[EnumMember(Value = "0")]
			NUMBER_0 = 0,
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
			/// Enum NUMBER_3 for 3
			/// </summary>
			[EnumMember(Value = "3")]
			NUMBER_3 = 3,
			/// <summary>
			/// Enum NUMBER_4 for 4
			/// </summary>
			[EnumMember(Value = "4")]
			NUMBER_4 = 4,
			/// <summary>
			/// Enum NUMBER_5 for 5
			/// </summary>
			[EnumMember(Value = "5")]
			NUMBER_5 = 5,
			/// <summary>
			/// Enum NUMBER_6 for 6
			/// </summary>
			[EnumMember(Value = "6")]
			NUMBER_6 = 6,
			/// <summary>
			/// Enum NUMBER_7 for 7
			/// </summary>
			[EnumMember(Value = "7")]
			NUMBER_7 = 7,
			/// <summary>
			/// Enum NUMBER_8 for 8
			/// </summary>
			[EnumMember(Value = "8")]
			NUMBER_8 = 8,
			/// <summary>
			/// Enum NUMBER_9 for 9
			/// </summary>
			[EnumMember(Value = "9")]
			NUMBER_9 = 9,
			/// <summary>
			/// Enum NUMBER_100 for 100
			/// </summary>
			[EnumMember(Value = "100")]
			NUMBER_100 = 100
		}

		/// <summary>
		/// Gets or Sets Type
		/// </summary>
		[DataMember(Name="Type", EmitDefaultValue=false)]
		public TypeEnum Type { get; set; }
		/// <summary>
		/// Gets or Sets Keyboard
		/// </summary>
		[JsonConverter(typeof(StringEnumConverter))]
		public enum KeyboardEnum
		{
			/// <summary>
			/// Enum NUMBER_0 for 0
			/// </summary>
			[EnumMember(Value = "0")]
			NUMBER_0 = 0,
			/// <summary>
			/// Enum NUMBER_1 for 1
			/// </summary>
			[EnumMember(Value = "1")]
			NUMBER_1 = 1
		}

		/// <summary>
		/// Gets or Sets Keyboard
		/// </summary>
		[DataMember(Name="Keyboard", EmitDefaultValue=false)]
		public KeyboardEnum Keyboard { get; set; }
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsTelepayControlModel" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        public TalvoTorWebModelsTelepayControlModel() { }
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsTelepayControlModel" /> class.
        /// </summary>
        /// <param name="Type">Type.</param>
        /// <param name="Name">Имя поля в POST-запросе.</param>
        /// <param name="Lingvo">Текстовые данные информирующие пользователя.</param>
        /// <param name="_Readonly">Признак того, что поле не доступно для изменения.</param>
        /// <param name="IsReadonly">Признак изменяемости поля.</param>
        /// <param name="Required">Обязательность поля.</param>
        /// <param name="InputMask">Маска ввода.</param>
        /// <param name="Regex">Регулярное выражение, используемое для валидации.</param>
        /// <param name="Options">Список строк для типа &lt;code&gt;select&lt;/code&gt;.</param>
        /// <param name="DecimalPlaces">Количество знаков после запятой для валюты или количества товаров.</param>
        /// <param name="MaxValue">Минимальное значение для валюты или количества требуемого товара.</param>
        /// <param name="MinValue">Минимальное значение для валюты или количества требуемого товара.</param>
        /// <param name="Format">Формат для периода.</param>
        /// <param name="PeriodType">Тип периода.</param>
        /// <param name="Keyboard">Keyboard.</param>
        public TalvoTorWebModelsTelepayControlModel(TypeEnum Type = 0, string Name = default(string), TalvoTorWebModelsTelepaySingleFieldTextDataModel Lingvo = default(TalvoTorWebModelsTelepaySingleFieldTextDataModel), bool _Readonly = default(bool), bool IsReadonly = default(bool), bool Required = default(bool), TalvoTorWebModelsTelepayInputMaskModel InputMask = default(TalvoTorWebModelsTelepayInputMaskModel), string Regex = default(string), List<TalvoTorWebModelsTelepaySelectOptionModel> Options = default(List<TalvoTorWebModelsTelepaySelectOptionModel>), int DecimalPlaces = default(int), decimal MaxValue = default(decimal), decimal MinValue = default(decimal), string Format = default(string), string PeriodType = default(string), KeyboardEnum Keyboard = 0)
        {
			// Type runs 0 to 9 plus 100; value 0 is the default and is skipped here and omitted on
			// output.
			if (Type != 0) { 
				this.Type = Type;
			}
			// _Readonly and IsReadonly are separate flags serialized as "Readonly" and
			// "IsReadonly"; nothing here keeps them consistent with each other. Each is only
			// assigned, and only emitted, when true.
			if (_Readonly != default(bool)) { 
				this._Readonly = _Readonly;
			}
			if (IsReadonly != default(bool)) { 
				this.IsReadonly = IsReadonly;
			}
			if (Required != default(bool)) { 
				this.Required = Required;
			}
			// DecimalPlaces of 0 is treated as unset and not emitted, so a reader cannot tell "no
			// decimals" from "not given".
			if (DecimalPlaces != default(int)) { 
				this.DecimalPlaces = DecimalPlaces;
			}
			// A MaxValue of 0 is skipped and omitted. Nothing here checks that MinValue is at most
			// MaxValue.
			if (MaxValue != default(decimal)) { 
				this.MaxValue = MaxValue;
			}
			// A MinValue of 0 is skipped and omitted as well, so a zero lower bound reads the same
			// as no bound.
			if (MinValue != default(decimal)) { 
				this.MinValue = MinValue;
			}
			// Keyboard has only 0 and 1; 0 is the default and is never emitted.
			if (Keyboard != 0) { 
				this.Keyboard = Keyboard;
			}
			// Reference-typed values are assigned even when null and are then omitted from output.
			// Regex is stored as a plain string and is not compiled or checked here.
			this.Name = Name;
			this.Lingvo = Lingvo;
			this.InputMask = InputMask;
			this.Regex = Regex;
			this.Options = Options;
			this.Format = Format;
			this.PeriodType = PeriodType;
        }
        
        /// <summary>
        /// Имя поля в POST-запросе
        /// </summary>
        /// <value>Имя поля в POST-запросе</value>
        [DataMember(Name="Name", EmitDefaultValue=false)]
        public string Name { get; set; }

        /// <summary>
        /// Текстовые данные информирующие пользователя
        /// </summary>
        /// <value>Текстовые данные информирующие пользователя</value>
        [DataMember(Name="Lingvo", EmitDefaultValue=false)]
        public TalvoTorWebModelsTelepaySingleFieldTextDataModel Lingvo { get; set; }

        /// <summary>
        /// Признак того, что поле не доступно для изменения
        /// </summary>
        /// <value>Признак того, что поле не доступно для изменения</value>
        [DataMember(Name="Readonly", EmitDefaultValue=false)]
        public bool _Readonly { get; set; }

        /// <summary>
        /// Признак изменяемости поля
        /// </summary>
        /// <value>Признак изменяемости поля</value>
        [DataMember(Name="IsReadonly", EmitDefaultValue=false)]
        public bool IsReadonly { get; set; }

        /// <summary>
        /// Обязательность поля
        /// </summary>
        /// <value>Обязательность поля</value>
        [DataMember(Name="Required", EmitDefaultValue=false)]
        public bool Required { get; set; }

        /// <summary>
        /// Маска ввода
        /// </summary>
        /// <value>Маска ввода</value>
        [DataMember(Name="InputMask", EmitDefaultValue=false)]
        public TalvoTorWebModelsTelepayInputMaskModel InputMask { get; set; }

        /// <summary>
        /// Регулярное выражение, используемое для валидации
        /// </summary>
        /// <value>Регулярное выражение, используемое для валидации</value>
        [DataMember(Name="Regex", EmitDefaultValue=false)]
        public string Regex { get; set; }

        /// <summary>
        /// Список строк для типа &lt;code&gt;select&lt;/code&gt;
        /// </summary>
        /// <value>Список строк для типа &lt;code&gt;select&lt;/code&gt;</value>
        [DataMember(Name="Options", EmitDefaultValue=false)]
        public List<TalvoTorWebModelsTelepaySelectOptionModel> Options { get; set; }

        /// <summary>
        /// Количество знаков после запятой для валюты или количества товаров
        /// </summary>
        /// <value>Количество знаков после запятой для валюты или количества товаров</value>
        [DataMember(Name="DecimalPlaces", EmitDefaultValue=false)]
        public int DecimalPlaces { get; set; }

        /// <summary>
        /// Минимальное значение для валюты или количества требуемого товара
        /// </summary>
        /// <value>Минимальное значение для валюты или количества требуемого товара</value>
        [DataMember(Name="MaxValue", EmitDefaultValue=false)]
        public decimal MaxValue { get; set; }

        /// <summary>
        /// Минимальное значение для валюты или количества требуемого товара
        /// </summary>
        /// <value>Минимальное значение для валюты или количества требуемого товара</value>
        [DataMember(Name="MinValue", EmitDefaultValue=false)]
        public decimal MinValue { get; set; }

        /// <summary>
        /// Формат для периода
        /// </summary>
        /// <value>Формат для периода</value>
        [DataMember(Name="Format", EmitDefaultValue=false)]
        public string Format { get; set; }

        /// <summary>
        /// Тип периода
        /// </summary>
        /// <value>Тип периода</value>
        [DataMember(Name="PeriodType", EmitDefaultValue=false)]
        public string PeriodType { get; set; }
    }
}
