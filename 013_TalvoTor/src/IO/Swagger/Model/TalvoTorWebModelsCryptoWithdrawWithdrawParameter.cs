using System.Collections.Generic;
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
    /// TalvoTorWebModelsCryptoWithdrawWithdrawParameter
    /// </summary>
    [DataContract]
    [MessagePackObject(keyAsPropertyName: true)]
    public class TalvoTorWebModelsCryptoWithdrawWithdrawParameter
    { 
        /// <summary>
        /// Gets or Sets Name
        /// </summary>
        [DataMember(Name="Name", EmitDefaultValue=false)]
        public string Name { get; set; }

        /// <summary>
        /// Gets or Sets Label
        /// </summary>
        [DataMember(Name="Label", EmitDefaultValue=false)]
        public string Label { get; set; }

        /// <summary>
        /// Gets or Sets Options
        /// </summary>
        [DataMember(Name="Options", EmitDefaultValue=false)]
        public List<TalvoTorWebModelsCryptoWithdrawWithdrawParameterOption> Options { get; set; }
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsCryptoWithdrawWithdrawParameter" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        public TalvoTorWebModelsCryptoWithdrawWithdrawParameter() { }
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsCryptoWithdrawWithdrawParameter" /> class.
        /// </summary>
        /// <param name="Name">Name.</param>
        /// <param name="Label">Label.</param>
        /// <param name="Options">Options.</param>
        public TalvoTorWebModelsCryptoWithdrawWithdrawParameter(string Name = null, string Label = null, List<TalvoTorWebModelsCryptoWithdrawWithdrawParameterOption> Options = null)
        {
            // All three members are references and are stored as given, nulls included.
            this.Name = Name;
            this.Label = Label;
            // A null Options list is omitted when serialized, unlike an empty list, which is
            // written as [].
            this.Options = Options;
        }
    }
}
