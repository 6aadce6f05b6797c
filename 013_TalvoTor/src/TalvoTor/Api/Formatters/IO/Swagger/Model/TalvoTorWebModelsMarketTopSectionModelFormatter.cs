/*
 * Converts the top section model, a string name and three integers, to and from a MessagePack map
 * keyed by property name. Serialize writes the four entries in fixed order, using the resolver
 * only for the string. Deserialize matches keys by length and content in any order, skips unknown
 * ones, and builds the model with its constructor.
 */
#pragma warning disable 618
#pragma warning disable 612
#pragma warning disable 414
#pragma warning disable 168
namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
    using System;
    using System.Buffers;
    using MessagePack;
    using MessagePack.Formatters;
    
    
    /// <summary>
    /// Stateless formatter; its Name key and comparison constant are the same as those used for
    /// Name in the seller formatter.
    /// </summary>
    public sealed class TalvoTorWebModelsMarketTopSectionModelFormatter : IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsMarketTopSectionModel>
    {
        
        // Name
        private static System.ReadOnlySpan<byte> GetSpan_Name() { return new byte[] { 164, 78, 97, 109, 101 }; }

        // Weight
        private static System.ReadOnlySpan<byte> GetSpan_Weight() { return new byte[] { 166, 87, 101, 105, 103, 104, 116 }; }

        // Id
        private static System.ReadOnlySpan<byte> GetSpan_Id() { return new byte[] { 162, 73, 100 }; }

        // RootId
        private static System.ReadOnlySpan<byte> GetSpan_RootId() { return new byte[] { 166, 82, 111, 111, 116, 73, 100 }; }

        /// <summary>
        /// Writes a four-entry map, or Nil for a null model.
        /// </summary>
        public void Serialize(ref MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsMarketTopSectionModel value, global::MessagePack.MessagePackSerializerOptions options)
        {
            if (value == null)
            {
                writer.WriteNil();
                return;
            }

            // Needed only for Name; the three integers are written straight to the writer.
            IFormatterResolver formatterResolver = options.Resolver;

            // Must match the four pairs written below.
            writer.WriteMapHeader(4);
            writer.WriteRaw(GetSpan_Name());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Name, options);
            writer.WriteRaw(GetSpan_Weight());
            // Weight, Id and RootId are written with Write(int), which picks the shortest integer
            // encoding.
            writer.Write(value.Weight);
            writer.WriteRaw(GetSpan_Id());
            writer.Write(value.Id);
            writer.WriteRaw(GetSpan_RootId());
            writer.Write(value.RootId);
        }

        /// <summary>
        /// Reads any number of entries in any order; missing keys leave Name null and the integers
        /// 0.
        /// </summary>
        public global::IO.Swagger.Model.TalvoTorWebModelsMarketTopSectionModel Deserialize(ref MessagePackReader reader, global::MessagePack.MessagePackSerializerOptions options)
        {
            if (reader.TryReadNil())
            {
                return null;
            }

            // Raises the reader's depth under the configured limit; lowered again before the
            // return.
            options.Security.DepthStep(ref reader);
            IFormatterResolver formatterResolver = options.Resolver;
            var length = reader.ReadMapHeader();
            var __Name__ = default(string);
            var __Weight__ = default(int);
            var __Id__ = default(int);
            var __RootId__ = default(int);

            for (int i = 0; i < length; i++)
            {
                var stringKey = global::MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);
                switch (stringKey.Length)
                {
                    default:
                    FAIL:
                        reader.Skip();
                        continue;
                    // Id is the only 2-byte key.
                    case 2:
                        if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 25673uL) { goto FAIL; }

                        __Id__ = reader.ReadInt32();
                        continue;
                    // No member has a 3- or 5-byte key, so these lengths skip their value, as the
                    // default case does.
                    case 3: goto FAIL;
                    case 4:
                        // Same constant the seller formatter uses to recognise Name.
                        if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 1701667150uL) { goto FAIL; }

                        __Name__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                        continue;
                    case 5: goto FAIL;
                    // RootId and Weight are both six bytes and are told apart by the integer
                    // GetKey yields.
                    case 6:
                        switch (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey))
                        {
                            case 110266648850258uL:
                                __RootId__ = reader.ReadInt32();
                                continue;
                            case 127991760381271uL:
                                __Weight__ = reader.ReadInt32();
                                continue;
                            default:
                                goto FAIL;
                        }
                }

            }

            // Positional arguments in the same order Serialize writes them: Name, Weight, Id,
            // RootId.
            var ____result = new global::IO.Swagger.Model.TalvoTorWebModelsMarketTopSectionModel(__Name__, __Weight__, __Id__, __RootId__);
            // Balances the DepthStep above.
            reader.Depth--;
            return ____result;
        }
    }
}

#pragma warning restore 168
#pragma warning restore 414
#pragma warning restore 618
#pragma warning restore 612
