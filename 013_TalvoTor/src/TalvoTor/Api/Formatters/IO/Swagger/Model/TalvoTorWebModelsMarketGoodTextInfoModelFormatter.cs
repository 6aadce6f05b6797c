/*
 * Converts the market good text-info model to and from a MessagePack map keyed by property name,
 * holding a nullable date and an integer size. Serialize writes a fixed two-entry map whose keys
 * come from the prebuilt byte spans. Deserialize accepts the entries in any order, picks a branch
 * by key length and then by key value, and builds the model through its constructor. Neither
 * method keeps state, so one instance can serve any number of calls.
 */
namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
    using MessagePack;
    using MessagePack.Formatters;
    using System;
    using System.Buffers;
    using System.Linq;

    public sealed class TalvoTorWebModelsMarketGoodTextInfoModelFormatter : IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsMarketGoodTextInfoModel>
    {
        /// <summary>
        /// Each span is handed to WriteRaw unchanged, so it must already hold a complete encoded
        /// map key, header byte included.
        /// </summary>
        private static System.ReadOnlySpan<byte> GetSpan_Date()
        {
            return new byte[] { (byte)164, (byte)68, (byte)97, (byte)116, (byte)101 };
        }
        private static System.ReadOnlySpan<byte> GetSpan_Size()
        {
            return new byte[] { (byte)164, (byte)83, (byte)105, (byte)122, (byte)101 };
        }

        public void Serialize(ref MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsMarketGoodTextInfoModel value, MessagePackSerializerOptions options)
        {
            if (value == null)
            {
                writer.WriteNil();
                return;
            }

            IFormatterResolver formatterResolver = options.Resolver;
            // The count 2 must equal the number of key/value pairs written below, so adding a
            // property means raising it.
            writer.WriteMapHeader(2);
            writer.WriteRaw(GetSpan_Date());
            formatterResolver.GetFormatterWithVerify<DateTime?>().Serialize(ref writer, value.Date, options);
            writer.WriteRaw(GetSpan_Size());
            writer.Write(value.Size);
        }

        public global::IO.Swagger.Model.TalvoTorWebModelsMarketGoodTextInfoModel Deserialize(ref MessagePackReader reader, MessagePackSerializerOptions options)
        {
            if (reader.TryReadNil())
            {
                return null;
            }

            options.Security.DepthStep(ref reader);
            IFormatterResolver formatterResolver = options.Resolver;
            int length = reader.ReadMapHeader();
            // A key missing from the input leaves its default, so an absent Date gives null and an
            // absent Size gives 0.
            DateTime? __date__ = default;
            int __size__ = default;

            for (int i = 0; i < length; i++)
            {
                var stringKey = global::MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);
                switch (stringKey.Length)
                {
                    default:
                    // Unknown keys land here, and Skip consumes the value that follows the key so
                    // the next pass starts at the next key. For example, a six-byte key goes
                    // straight to default, and a four-byte key other than the two below reaches
                    // FAIL through the inner default.
                    FAIL:
                        reader.Skip();
                        continue;
                    case 4:
                        switch (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey))
                        {
                            case 1702125892UL: // Date
                                __date__ = formatterResolver.GetFormatterWithVerify<System.DateTime?>().Deserialize(ref reader, options);
                                continue;
                            case 1702521171UL: // Size
                                __size__ = reader.ReadInt32();
                                continue;
                            default:
                                goto FAIL;
                        }
                }
            }

            var ____result = new global::IO.Swagger.Model.TalvoTorWebModelsMarketGoodTextInfoModel(__date__, __size__);
            reader.Depth--;
            return ____result;
        }
    }
}
