using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.ComponentModel.DataAnnotations;
using FileParameter = IO.Swagger.Client.FileParameter;
using OpenAPIDateConverter = IO.Swagger.Client.OpenAPIDateConverter;
using MessagePack;

namespace IO.Swagger.Model
{
    /// <summary>
    /// TalvoTorWebModelsWmDonatePaymentMethodModel
    /// </summary>
    [DataContract] [MessagePackObject(true)]
    public class TalvoTorWebModelsWmDonatePaymentMethodModel
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsWmDonatePaymentMethodModel" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        public TalvoTorWebModelsWmDonatePaymentMethodModel() { }
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsWmDonatePaymentMethodModel" /> class.
        /// </summary>
        /// <param name="Method">Method.</param>
        /// <param name="DisplayName">DisplayName.</param>
        /// <param name="IconUrl">IconUrl.</param>
        /// <param name="PurseCurrencies">PurseCurrencies.</param>
        /// <param name="AllowedMultiplePurseCurrencies">AllowedMultiplePurseCurrencies.</param>
        /// <param name="Priority">Priority.</param>
        public TalvoTorWebModelsWmDonatePaymentMethodModel(string Method = null, string DisplayName = null, string IconUrl = null, List<string> PurseCurrencies = null, bool AllowedMultiplePurseCurrencies = default(bool), int Priority = default(int))
        {
            // A false argument is skipped, which leaves the property at false anyway, so the guard
            // changes nothing; the property keeps the same value either way.
            if(AllowedMultiplePurseCurrencies != default(bool))
            {
                this.AllowedMultiplePurseCurrencies = AllowedMultiplePurseCurrencies;
            }
            // Zero is skipped the same way and the property stays zero. Because of
            // EmitDefaultValue=false, a false flag or a zero priority is left out of the JSON
            // entirely, so a receiver cannot tell zero from absent.
            if(Priority != default(int))
            {
                this.Priority = Priority;
            }
            // Reference arguments are assigned even when null. A null string or list is then
            // dropped from the JSON through EmitDefaultValue=false instead of being written as
            // null.
            this.Method = Method;
            this.DisplayName = DisplayName;
            this.IconUrl = IconUrl;
            // The caller's list is stored by reference, so later changes to it show up in this
            // model.
            this.PurseCurrencies = PurseCurrencies;
        }
        
        /// <summary>
        /// Gets or Sets Method
        /// </summary>
        [DataMember(Name="Method", EmitDefaultValue=false)]
        public string Method { get; set; }

        /// <summary>
        /// Gets or Sets DisplayName
        /// </summary>
        [DataMember(Name="DisplayName", EmitDefaultValue=false)]
        public string DisplayName { get; set; }

        /// <summary>
        /// Gets or Sets IconUrl
        /// </summary>
        [DataMember(Name="IconUrl", EmitDefaultValue=false)]
        public string IconUrl { get; set; }

        /// <summary>
        /// Gets or Sets PurseCurrencies
        /// </summary>
        [DataMember(Name="PurseCurrencies", EmitDefaultValue=false)]
        public List<string> PurseCurrencies { get; set; }

        /// <summary>
        /// Gets or Sets AllowedMultiplePurseCurrencies
        /// </summary>
        [DataMember(Name="AllowedMultiplePurseCurrencies", EmitDefaultValue=false)]
        public bool AllowedMultiplePurseCurrencies { get; set; }

        /// <summary>
        /// Gets or Sets Priority
        /// </summary>
        [DataMember(Name="Priority", EmitDefaultValue=false)]
        public int Priority { get; set; }
    }
}
