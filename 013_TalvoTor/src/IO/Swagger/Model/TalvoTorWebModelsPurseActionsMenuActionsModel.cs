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
    /// Модель меню действий с кошельком
    /// </summary>
    [DataContract]
    [MessagePack.MessagePackObject(true)]
    public class TalvoTorWebModelsPurseActionsMenuActionsModel
    {
        /// <summary>
        /// default constructor
        /// </summary>
        [JsonConstructorAttribute]
        public TalvoTorWebModelsPurseActionsMenuActionsModel()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsPurseActionsMenuActionsModel" /> class.
        /// </summary>
        /// <param name="Items">Пункты меню.</param>
        /// <param name="Version">Версия.</param>
        public TalvoTorWebModelsPurseActionsMenuActionsModel(List<TalvoTorWebModelsPurseActionsActionMenuItemModel> Items = null, int Version = default(int))
        {
            // Version 0 is not stored separately from the default and is never emitted. A menu
            // with version 0 serializes without Version.
            if (Version != default(int))
                this.Version = Version;
            // The list reference is stored as passed. Later changes to that list by the caller are
            // visible through Items.
            this.Items = Items;
        }

        /// <summary>
        /// Пункты меню
        /// </summary>
        /// <value>Пункты меню</value>
        [DataMember(Name="Items", EmitDefaultValue=false)]
        public List<TalvoTorWebModelsPurseActionsActionMenuItemModel> Items { get; set; }
        /// <summary>
        /// Версия
        /// </summary>
        /// <value>Версия</value>
        [DataMember(Name="Version", EmitDefaultValue=false)]
        public int Version { get; set; }
    }
}
