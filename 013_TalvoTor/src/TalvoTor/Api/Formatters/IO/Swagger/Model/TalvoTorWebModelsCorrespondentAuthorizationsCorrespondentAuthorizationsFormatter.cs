/*
 * Converts a correspondent-authorizations model, made of a permissions enum and a list-membership
 * flag, to and from a two-entry MessagePack map. Serialize writes each pre-encoded key raw
 * followed by its value: the enum through the resolver's formatter and the flag directly.
 * Deserialize reads the pairs in any order, skips unknown keys, and builds the model through its
 * constructor.
 */
using System;
using System.Buffers;
using MessagePack;
using MessagePack.Formatters;

namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
    public sealed class TalvoTorWebModelsCorrespondentAuthorizationsCorrespondentAuthorizationsFormatter : IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsCorrespondentAuthorizationsCorrespondentAuthorizations>
    {

        /// <summary>
        /// Header bytes are 160 plus the key length: 171 marks 11 bytes and 181 marks 21, matching
        /// cases 11 and 21 in Deserialize.
        /// </summary>
        private static System.ReadOnlySpan<byte> GetSpan_Permissions() { return new byte[] { 171, 80, 101, 114, 109, 105, 115, 115, 105, 111, 110, 115 }; }
        private static System.ReadOnlySpan<byte> GetSpan_IsInCorrespondentList() { return new byte[] { 181, 73, 115, 73, 110, 67, 111, 114, 114, 101, 115, 112, 111, 110, 100, 101, 110, 116, 76, 105, 115, 116 }; }

        public void Serialize(ref MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsCorrespondentAuthorizationsCorrespondentAuthorizations value, MessagePackSerializerOptions options)
        {
            if (value == null)
            {
                writer.WriteNil();
                return;
            }

            IFormatterResolver formatterResolver = options.Resolver;
            // The count must equal the two pairs written below.
            writer.WriteMapHeader(2);
            writer.WriteRaw(GetSpan_Permissions());
            // The resolver's enum formatter decides whether the enum is stored by name or by
            // number, so writer and reader must share the same resolver setup.
            formatterResolver.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorWebModelsCorrespondentAuthorizationsCorrespondentAuthorizations.PermissionsEnum>().Serialize(ref writer, value.Permissions, options);
            writer.WriteRaw(GetSpan_IsInCorrespondentList());
            // The flag is written as a MessagePack boolean and read back with ReadBoolean.
            writer.Write(value.IsInCorrespondentList);
        }

        public global::IO.Swagger.Model.TalvoTorWebModelsCorrespondentAuthorizationsCorrespondentAuthorizations Deserialize(ref MessagePackReader reader, MessagePackSerializerOptions options)
        {
            if (reader.TryReadNil())
            {
                return null;
            }

            // Raises the nesting depth against the options' limit, undone just before the return.
            options.Security.DepthStep(ref reader);
            IFormatterResolver formatterResolver = options.Resolver;
            var length = reader.ReadMapHeader();
            // A missing key leaves the enum at its zero value and the flag false.
            var __Permissions__ = default(global::IO.Swagger.Model.TalvoTorWebModelsCorrespondentAuthorizationsCorrespondentAuthorizations.PermissionsEnum);
            var __IsInCorrespondentList__ = default(bool);

            for (int i = 0; i < length; i++)
            {
                var stringKey = global::MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);
                switch (stringKey.Length)
                {
                    case 11:
                        // Slice(1) drops the header byte, because the key span read from the
                        // stream holds only the key's content.
                        if (stringKey.SequenceEqual(GetSpan_Permissions().Slice(1)))
                        {
                            __Permissions__ = formatterResolver.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorWebModelsCorrespondentAuthorizationsCorrespondentAuthorizations.PermissionsEnum>().Deserialize(ref reader, options);
                            continue;
                        }
                        break;
                    case 21:
                        if (stringKey.SequenceEqual(GetSpan_IsInCorrespondentList().Slice(1)))
                        {
                            __IsInCorrespondentList__ = reader.ReadBoolean();
                            continue;
                        }
                        break;
                }

                // An unknown key's value is skipped, keeping the loop aligned on key/value pairs.
                reader.Skip();
            }

            // Parameter order is the enum first and then the flag, matching the constructor.
            var ____result = new global::IO.Swagger.Model.TalvoTorWebModelsCorrespondentAuthorizationsCorrespondentAuthorizations(__Permissions__, __IsInCorrespondentList__);
            reader.Depth--;
            return ____result;
        }
    }
}
