/*
 * Converts a message record with sixteen fields (longs, strings, one DateTime and five bools) to
 * and from a MessagePack map keyed by field name. Serialize writes every field in one fixed order
 * after a 16-entry header. Strings and the date go through the formatters the options' resolver
 * supplies, and longs and bools go straight to the writer. Deserialize accepts entries in any
 * order: it dispatches on key length, then on key content, and skips keys it does not recognise.
 * It calls the constructor only after the whole map is read, so absent keys arrive as type
 * defaults, and nil in either direction stays null.
 */
using System;
using System.Buffers;
using MessagePack;
using MessagePack.Formatters;

namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
    public sealed class TalvoTorWebModelsMessagesMessageFormatter : IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsMessagesMessage>
    {
                /// <summary>
                /// Each key span keeps its leading header byte because WriteRaw copies it verbatim.
                /// The 14- and 10-byte keys are also reused without that byte to compare incoming
                /// keys, so the spelling here must match what Deserialize expects.
                /// </summary>
                private static System.ReadOnlySpan<byte> GetSpan_Id() { return new byte[]{162, 73, 100}; }

                private static System.ReadOnlySpan<byte> GetSpan_CorrWmid() { return new byte[]{168, 67, 111, 114, 114, 87, 109, 105, 100}; }

                private static System.ReadOnlySpan<byte> GetSpan_CorrNick() { return new byte[]{168, 67, 111, 114, 114, 78, 105, 99, 107}; }

                private static System.ReadOnlySpan<byte> GetSpan_SentDate() { return new byte[]{168, 83, 101, 110, 116, 68, 97, 116, 101}; }

                private static System.ReadOnlySpan<byte> GetSpan_HtmlUnsafeText() { return new byte[]{174, 72, 116, 109, 108, 85, 110, 115, 97, 102, 101, 84, 101, 120, 116}; }

                private static System.ReadOnlySpan<byte> GetSpan_Text() { return new byte[]{164, 84, 101, 120, 116}; }

                private static System.ReadOnlySpan<byte> GetSpan_Link() { return new byte[]{164, 76, 105, 110, 107}; }

                private static System.ReadOnlySpan<byte> GetSpan_Subject() { return new byte[]{167, 83, 117, 98, 106, 101, 99, 116}; }

                private static System.ReadOnlySpan<byte> GetSpan_IsIncome() { return new byte[]{168, 73, 115, 73, 110, 99, 111, 109, 101}; }

                private static System.ReadOnlySpan<byte> GetSpan_IsAuth() { return new byte[]{166, 73, 115, 65, 117, 116, 104}; }

                private static System.ReadOnlySpan<byte> GetSpan_IsNew() { return new byte[]{165, 73, 115, 78, 101, 119}; }

                private static System.ReadOnlySpan<byte> GetSpan_IsActive() { return new byte[]{168, 73, 115, 65, 99, 116, 105, 118, 101}; }

                private static System.ReadOnlySpan<byte> GetSpan_IsEditable() { return new byte[]{170, 73, 115, 69, 100, 105, 116, 97, 98, 108, 101}; }

                private static System.ReadOnlySpan<byte> GetSpan_NextMessageId() { return new byte[]{173, 78, 101, 120, 116, 77, 101, 115, 115, 97, 103, 101, 73, 100}; }

                private static System.ReadOnlySpan<byte> GetSpan_PrevMessageId() { return new byte[]{173, 80, 114, 101, 118, 77, 101, 115, 115, 97, 103, 101, 73, 100}; }

                private static System.ReadOnlySpan<byte> GetSpan_EditId() { return new byte[]{166, 69, 100, 105, 116, 73, 100}; }

                public void Serialize(ref MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsMessagesMessage value, MessagePackSerializerOptions options)
        {
            if (value == null)
            {
                writer.WriteNil();
                return;
            }
            var formatterResolver = options.Resolver;

            // Fixed at 16, matching the sixteen WriteRaw/value pairs below. Adding or removing a
            // field means changing this count, the pairs, the Deserialize cases and the
            // constructor call together.
            writer.WriteMapHeader(16);
            writer.WriteRaw(GetSpan_Id());
            // Long and bool fields use the writer's primitive Write overloads directly, so no
            // resolver lookup is made for them.
            writer.Write(value.Id);
            writer.WriteRaw(GetSpan_CorrWmid());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.CorrWmid, options);
            writer.WriteRaw(GetSpan_CorrNick());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.CorrNick, options);
            writer.WriteRaw(GetSpan_SentDate());
            // The DateTime is encoded by whatever formatter the options' resolver returns for
            // DateTime, so its wire form is decided there, not in this class.
            formatterResolver.GetFormatterWithVerify<DateTime>().Serialize(ref writer, value.SentDate, options);
            writer.WriteRaw(GetSpan_HtmlUnsafeText());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.HtmlUnsafeText, options);
            writer.WriteRaw(GetSpan_Text());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Text, options);
            writer.WriteRaw(GetSpan_Link());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Link, options);
            writer.WriteRaw(GetSpan_Subject());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Subject, options);
            writer.WriteRaw(GetSpan_IsIncome());
            writer.Write(value.IsIncome);
            writer.WriteRaw(GetSpan_IsAuth());
            writer.Write(value.IsAuth);
            writer.WriteRaw(GetSpan_IsNew());
            writer.Write(value.IsNew);
            writer.WriteRaw(GetSpan_IsActive());
            writer.Write(value.IsActive);
            writer.WriteRaw(GetSpan_IsEditable());
            writer.Write(value.IsEditable);
            writer.WriteRaw(GetSpan_NextMessageId());
            writer.Write(value.NextMessageId);
            writer.WriteRaw(GetSpan_PrevMessageId());
            writer.Write(value.PrevMessageId);
            writer.WriteRaw(GetSpan_EditId());
            writer.Write(value.EditId);
            
        }

        public global::IO.Swagger.Model.TalvoTorWebModelsMessagesMessage Deserialize(ref MessagePackReader reader, MessagePackSerializerOptions options)
        {
            if (reader.TryReadNil())
            {
                return null;
            }

            // DepthStep increments the reader's depth and enforces the configured maximum; it is
            // undone by the decrement after the constructor call.
            options.Security.DepthStep(ref reader);
            var formatterResolver = options.Resolver;
            var length = reader.ReadMapHeader();
            // Each local starts at its type's default. A key missing from the map therefore yields
            // 0, null, false or default(DateTime) in the result, and a key that appears twice
            // keeps its later value.
            var __Id__ = default(long);
            var __CorrWmid__ = default(string);
            var __CorrNick__ = default(string);
            var __SentDate__ = default(DateTime);
            var __HtmlUnsafeText__ = default(string);
            var __Text__ = default(string);
            var __Link__ = default(string);
            var __Subject__ = default(string);
            var __IsIncome__ = default(bool);
            var __IsAuth__ = default(bool);
            var __IsNew__ = default(bool);
            var __IsActive__ = default(bool);
            var __IsEditable__ = default(bool);
            var __NextMessageId__ = default(long);
            var __PrevMessageId__ = default(long);
            var __EditId__ = default(long);

            for (int i = 0; i < length; i++)
            {
                var stringKey = global::MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);
                // Dispatch is two-level: the key's byte length picks a case, then GetKey turns the
                // key bytes into an integer that is compared against constants. Anything that
                // fails to match falls through to FAIL.
                switch (stringKey.Length)
                {
                    default:
                    // FAIL skips the value belonging to an unrecognised key, keeping the reader
                    // aligned on the next key. Maps carrying extra fields still decode, and
                    // continue moves on to the next entry.
                    FAIL:
                        reader.Skip();
                        continue;
                    case 2:
                        if(global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 25673UL) { goto FAIL; }

                        __Id__ = reader.ReadInt64();
                        continue;
                    case 8:
                        // Five keys share length 8, so a single GetKey result selects among them.
                        // Each break leaves only the inner switch, and the continue after it
                        // advances to the next map entry.
                        switch(global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey))
                        {
                            default: goto FAIL;
                            case 7235434498697097027UL: 
                                __CorrWmid__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                                break;
                            case 7308620243134935881UL: 
                                __IsIncome__ = reader.ReadBoolean();
                                break;
                            case 7310575041768219987UL: 
                                __SentDate__ = formatterResolver.GetFormatterWithVerify<DateTime>().Deserialize(ref reader, options);
                                break;
                            case 7311146993684935497UL: 
                                __IsActive__ = reader.ReadBoolean();
                                break;
                            case 7738144370401111875UL: 
                                __CorrNick__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                                break;
                        }

                        continue;
                    case 14:
                        // The 14-byte key is compared byte for byte with the stored span after
                        // Slice(1) drops its header byte, rather than through GetKey.
                        if(!global::System.MemoryExtensions.SequenceEqual<byte>(stringKey, GetSpan_HtmlUnsafeText().Slice(1))) { goto FAIL; }

                        __HtmlUnsafeText__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                        continue;
                    case 4:
                        switch(global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey))
                        {
                            default: goto FAIL;
                            case 1802398028UL: 
                                __Link__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                                break;
                            case 1954047316UL: 
                                __Text__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                                break;
                        }

                        continue;
                    case 7:
                        if(global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 32760384526120275UL) { goto FAIL; }

                        __Subject__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                        continue;
                    // EditId and IsAuth both have 6-byte keys, so one GetKey value distinguishes
                    // them; any other 6-byte key is skipped.
                    case 6:
                        switch(global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey))
                        {
                            default: goto FAIL;
                            case 110266648454213UL: 
                                __EditId__ = reader.ReadInt64();
                                break;
                            case 114849392718665UL: 
                                __IsAuth__ = reader.ReadBoolean();
                                break;
                        }

                        continue;
                    case 5:
                        if(global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 512800748361UL) { goto FAIL; }

                        __IsNew__ = reader.ReadBoolean();
                        continue;
                    case 10:
                        // As with the 14-byte key, the 10-byte key is matched by a direct byte
                        // comparison against the stored span minus its header byte.
                        if(!global::System.MemoryExtensions.SequenceEqual<byte>(stringKey, GetSpan_IsEditable().Slice(1))) { goto FAIL; }

                        __IsEditable__ = reader.ReadBoolean();
                        continue;
                    case 13:
                        // Two 13-byte keys are checked in two GetKey calls on the same ref span.
                        // The first call's value selects the next-id or previous-id branch. The
                        // second call must then match the remaining bytes, and both branches
                        // compare against the same constant, so a key matching only the first part
                        // is still skipped.
                        switch(global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey))
                        {
                            default: goto FAIL;
                            case 8319104320024372558UL: 
                                if(global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 430728111969UL) { goto FAIL; }

                                __NextMessageId__ = reader.ReadInt64();
                                break;
                            case 8319104320056685136UL: 
                                if(global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 430728111969UL) { goto FAIL; }

                                __PrevMessageId__ = reader.ReadInt64();
                                break;
                        }

                        continue;

                }
            }

            // Values are passed positionally, so this argument order must stay in step with the
            // model constructor's parameter order. For example, swapping NextMessageId and
            // PrevMessageId here would silently swap them in every decoded message.
            var ____result = new global::IO.Swagger.Model.TalvoTorWebModelsMessagesMessage(__Id__, __CorrWmid__, __CorrNick__, __SentDate__, __HtmlUnsafeText__, __Text__, __Link__, __Subject__, __IsIncome__, __IsAuth__, __IsNew__, __IsActive__, __IsEditable__, __NextMessageId__, __PrevMessageId__, __EditId__);
            reader.Depth--;
            return ____result;
        }
    }

}
