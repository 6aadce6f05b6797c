/*
 * Converts the network-data model, two strings and a boolean, to and from a three-entry
 * MessagePack map keyed by property name. A check point's NetworkData value is written through
 * whatever formatter the resolver returns for this type, such as this one, so a nil written here
 * comes back as a null NetworkData. Deserialize takes keys in any order. Because each key has a
 * different length, the length alone picks the one candidate key, which is then confirmed before
 * its value is read.
 */
using MessagePack;
using MessagePack.Formatters;
using System;
using System.Buffers;
using global::IO.Swagger.Model;

namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
    public sealed class TalvoTorWebModelsWmCheckInNetworkDataFormatter : IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsWmCheckInNetworkData>
    {
        
        
        /// <summary>
        /// The two string keys have different lengths, which is what lets Deserialize pick between
        /// them by length before checking the bytes.
        /// </summary>
        private static System.ReadOnlySpan<byte> GetSpan_SsId() { return new byte[]{164,83,115,73,100}; }
        private static System.ReadOnlySpan<byte> GetSpan_BssId() { return new byte[]{165,66,115,115,73,100}; }
        private static System.ReadOnlySpan<byte> GetSpan_Connected() { return new byte[]{169,67,111,110,110,101,99,116,101,100}; }
        
        public void Serialize(ref MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsWmCheckInNetworkData value, MessagePackSerializerOptions options)
        {
            if (value == null)
            {
                writer.WriteNil();
                return;
            }
            
            var formatterResolver = options.Resolver;
            // Must match the three pairs written below.
            writer.WriteMapHeader(3);
            writer.WriteRaw(GetSpan_SsId());
            // Strings go through the resolver's string formatter; the key is written even when the
            // value is null.
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.SsId, options);
            writer.WriteRaw(GetSpan_BssId());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.BssId, options);
            writer.WriteRaw(GetSpan_Connected());
            // Connected is written as a MessagePack boolean and read back with ReadBoolean, which
            // throws on any other type.
            writer.Write(value.Connected);
        }

        public global::IO.Swagger.Model.TalvoTorWebModelsWmCheckInNetworkData Deserialize(ref MessagePackReader reader, MessagePackSerializerOptions options)
        {
            if (reader.TryReadNil())
            {
                return null;
            }

            // Raises the nesting depth against the options' limit; undone by Depth-- before the
            // return.
            options.Security.DepthStep(ref reader);
            var formatterResolver = options.Resolver;
            var length = reader.ReadMapHeader();
            string __SsId__ = default(string);
            string __BssId__ = default(string);
            bool __Connected__ = default(bool);
            
            for (int i = 0; i < length; i++)
            {
                var stringKey = MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);
                switch (stringKey.Length)
                {
                    // Unknown lengths and failed matches skip the following value, so extra keys
                    // are ignored.
                    default:
                    FAIL:
                        reader.Skip();
                        continue;
                    case 4:
                        // Four- and five-byte keys each fit one GetKey value, so one comparison
                        // both identifies and confirms the key.
                        if (MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != ((ulong)1682535251UL)) goto FAIL;
                        __SsId__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                        break;
                    case 5:
                        if (MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != ((ulong)430729032514UL)) goto FAIL;
                        __BssId__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                        break;
                    case 9:
                        // The nine-byte key is longer than one GetKey value and is compared in
                        // full against its span minus the header byte.
                        if (!System.MemoryExtensions.SequenceEqual(stringKey, GetSpan_Connected().Slice(1)))
                        {
                            goto FAIL;
                        }
                        
                        __Connected__ = reader.ReadBoolean();
                        break;
                }
            }
            
            // Absent keys leave both strings null and Connected false.
            var ____result = new global::IO.Swagger.Model.TalvoTorWebModelsWmCheckInNetworkData(__SsId__, __BssId__, __Connected__);
            reader.Depth--;
            return ____result;
        }
    }
    

}
