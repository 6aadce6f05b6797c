/*
 * Converts four boolean notification switches to and from a four-entry MessagePack map. Every
 * value is a bool, so both methods read and write directly with the writer and reader and never
 * ask the options' resolver for a formatter. On read, absent keys leave a switch false, unknown
 * keys are skipped, and nil produces a null model.
 */
using System;
using System.Buffers;
using MessagePack;
using MessagePack.Formatters;

namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
    public sealed class TalvoTorWebModelsNotificationsCorrPushSettingModelFormatter : IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsNotificationsCorrPushSettingModel>
    {
                /// <summary>
                /// Each span carries its header byte for WriteRaw. The 11- and 10-byte ones are
                /// also used, without that byte, to match incoming keys.
                /// </summary>
                private static System.ReadOnlySpan<byte> GetSpan_Trans() { return new byte[]{165, 84, 114, 97, 110, 115}; }

                private static System.ReadOnlySpan<byte> GetSpan_Messages() { return new byte[]{168, 77, 101, 115, 115, 97, 103, 101, 115}; }

                private static System.ReadOnlySpan<byte> GetSpan_OutInvoices() { return new byte[]{171, 79, 117, 116, 73, 110, 118, 111, 105, 99, 101, 115}; }

                private static System.ReadOnlySpan<byte> GetSpan_InInvoices() { return new byte[]{170, 73, 110, 73, 110, 118, 111, 105, 99, 101, 115}; }

                public void Serialize(ref MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsNotificationsCorrPushSettingModel value, MessagePackSerializerOptions options)
        {
            if (value == null)
            {
                writer.WriteNil();
                return;
            }

            // Four pairs are written, so the header count is 4.
            writer.WriteMapHeader(4);
            writer.WriteRaw(GetSpan_Trans());
            writer.Write(value.Trans);
            writer.WriteRaw(GetSpan_Messages());
            writer.Write(value.Messages);
            writer.WriteRaw(GetSpan_OutInvoices());
            writer.Write(value.OutInvoices);
            writer.WriteRaw(GetSpan_InInvoices());
            writer.Write(value.InInvoices);
            
        }

        public global::IO.Swagger.Model.TalvoTorWebModelsNotificationsCorrPushSettingModel Deserialize(ref MessagePackReader reader, MessagePackSerializerOptions options)
        {
            if (reader.TryReadNil())
            {
                return null;
            }

            // DepthStep counts this map against the nesting limit, and the decrement before
            // returning restores the depth.
            options.Security.DepthStep(ref reader);
            var length = reader.ReadMapHeader();
            // All four switches default to false, which is what a map missing that key produces.
            var __Trans__ = default(bool);
            var __Messages__ = default(bool);
            var __OutInvoices__ = default(bool);
            var __InInvoices__ = default(bool);

            for (int i = 0; i < length; i++)
            {
                var stringKey = global::MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);
                // Each of the four keys has a distinct length, so the length alone picks the only
                // candidate and the following check just confirms the key.
                switch (stringKey.Length)
                {
                    default:
                    FAIL:
                        reader.Skip();
                        continue;
                    case 5:
                        if(global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 495773119060UL) { goto FAIL; }

                        __Trans__ = reader.ReadBoolean();
                        continue;
                    case 8:
                        if(global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 8315165955255919949UL) { goto FAIL; }

                        __Messages__ = reader.ReadBoolean();
                        continue;
                    case 11:
                        // The 11- and 10-byte keys are compared byte for byte against their stored
                        // spans after Slice(1) drops the header byte.
                        if(!global::System.MemoryExtensions.SequenceEqual<byte>(stringKey, GetSpan_OutInvoices().Slice(1))) { goto FAIL; }

                        __OutInvoices__ = reader.ReadBoolean();
                        continue;
                    case 10:
                        if(!global::System.MemoryExtensions.SequenceEqual<byte>(stringKey, GetSpan_InInvoices().Slice(1))) { goto FAIL; }

                        __InInvoices__ = reader.ReadBoolean();
                        continue;

                }
            }

            // Constructor arguments are positional, and the four bools are easy to misorder
            // without any type error.
            var ____result = new global::IO.Swagger.Model.TalvoTorWebModelsNotificationsCorrPushSettingModel(__Trans__, __Messages__, __OutInvoices__, __InInvoices__);
            reader.Depth--;
            return ____result;
        }
    }

}
