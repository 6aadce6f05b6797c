using System.Text.RegularExpressions;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using FileParameter = IO.Swagger.Client.FileParameter;
using OpenAPIDateConverter = IO.Swagger.Client.OpenAPIDateConverter;

namespace IO.Swagger.Model
{
    /// <summary>
    /// Модель пункта меню
    /// </summary>
    [DataContract]
    [MessagePack.MessagePackObject(true)]
    public class TalvoTorWebModelsPurseActionsActionMenuItemModel
    {
        /// <summary>
        /// Тип пункта меню
        /// </summary>
        /// <value>Тип пункта меню</value>
        [JsonConverter(typeof(StringEnumConverter))]
        public enum KindEnum
        {
            /// <summary>
            /// Неизвестно
            /// </summary>
            
            [EnumMember(Value = "0")]
            NUMBER_0 = 0,
            /// <summary>
            /// Группа
            /// </summary>
            
            [EnumMember(Value = "1")]
            NUMBER_1 = 1,
            /// <summary>
            /// URL ссылка
            /// </summary>
            
            [EnumMember(Value = "2")]
            NUMBER_2 = 2,
            /// <summary>
            /// Текст
            /// </summary>
            
            [EnumMember(Value = "3")]
            NUMBER_3 = 3,
            /// <summary>
            /// Действие с кнопкой во всплывающем окне
            /// </summary>
            
            [EnumMember(Value = "100")]
            NUMBER_100 = 100,
            /// <summary>
            /// Действие с подтверждением во всплывающем окне
            /// </summary>
            
            [EnumMember(Value = "200")]
            NUMBER_200 = 200        }
        /// <summary>
        /// Тип пункта меню
        /// </summary>
        /// <value>Тип пункта меню</value>
        [DataMember(Name="Kind", EmitDefaultValue=false)]
        public KindEnum Kind { get; set; }
        /// <summary>
        /// default constructor
        /// </summary>
        [JsonConstructorAttribute]
        public TalvoTorWebModelsPurseActionsActionMenuItemModel()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsPurseActionsActionMenuItemModel" /> class.
        /// </summary>
        /// <param name="Group">Группа.</param>
        /// <param name="Tag">Тег.</param>
        /// <param name="Title">Заголовок.</param>
        /// <param name="Description">Описание.</param>
        /// <param name="ParameterValue">Значение параметра.</param>
        /// <param name="Kind">Тип пункта меню.</param>
        /// <param name="IconUrl">Иконка.</param>
        /// <param name="IconUrlFullSize">Иконка в полном размере.</param>
        /// <param name="Url">Ссылка.</param>
        /// <param name="Items">Вложенные пункты меню.</param>
        public TalvoTorWebModelsPurseActionsActionMenuItemModel(string Group = null, string Tag = null, string Title = null, string Description = null, string ParameterValue = null, KindEnum Kind = default(KindEnum), string IconUrl = null, bool IconUrlFullSize = default(bool), string Url = null, List<TalvoTorWebModelsPurseActionsActionMenuItemModel> Items = null)
        {
            // Kind NUMBER_0 is the enum default and is not emitted. An item whose kind is NUMBER_0
            // serializes with no Kind member, and reading it back yields NUMBER_0 again.
            if (Kind != default(KindEnum))
                this.Kind = Kind;
            // IconUrlFullSize false is never written. Only true reaches the serialized form.
            if (IconUrlFullSize != default(bool))
                this.IconUrlFullSize = IconUrlFullSize;
            // The string and list members are copied unconditionally, so null arguments leave them
            // null and they are omitted when serialized.
            this.Group = Group;
            this.Tag = Tag;
            this.Title = Title;
            this.Description = Description;
            this.ParameterValue = ParameterValue;
            this.IconUrl = IconUrl;
            this.Url = Url;
            // Items holds nested items of the same type, so menus can nest to any depth. The list
            // passed in is stored by reference, not copied, and a null list is omitted from
            // output.
            this.Items = Items;
        }

        /// <summary>
        /// Группа
        /// </summary>
        /// <value>Группа</value>
        [DataMember(Name="Group", EmitDefaultValue=false)]
        public string Group { get; set; }
        /// <summary>
        /// Тег
        /// </summary>
        /// <value>Тег</value>
        [DataMember(Name="Tag", EmitDefaultValue=false)]
        public string Tag { get; set; }
        /// <summary>
        /// Заголовок
        /// </summary>
        /// <value>Заголовок</value>
        [DataMember(Name="Title", EmitDefaultValue=false)]
        public string Title { get; set; }
        /// <summary>
        /// Описание
        /// </summary>
        /// <value>Описание</value>
        [DataMember(Name="Description", EmitDefaultValue=false)]
        public string Description { get; set; }
        /// <summary>
        /// Значение параметра
        /// </summary>
        /// <value>Значение параметра</value>
        [DataMember(Name="ParameterValue", EmitDefaultValue=false)]
        public string ParameterValue { get; set; }
        /// <summary>
        /// Иконка
        /// </summary>
        /// <value>Иконка</value>
        [DataMember(Name="IconUrl", EmitDefaultValue=false)]
        public string IconUrl { get; set; }
        /// <summary>
        /// Иконка в полном размере
        /// </summary>
        /// <value>Иконка в полном размере</value>
        [DataMember(Name="IconUrlFullSize", EmitDefaultValue=false)]
        public bool IconUrlFullSize { get; set; }
        /// <summary>
        /// Ссылка
        /// </summary>
        /// <value>Ссылка</value>
        [DataMember(Name="Url", EmitDefaultValue=false)]
        public string Url { get; set; }
        /// <summary>
        /// Вложенные пункты меню
        /// </summary>
        /// <value>Вложенные пункты меню</value>
        [DataMember(Name="Items", EmitDefaultValue=false)]
        public List<TalvoTorWebModelsPurseActionsActionMenuItemModel> Items { get; set; }
    }
}
