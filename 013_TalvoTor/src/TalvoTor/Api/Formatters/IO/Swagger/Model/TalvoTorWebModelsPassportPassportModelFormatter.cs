/*
 * Converts the passport model, made up of an enum status, two flags and a register date, to and
 * from a MessagePack map keyed by property name. Serialize writes each stored key span and then
 * its value, using the resolver's formatters for the enum and the date and direct boolean writes
 * for the flags. Deserialize reads the pairs in any order and matches keys by byte length, then by
 * packed value or full byte comparison. It skips unknown keys and passes the values to the
 * constructor, whose parameter order differs from the order in which the keys are written.
 */
using MessagePack;
using System;
using System.Buffers;
using System.Linq;

namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
    public sealed class TalvoTorWebModelsPassportPassportModelFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsPassportPassportModel>
    {
        /// <summary>
        /// Each span is a complete MessagePack string, a header byte then the key bytes; the
        /// twelve-byte one is also reused, minus its header, in Deserialize.
        /// </summary>
        private static System.ReadOnlySpan<byte> GetSpan_Passport() => new byte[] { 168, 80, 97, 115, 115, 112, 111, 114, 116 };
        private static System.ReadOnlySpan<byte> GetSpan_PhotoId() => new byte[] { 167, 80, 104, 111, 116, 111, 73, 100 };
        private static System.ReadOnlySpan<byte> GetSpan_VideoId() => new byte[] { 167, 86, 105, 100, 101, 111, 73, 100 };
        private static System.ReadOnlySpan<byte> GetSpan_RegisterDate() => new byte[] { 172, 82, 101, 103, 105, 115, 116, 101, 114, 68, 97, 116, 101 };

        public void Serialize(ref global::MessagePack.MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsPassportPassportModel value, global::MessagePack.MessagePackSerializerOptions options)
        {
            if (value == null)
            {
                writer.WriteNil();
                return;
            }

            var formatterResolver = options.Resolver;
            // Four matches the pairs written below.
            writer.WriteMapHeader(4);
            writer.WriteRaw(GetSpan_Passport());
            // The enum's wire form depends on the formatter the resolver supplies for it.
            formatterResolver.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorWebModelsPassportPassportModel.PassportEnum>().Serialize(ref writer, value.Passport, options);
            writer.WriteRaw(GetSpan_PhotoId());
            writer.Write(value.PhotoId);
            writer.WriteRaw(GetSpan_VideoId());
            writer.Write(value.VideoId);
            writer.WriteRaw(GetSpan_RegisterDate());
            formatterResolver.GetFormatterWithVerify<System.DateTime>().Serialize(ref writer, value.RegisterDate, options);
        }

        public global::IO.Swagger.Model.TalvoTorWebModelsPassportPassportModel Deserialize(ref global::MessagePack.MessagePackReader reader, global::MessagePack.MessagePackSerializerOptions options)
        {
            if (reader.TryReadNil())
            {
                return null;
            }

            options.Security.DepthStep(ref reader);
            var formatterResolver = options.Resolver;
            var length = reader.ReadMapHeader();
            var __Passport__ = default(global::IO.Swagger.Model.TalvoTorWebModelsPassportPassportModel.PassportEnum);
            // A missing flag stays false, a missing date stays DateTime.MinValue, and a missing
            // Passport key leaves the enum at its default value.
            var __PhotoId__ = default(bool);
            var __VideoId__ = default(bool);
            var __RegisterDate__ = default(global::System.DateTime);

            for (int i = 0; i < length; i++)
            {
                var stringKey = global::MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);
                switch (stringKey.Length)
                {
                    default:
                    FAIL:
                        reader.Skip();
                        continue;
                    case 8:
                        // One packed comparison checks the whole eight-byte key.
                        if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 8390891584508617040UL) { goto FAIL; } // Passport

                        __Passport__ = formatterResolver.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorWebModelsPassportPassportModel.PassportEnum>().Deserialize(ref reader, options);
                        continue;
                    case 7:
                        // PhotoId and VideoId are both seven bytes long, so the packed value
                        // selects which flag to set.
                        switch (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey))
                        {
                            case 28228240714721360UL: // PhotoId
                                __PhotoId__ = reader.ReadBoolean();
                                continue;
                            case 28228240462342486UL: // VideoId
                                __VideoId__ = reader.ReadBoolean();
                                continue;
                            default:
                                goto FAIL;
                        }
                    case 12:
                        // Twelve bytes exceed one packed value, so the key is compared in full
                        // against the stored span without its header byte.
                        if (!System.MemoryExtensions.SequenceEqual<byte>(stringKey, GetSpan_RegisterDate().Slice(1))) { goto FAIL; }

                        __RegisterDate__ = formatterResolver.GetFormatterWithVerify<System.DateTime>().Deserialize(ref reader, options);
                        continue;
                }
            }

            // The constructor takes the two flags first and then Passport, unlike the write order,
            // so the arguments follow the constructor rather than the map.
            var ____result = new global::IO.Swagger.Model.TalvoTorWebModelsPassportPassportModel(__PhotoId__, __VideoId__, __Passport__, __RegisterDate__);
            // Undoes the DepthStep taken at entry.
            reader.Depth--;
            return ____result;
        }
    }
}
