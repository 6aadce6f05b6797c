using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using MessagePack;

namespace IO.Swagger.Model
{
    /// <summary>
    /// TalvoTorWebModelsWmFilesFolderContentModel
    /// </summary>
    [DataContract] [MessagePackObject(true)]
    public class TalvoTorWebModelsWmFilesFolderContentModel
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsWmFilesFolderContentModel" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        public TalvoTorWebModelsWmFilesFolderContentModel() { }

        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsWmFilesFolderContentModel" /> class, its fields in the order the formatter reads them.
        /// </summary>
        public TalvoTorWebModelsWmFilesFolderContentModel(string ContentType = default(string), int Size = default(int), string Sha1 = default(string), string Crc32 = default(string), string SenderId = default(string), string Icon = default(string), TalvoTorWebModelsWmFilesPreviewItemModel Preview = default(TalvoTorWebModelsWmFilesPreviewItemModel), bool Unread = default(bool), bool Inline = default(bool), TalvoTorWebModelsWmFilesFileOwnerModel Sender = default(TalvoTorWebModelsWmFilesFileOwnerModel), bool IsPrepaid = default(bool), bool IsPaid = default(bool), string Id = default(string), string Name = default(string), string Description = default(string), List<TalvoTorWebModelsWmFilesFileOwnerModel> AllowedWmids = default(List<TalvoTorWebModelsWmFilesFileOwnerModel>), bool Shared = default(bool), string ParentId = default(string), string UserId = default(string), DateTime? Created = default(DateTime?), DateTime? Updated = default(DateTime?), bool IsDir = default(bool), bool _Virtual = default(bool), string SecureUrl = default(string), TalvoTorWebModelsWmFilesFileOwnerModel Owner = default(TalvoTorWebModelsWmFilesFileOwnerModel), List<string> Ancestry = default(List<string>))
        {
            this.ContentType = ContentType;
            this.Size = Size;
            this.Sha1 = Sha1;
            this.Crc32 = Crc32;
            this.SenderId = SenderId;
            this.Icon = Icon;
            this.Preview = Preview;
            this.Unread = Unread;
            this.Inline = Inline;
            this.Sender = Sender;
            this.IsPrepaid = IsPrepaid;
            this.IsPaid = IsPaid;
            this.Id = Id;
            this.Name = Name;
            this.Description = Description;
            this.AllowedWmids = AllowedWmids;
            this.Shared = Shared;
            this.ParentId = ParentId;
            this.UserId = UserId;
            this.Created = Created;
            this.Updated = Updated;
            this.IsDir = IsDir;
            this._Virtual = _Virtual;
            this.SecureUrl = SecureUrl;
            this.Owner = Owner;
            this.Ancestry = Ancestry;
        }

        /// <summary>
        /// Gets or Sets ContentType
        /// </summary>
        [DataMember(Name="ContentType", EmitDefaultValue=false)]
        public string ContentType { get; set; }

        /// <summary>
        /// Gets or Sets Size
        /// </summary>
        [DataMember(Name="Size", EmitDefaultValue=false)]
        public int Size { get; set; }

        /// <summary>
        /// Gets or Sets Sha1
        /// </summary>
        [DataMember(Name="Sha1", EmitDefaultValue=false)]
        public string Sha1 { get; set; }

        /// <summary>
        /// Gets or Sets Crc32
        /// </summary>
        [DataMember(Name="Crc32", EmitDefaultValue=false)]
        public string Crc32 { get; set; }

        /// <summary>
        /// Gets or Sets SenderId
        /// </summary>
        [DataMember(Name="SenderId", EmitDefaultValue=false)]
        public string SenderId { get; set; }

        /// <summary>
        /// Gets or Sets Icon
        /// </summary>
        [DataMember(Name="Icon", EmitDefaultValue=false)]
        public string Icon { get; set; }

        /// <summary>
        /// Gets or Sets Preview
        /// </summary>
        [DataMember(Name="Preview", EmitDefaultValue=false)]
        public TalvoTorWebModelsWmFilesPreviewItemModel Preview { get; set; }

        /// <summary>
        /// Gets or Sets Unread
        /// </summary>
        [DataMember(Name="Unread", EmitDefaultValue=false)]
        public bool Unread { get; set; }

        /// <summary>
        /// Gets or Sets Inline
        /// </summary>
        [DataMember(Name="Inline", EmitDefaultValue=false)]
        public bool Inline { get; set; }

        /// <summary>
        /// Gets or Sets Sender
        /// </summary>
        [DataMember(Name="Sender", EmitDefaultValue=false)]
        public TalvoTorWebModelsWmFilesFileOwnerModel Sender { get; set; }

        /// <summary>
        /// Gets or Sets IsPrepaid
        /// </summary>
        [DataMember(Name="IsPrepaid", EmitDefaultValue=false)]
        public bool IsPrepaid { get; set; }

        /// <summary>
        /// Gets or Sets IsPaid
        /// </summary>
        [DataMember(Name="IsPaid", EmitDefaultValue=false)]
        public bool IsPaid { get; set; }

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
