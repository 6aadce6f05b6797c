using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;


namespace IO.Swagger.Model
{
    /// <summary>
    /// Details shown before closing the service: the current request, an HTML alert, the Wmids
    /// involved, and whether money is still on purses and whether a new request may be made.
    /// </summary>
    [DataContract]
    [MessagePack.MessagePackObject(true)]
    public class TalvoTorWebModelsServiceCancellationDetailsModel {
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsServiceCancellationDetailsModel" /> class.
        /// </summary>
        [JsonConstructor]
        public TalvoTorWebModelsServiceCancellationDetailsModel() { }

        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsServiceCancellationDetailsModel" /> class.
        /// </summary>
        /// <param name="CurrentRequest">CurrentRequest.</param>
        /// <param name="AlertHtml">AlertHtml.</param>
        /// <param name="Wmids">Wmids.</param>
        /// <param name="HasMoneyOnPurses">HasMoneyOnPurses.</param>
        /// <param name="CanCreateRequest">CanCreateRequest.</param>
        public TalvoTorWebModelsServiceCancellationDetailsModel(TalvoTorWebModelsServiceCancellationCurrentRequestModel CurrentRequest = default(TalvoTorWebModelsServiceCancellationCurrentRequestModel), string AlertHtml = default(string), List<string> Wmids = default(List<string>), bool HasMoneyOnPurses = default(bool), bool CanCreateRequest = default(bool)) {
            // Flags that are false are neither assigned nor emitted, so a missing flag means
            // false.
            if(HasMoneyOnPurses != default(bool))
            {
                this.HasMoneyOnPurses = HasMoneyOnPurses;
            }
            if(CanCreateRequest != default(bool))
            {
                this.CanCreateRequest = CanCreateRequest;
            }
            // CurrentRequest is null when there is no pending request, and it is then left out of
            // the output. The reference and the Wmids list are stored as they are given.
            this.CurrentRequest = CurrentRequest;
            this.AlertHtml = AlertHtml;
            this.Wmids = Wmids;
        }
        
        /// <summary>
        /// Gets or Sets CurrentRequest
        /// </summary>
        [DataMember(Name="CurrentRequest", EmitDefaultValue=false)]
        public TalvoTorWebModelsServiceCancellationCurrentRequestModel CurrentRequest { get; set; }
        /// <summary>
        /// Gets or Sets AlertHtml
        /// </summary>
        [DataMember(Name="AlertHtml", EmitDefaultValue=false)]
        public string AlertHtml { get; set; }
        /// <summary>
        /// Gets or Sets Wmids
        /// </summary>
        [DataMember(Name="Wmids", EmitDefaultValue=false)]
        public List<string> Wmids { get; set; }
        /// <summary>
        /// Gets or Sets HasMoneyOnPurses
        /// </summary>
        [DataMember(Name="HasMoneyOnPurses", EmitDefaultValue=false)]
        public bool HasMoneyOnPurses { get; set; }
        /// <summary>
        /// Gets or Sets CanCreateRequest
        /// </summary>
        [DataMember(Name="CanCreateRequest", EmitDefaultValue=false)]
        public bool CanCreateRequest { get; set; }
    }
}
