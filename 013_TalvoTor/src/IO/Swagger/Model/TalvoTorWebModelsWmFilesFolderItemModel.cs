using System;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.ComponentModel.DataAnnotations;
using System.Collections.Generic;
using MessagePack;
namespace IO.Swagger.Model
{
    /// <summary>
    /// Serialized under DataMember names for JSON and under property names as MessagePack map keys,
    /// because MessagePackObject(true) keys by property name. Renaming a property therefore changes
    /// the MessagePack wire key, even when the DataMember Name is kept.
    /// </summary>
    [DataContract]
    [MessagePackObject(true)]
    public class TalvoTorWebModelsWmFilesFolderItemModel
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsWmFilesFolderItemModel" /> class.
        /// </summary>
        [Newtonsoft.Json.JsonConstructorAttribute]
        public TalvoTorWebModelsWmFilesFolderItemModel() { }
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsWmFilesFolderItemModel" /> class.
        /// </summary>
        /// <param name="Id">Id.</param>
        /// <param name="Name">Name.</param>
        /// <param name="Description">Description.</param>
        /// <param name="AllowedWmids">AllowedWmids.</param>
        /// <param name="Shared">Shared.</param>
        /// <param name="ParentId">ParentId.</param>
        /// <param name="UserId">UserId.</param>
        /// <param name="Created">Created.</param>
        /// <param name="Updated">Updated.</param>
        /// <param name="IsDir">IsDir.</param>
        /// <param name="_Virtual">_Virtual.</param>
        /// <param name="SecureUrl">SecureUrl.</param>
        /// <param name="Owner">Owner.</param>
        /// <param name="Ancestry">Ancestry.</param>
        public TalvoTorWebModelsWmFilesFolderItemModel(string Id = null, string Name = null, string Description = null, List<TalvoTorWebModelsWmFilesFileOwnerModel> AllowedWmids = null, bool Shared = false, string ParentId = null, string UserId = null, DateTime? Created = null, DateTime? Updated = null, bool IsDir = false, bool _Virtual = false, string SecureUrl = null, TalvoTorWebModelsWmFilesFileOwnerModel Owner = null, List<string> Ancestry = null)
        {
            // use default value if no "Shared" provided
            if (Shared == false)
                this.Shared = false;
            else
                this.Shared = Shared;
            // Strings, lists and the owner are stored as given, with no copy or check. A caller
            // that later changes a list it passed in also changes this model.
            this.ParentId = ParentId;
            this.UserId = UserId;
            // use default value if no "IsDir" provided
            if (IsDir == false)
                this.IsDir = false;
            else
                this.IsDir = IsDir;
            // use default value if no "_Virtual" provided
            if (_Virtual == false)
                this._Virtual = false;
            else
                this._Virtual = _Virtual;
            // Null is accepted for every reference argument. Because EmitDefaultValue is false,
            // null members are left out of the payload rather than written as null.
            this.Id = Id;
            this.Name = Name;
            this.Description = Description;
            // The list itself is kept, not a copy. Both an empty list and null are allowed, but
            // only null is dropped from the output.
            this.AllowedWmids = AllowedWmids;
            // Created and Updated are nullable, so a missing timestamp stays null instead of
            // becoming DateTime.MinValue, and is then omitted.
            this.Created = Created;
            this.Updated = Updated;
            this.SecureUrl = SecureUrl;
            this.Owner = Owner;
            this.Ancestry = Ancestry;
        }
        
        /// <summary>
        /// Gets or Sets Id
        /// </summary>
        [DataMember(Name="Id", EmitDefaultValue=false)]
        public string Id { get; set; }
        /// <summary>
        /// Gets or Sets Name
        /// </summary>
        [DataMember(Name="Name", EmitDefaultValue=false)]
        public string Name { get; set; }
        /// <summary>
        /// Gets or Sets Description
        /// </summary>
        [DataMember(Name="Description", EmitDefaultValue=false)]
        public string Description { get; set; }
        /// <summary>
        /// Gets or Sets AllowedWmids
        /// </summary>
        [DataMember(Name="AllowedWmids", EmitDefaultValue=false)]
        public List<TalvoTorWebModelsWmFilesFileOwnerModel> AllowedWmids { get; set; }
        /// <summary>
        /// Gets or Sets Shared
        /// </summary>
        [DataMember(Name="Shared", EmitDefaultValue=false)]
        public bool Shared { get; set; }
        /// <summary>
        /// Gets or Sets ParentId
        /// </summary>
        [DataMember(Name="ParentId", EmitDefaultValue=false)]
        public string ParentId { get; set; }
        /// <summary>
        /// Gets or Sets UserId
        /// </summary>
        [DataMember(Name="UserId", EmitDefaultValue=false)]
        public string UserId { get; set; }
        /// <summary>
        /// Gets or Sets Created
        /// </summary>
        [DataMember(Name="Created", EmitDefaultValue=false)]
        public DateTime? Created { get; set; }
        /// <summary>
        /// Gets or Sets Updated
        /// </summary>
        [DataMember(Name="Updated", EmitDefaultValue=false)]
        public DateTime? Updated { get; set; }
        /// <summary>
        /// Gets or Sets IsDir
        /// </summary>
        [DataMember(Name="IsDir", EmitDefaultValue=false)]
        public bool IsDir { get; set; }
        /// <summary>
        /// Gets or Sets _Virtual
        /// </summary>
        [DataMember(Name="_Virtual", EmitDefaultValue=false)]
        public bool _Virtual { get; set; }
        /// <summary>
        /// Gets or Sets SecureUrl
        /// </summary>
        [DataMember(Name="SecureUrl", EmitDefaultValue=false)]
        public string SecureUrl { get; set; }
        /// <summary>
        /// Gets or Sets Owner
        /// </summary>
        [DataMember(Name="Owner", EmitDefaultValue=false)]
        public TalvoTorWebModelsWmFilesFileOwnerModel Owner { get; set; }
        /// <summary>
        /// Gets or Sets Ancestry
        /// </summary>
        [DataMember(Name="Ancestry", EmitDefaultValue=false)]
        public List<string> Ancestry { get; set; }
    }
}
