/*
 * Converts the current service-cancellation request to and from a two-entry MessagePack map: a
 * creation timestamp and an identifier. Both values go through formatters taken from
 * options.Resolver, so their wire encoding follows that resolver. Deserialize accepts a 7-byte key
 * and a 2-byte key in either order, each confirmed by one AutomataKeyGen comparison, and skips all
 * other entries. It then builds the model through its constructor.
 */
using System;
using MessagePack;
using MessagePack.Formatters;
// ReSharper disable RedundantNameQualifier
// ReSharper disable All
#pragma warning disable 162
#pragma warning disable 219
#pragma warning disable 414
#pragma warning disable 168

namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
	    using global::System;
	    using System.Buffers;
	    using global::IO.Swagger.Client;
		using global::IO.Swagger.Model;


    public sealed class TalvoTorWebModelsServiceCancellationCurrentRequestModelFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsServiceCancellationCurrentRequestModel>
    {
        /// <summary>
        /// Each span is a key pre-encoded as a MessagePack string, header byte first, which
        /// Serialize copies out with WriteRaw.
        /// </summary>
        private static global::System.ReadOnlySpan<byte> GetSpan_Created() { return new byte[] { 167, 67, 114, 101, 97, 116, 101, 100 }; }
        private static global::System.ReadOnlySpan<byte> GetSpan_Id() { return new byte[] { 162, 73, 100 }; }
        public void Serialize(ref MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsServiceCancellationCurrentRequestModel value, MessagePackSerializerOptions options)
        {
            if (value == null)
            {
                writer.WriteNil();
                return;
            }

            IFormatterResolver formatterResolver = options.Resolver;
            // The count of two must match the pairs written below; adding a property needs both a
            // higher count and a new pair.
            writer.WriteMapHeader(2);
            writer.WriteRaw(GetSpan_Created());
            global::MessagePack.FormatterResolverExtensions.GetFormatterWithVerify<System.DateTime>(formatterResolver).Serialize(ref writer, value.Created, options);
            writer.WriteRaw(GetSpan_Id());
            global::MessagePack.FormatterResolverExtensions.GetFormatterWithVerify<System.Guid>(formatterResolver).Serialize(ref writer, value.Id, options);
        }

        public  global::IO.Swagger.Model.TalvoTorWebModelsServiceCancellationCurrentRequestModel Deserialize(ref MessagePackReader reader, MessagePackSerializerOptions options)
        {
            if (reader.TryReadNil())
            {
                return null;
            }

            options.Security.DepthStep(ref reader);
            IFormatterResolver formatterResolver = options.Resolver;
            var length = reader.ReadMapHeader();
            // Absent keys leave DateTime.MinValue and Guid.Empty, which the constructed model
            // cannot tell apart from those values sent explicitly.
            System.DateTime __Created__ = default(System.DateTime);
            System.Guid __Id__ = default(System.Guid);

            for (int i = 0; i < length; i++)
            {
                var ____key = global::MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);

                switch (____key.Length)
                {
                    default:
                    FAIL:
                    reader.Skip();
                    continue;

                    case 7:
                    // A 7-byte key fits in one packed GetKey value, so this single test confirms
                    // the whole key; other 7-byte keys are skipped.
                    if(global::MessagePack.Internal.AutomataKeyGen.GetKey(ref ____key) != 28259048195715651UL) goto FAIL;
                    __Created__ = global::MessagePack.FormatterResolverExtensions.GetFormatterWithVerify<System.DateTime>(formatterResolver).Deserialize(ref reader, options);
                    break;
                    case 2:
                    // The 2-byte key is likewise confirmed by one packed comparison.
                    if(global::MessagePack.Internal.AutomataKeyGen.GetKey(ref ____key) != 25673UL) goto FAIL;
                    __Id__ = global::MessagePack.FormatterResolverExtensions.GetFormatterWithVerify<System.Guid>(formatterResolver).Deserialize(ref reader, options);
                    break;
                }
            }

            var ____result = new global::IO.Swagger.Model.TalvoTorWebModelsServiceCancellationCurrentRequestModel(__Created__, __Id__);
            // Undoes the DepthStep taken at entry. Without it, every object read through this
            // reader would keep raising the depth until the security limit tripped.
            reader.Depth--;
            return ____result;
        }
    }

}

#pragma warning restore 168
#pragma warning restore 219
#pragma warning restore 414
#pragma warning restore 162
