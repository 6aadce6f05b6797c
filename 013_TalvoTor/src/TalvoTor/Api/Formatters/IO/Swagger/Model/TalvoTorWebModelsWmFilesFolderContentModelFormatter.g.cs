namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
    using MessagePack;
    using System;
    using System.Buffers;
    using System.Collections.Generic;

    public sealed class TalvoTorWebModelsWmFilesFolderContentModelFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsWmFilesFolderContentModel>
    {
        private static global::System.ReadOnlySpan<byte> GetSpan_ContentType() { return new byte[]{171,67,111,110,116,101,110,116,84,121,112,101}; } // ContentType
        private static global::System.ReadOnlySpan<byte> GetSpan_Size() { return new byte[]{164,83,105,122,101}; } // Size
        private static global::System.ReadOnlySpan<byte> GetSpan_Sha1() { return new byte[]{164,83,104,97,49}; } // Sha1
        private static global::System.ReadOnlySpan<byte> GetSpan_Crc32() { return new byte[]{165,67,114,99,51,50}; } // Crc32
        private static global::System.ReadOnlySpan<byte> GetSpan_SenderId() { return new byte[]{168,83,101,110,100,101,114,73,100}; } // SenderId
        private static global::System.ReadOnlySpan<byte> GetSpan_Icon() { return new byte[]{164,73,99,111,110}; } // Icon
        private static global::System.ReadOnlySpan<byte> GetSpan_Preview() { return new byte[]{167,80,114,101,118,105,101,119}; } // Preview
        private static global::System.ReadOnlySpan<byte> GetSpan_Unread() { return new byte[]{166,85,110,114,101,97,100}; } // Unread
        private static global::System.ReadOnlySpan<byte> GetSpan_Inline() { return new byte[]{166,73,110,108,105,110,101}; } // Inline
        private static global::System.ReadOnlySpan<byte> GetSpan_Sender() { return new byte[]{166,83,101,110,100,101,114}; } // Sender
        private static global::System.ReadOnlySpan<byte> GetSpan_IsPrepaid() { return new byte[]{169,73,115,80,114,101,112,97,105,100}; } // IsPrepaid
        private static global::System.ReadOnlySpan<byte> GetSpan_IsPaid() { return new byte[]{166,73,115,80,97,105,100}; } // IsPaid
        private static global::System.ReadOnlySpan<byte> GetSpan_Id() { return new byte[]{162,73,100}; } // Id
        private static global::System.ReadOnlySpan<byte> GetSpan_Name() { return new byte[]{164,78,97,109,101}; } // Name
        private static global::System.ReadOnlySpan<byte> GetSpan_Description() { return new byte[]{171,68,101,115,99,114,105,112,116,105,111,110}; } // Description
        private static global::System.ReadOnlySpan<byte> GetSpan_AllowedWmids() { return new byte[]{172,65,108,108,111,119,101,100,87,109,105,100,115}; } // AllowedWmids
        private static global::System.ReadOnlySpan<byte> GetSpan_Shared() { return new byte[]{166,83,104,97,114,101,100}; } // Shared
        private static global::System.ReadOnlySpan<byte> GetSpan_ParentId() { return new byte[]{168,80,97,114,101,110,116,73,100}; } // ParentId
        private static global::System.ReadOnlySpan<byte> GetSpan_UserId() { return new byte[]{166,85,115,101,114,73,100}; } // UserId
        private static global::System.ReadOnlySpan<byte> GetSpan_Created() { return new byte[]{167,67,114,101,97,116,101,100}; } // Created
        private static global::System.ReadOnlySpan<byte> GetSpan_Updated() { return new byte[]{167,85,112,100,97,116,101,100}; } // Updated
        private static global::System.ReadOnlySpan<byte> GetSpan_IsDir() { return new byte[]{165,73,115,68,105,114}; } // IsDir
        private static global::System.ReadOnlySpan<byte> GetSpan__Virtual() { return new byte[]{168,95,86,105,114,116,117,97,108}; } // _Virtual
        private static global::System.ReadOnlySpan<byte> GetSpan_SecureUrl() { return new byte[]{169,83,101,99,117,114,101,85,114,108}; } // SecureUrl
        private static global::System.ReadOnlySpan<byte> GetSpan_Owner() { return new byte[]{165,79,119,110,101,114}; } // Owner
        private static global::System.ReadOnlySpan<byte> GetSpan_Ancestry() { return new byte[]{168,65,110,99,101,115,116,114,121}; } // Ancestry

        public void Serialize(ref MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsWmFilesFolderContentModel value, global::MessagePack.MessagePackSerializerOptions options)
        {
            if (value == null)
            {
                writer.WriteNil();
                return;
            }

            IFormatterResolver formatterResolver = options.Resolver;
            writer.WriteMapHeader(26);
            writer.WriteRaw(GetSpan_ContentType());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.ContentType, options);
            writer.WriteRaw(GetSpan_Size());
            writer.Write(value.Size);
            writer.WriteRaw(GetSpan_Sha1());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Sha1, options);
            writer.WriteRaw(GetSpan_Crc32());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Crc32, options);
            writer.WriteRaw(GetSpan_SenderId());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.SenderId, options);
            writer.WriteRaw(GetSpan_Icon());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Icon, options);
            writer.WriteRaw(GetSpan_Preview());
            formatterResolver.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorWebModelsWmFilesPreviewItemModel>().Serialize(ref writer, value.Preview, options);
            writer.WriteRaw(GetSpan_Unread());
            writer.Write(value.Unread);
            writer.WriteRaw(GetSpan_Inline());
            writer.Write(value.Inline);
            writer.WriteRaw(GetSpan_Sender());
            formatterResolver.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorWebModelsWmFilesFileOwnerModel>().Serialize(ref writer, value.Sender, options);
            writer.WriteRaw(GetSpan_IsPrepaid());
            writer.Write(value.IsPrepaid);
            writer.WriteRaw(GetSpan_IsPaid());
            writer.Write(value.IsPaid);
            writer.WriteRaw(GetSpan_Id());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Id, options);
            writer.WriteRaw(GetSpan_Name());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Name, options);
            writer.WriteRaw(GetSpan_Description());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Description, options);
            writer.WriteRaw(GetSpan_AllowedWmids());
            formatterResolver.GetFormatterWithVerify<List<global::IO.Swagger.Model.TalvoTorWebModelsWmFilesFileOwnerModel>>().Serialize(ref writer, value.AllowedWmids, options);
            writer.WriteRaw(GetSpan_Shared());
            writer.Write(value.Shared);
            writer.WriteRaw(GetSpan_ParentId());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.ParentId, options);
            writer.WriteRaw(GetSpan_UserId());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.UserId, options);
            writer.WriteRaw(GetSpan_Created());
            formatterResolver.GetFormatterWithVerify<DateTime?>().Serialize(ref writer, value.Created, options);
            writer.WriteRaw(GetSpan_Updated());
            formatterResolver.GetFormatterWithVerify<DateTime?>().Serialize(ref writer, value.Updated, options);
            writer.WriteRaw(GetSpan_IsDir());
            writer.Write(value.IsDir);
            writer.WriteRaw(GetSpan__Virtual());
            writer.Write(value._Virtual);
            writer.WriteRaw(GetSpan_SecureUrl());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.SecureUrl, options);
            writer.WriteRaw(GetSpan_Owner());
            formatterResolver.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorWebModelsWmFilesFileOwnerModel>().Serialize(ref writer, value.Owner, options);
            writer.WriteRaw(GetSpan_Ancestry());
            formatterResolver.GetFormatterWithVerify<List<string>>().Serialize(ref writer, value.Ancestry, options);
        }

        public global::IO.Swagger.Model.TalvoTorWebModelsWmFilesFolderContentModel Deserialize(ref MessagePackReader reader, global::MessagePack.MessagePackSerializerOptions options)
        {
            if (reader.TryReadNil())
            {
                return null;
            }

            options.Security.DepthStep(ref reader);
            var formatterResolver = options.Resolver;
            var length = reader.ReadMapHeader();
            string __ContentType__ = default(string);
            int __Size__ = default(int);
            string __Sha1__ = default(string);
            string __Crc32__ = default(string);
            string __SenderId__ = default(string);
            string __Icon__ = default(string);
            global::IO.Swagger.Model.TalvoTorWebModelsWmFilesPreviewItemModel __Preview__ = default(global::IO.Swagger.Model.TalvoTorWebModelsWmFilesPreviewItemModel);
            bool __Unread__ = default(bool);
            bool __Inline__ = default(bool);
            global::IO.Swagger.Model.TalvoTorWebModelsWmFilesFileOwnerModel __Sender__ = default(global::IO.Swagger.Model.TalvoTorWebModelsWmFilesFileOwnerModel);
            bool __IsPrepaid__ = default(bool);
            bool __IsPaid__ = default(bool);
            string __Id__ = default(string);
            string __Name__ = default(string);
            string __Description__ = default(string);
            global::System.Collections.Generic.List<global::IO.Swagger.Model.TalvoTorWebModelsWmFilesFileOwnerModel> __AllowedWmids__ = default(global::System.Collections.Generic.List<global::IO.Swagger.Model.TalvoTorWebModelsWmFilesFileOwnerModel>);
            bool __Shared__ = default(bool);
            string __ParentId__ = default(string);
            string __UserId__ = default(string);
            global::System.Nullable<global::System.DateTime> __Created__ = default(global::System.Nullable<global::System.DateTime>);
            global::System.Nullable<global::System.DateTime> __Updated__ = default(global::System.Nullable<global::System.DateTime>);
            bool __IsDir__ = default(bool);
            bool __IsVirtual__ = default(bool);
            string __SecureUrl__ = default(string);
            global::IO.Swagger.Model.TalvoTorWebModelsWmFilesFileOwnerModel __Owner__ = default(global::IO.Swagger.Model.TalvoTorWebModelsWmFilesFileOwnerModel);
            global::System.Collections.Generic.List<string> __Ancestry__ = default(global::System.Collections.Generic.List<string>);

            for (int i = 0; i < length; i++)
            {
                var stringKey = global::MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);
                switch (stringKey.Length)
                {
                    default:
                    FAIL:
                        reader.Skip();
                        continue;
                    case 2:
                        if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 25673UL) { goto FAIL; }
                        __Id__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                        continue;
                    case 4:
                        switch (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey))
                        {
                            default: goto FAIL;
                            case 828467283UL:
                                __Sha1__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                                continue;
                            case 1701667150UL:
                                __Name__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                                continue;
                            case 1702521171UL:
                                __Size__ = reader.ReadInt32();
                                continue;
                            case 1852793673UL:
                                __Icon__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                                continue;
                        }
                    case 5:
                        switch (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey))
                        {
                            default: goto FAIL;
                            case 215610520131UL:
                                __Crc32__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                                continue;
                            case 491328010063UL:
                                __Owner__ = formatterResolver.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorWebModelsWmFilesFileOwnerModel>().Deserialize(ref reader, options);
                                continue;
                            case 491392365385UL:
                                __IsDir__ = reader.ReadBoolean();
                                continue;
                        }
                    case 6:
                        switch (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey))
                        {
                            default: goto FAIL;
                            case 110266614641493UL:
                                __UserId__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                                continue;
                            case 110369476603477UL:
                                __Unread__ = reader.ReadBoolean();
                                continue;
                            case 110386873460819UL:
                                __Shared__ = reader.ReadBoolean();
                                continue;
                            case 110403767006025UL:
                                __IsPaid__ = reader.ReadBoolean();
                                continue;
                            case 111524889521737UL:
                                __Inline__ = reader.ReadBoolean();
                                continue;
                            case 125779802219859UL:
                                __Sender__ = formatterResolver.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorWebModelsWmFilesFileOwnerModel>().Deserialize(ref reader, options);
                                continue;
                        }
                    case 7:
                        switch (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey))
                        {
                            default: goto FAIL;
                            case 28259048195649621UL:
                                __Updated__ = formatterResolver.GetFormatterWithVerify<global::System.Nullable<global::System.DateTime>>().Deserialize(ref reader, options);
                                continue;
                            case 28259048195715651UL:
                                __Created__ = formatterResolver.GetFormatterWithVerify<global::System.Nullable<global::System.DateTime>>().Deserialize(ref reader, options);
                                continue;
                            case 33607025860899408UL:
                                __Preview__ = formatterResolver.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorWebModelsWmFilesPreviewItemModel>().Deserialize(ref reader, options);
                                continue;
                        }
                    case 8:
                        switch (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey))
                        {
                            default: goto FAIL;
                            case 7226432856894891347UL:
                                __SenderId__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                                continue;
                            case 7226435094589890896UL:
                                __ParentId__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                                continue;
                            case 7809652371833312863UL:
                                __IsVirtual__ = reader.ReadBoolean();
                                continue;
                            case 8751185064905371201UL:
                                __Ancestry__ = formatterResolver.GetFormatterWithVerify<List<string>>().Deserialize(ref reader, options);
                                continue;
                        }
                    case 9:
                        switch (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey))
                        {
                            default: goto FAIL;
                            case 7593474027735249737UL:
                                if (stringKey[0] != 100) { goto FAIL; }
                                __IsPrepaid__ = reader.ReadBoolean();
                                continue;
                            case 8238602635614315859UL:
                                if (stringKey[0] != 108) { goto FAIL; }
                                __SecureUrl__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                                continue;
                        }
                    case 11:
                        switch (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey))
                        {
                            default: goto FAIL;
                            case 6085610378508529475UL:
                                if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 6647929UL) { goto FAIL; }
                                __ContentType__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                                continue;
                            case 8390322045806929220UL:
                                if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 7237481UL) { goto FAIL; }
                                __Description__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                                continue;
                        }
                    case 12:
                        if (!global::System.MemoryExtensions.SequenceEqual(stringKey, GetSpan_AllowedWmids().Slice(1))) { goto FAIL; }
                        __AllowedWmids__ = formatterResolver.GetFormatterWithVerify<global::System.Collections.Generic.List<global::IO.Swagger.Model.TalvoTorWebModelsWmFilesFileOwnerModel>>().Deserialize(ref reader, options);
                        continue;
                }
            }

            var ____result = new global::IO.Swagger.Model.TalvoTorWebModelsWmFilesFolderContentModel(__ContentType__, __Size__, __Sha1__, __Crc32__, __SenderId__, __Icon__, __Preview__, __Unread__, __Inline__, __Sender__, __IsPrepaid__, __IsPaid__, __Id__, __Name__, __Description__, __AllowedWmids__, __Shared__, __ParentId__, __UserId__, __Created__, __Updated__, __IsDir__, __IsVirtual__, __SecureUrl__, __Owner__, __Ancestry__);
            reader.Depth--;
            return ____result;
        }
    }
}
