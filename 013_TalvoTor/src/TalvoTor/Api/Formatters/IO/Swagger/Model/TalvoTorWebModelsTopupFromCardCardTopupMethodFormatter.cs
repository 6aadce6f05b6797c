/*
 * Converts the top-up method model, nine members including a nested fee model, to and from a
 * MessagePack map keyed by member name. Serialize writes a fixed nine-entry map. It writes the int
 * and bool directly and sends strings, decimals and the fee through the resolver's formatters.
 * Deserialize reads the announced entries and branches on key length. Short keys are confirmed
 * with packed chunks and longer ones by byte comparison. It skips unmatched entries and constructs
 * the model once, so absent members arrive as 0, false, zero or null.
 */
using IO.Swagger.Model;
using MessagePack;
using MessagePack.Internal;
using System;
namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
    public sealed class TalvoTorWebModelsTopupFromCardCardTopupMethodFormatter : MessagePack.Formatters.IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsTopupFromCardCardTopupMethod>
    {
        /// <summary>
        /// Each span is a string header byte followed by the key, emitted as-is by WriteRaw and
        /// compared without the header through Slice(1).
        /// </summary>
        static ReadOnlySpan<byte> GetSpan_Id() => new byte[] { (byte)162, (byte)73, (byte)100 };
        static ReadOnlySpan<byte> GetSpan_Url() => new byte[] { (byte)163, (byte)85, (byte)114, (byte)108 };
        static ReadOnlySpan<byte> GetSpan_Name() => new byte[] { (byte)164, (byte)78, (byte)97, (byte)109, (byte)101 };
        static ReadOnlySpan<byte> GetSpan_IconUrl() => new byte[] { (byte)167, (byte)73, (byte)99, (byte)111, (byte)110, (byte)85, (byte)114, (byte)108 };
        static ReadOnlySpan<byte> GetSpan_AmountRequested() => new byte[] { (byte)175, (byte)65, (byte)109, (byte)111, (byte)117, (byte)110, (byte)116, (byte)82, (byte)101, (byte)113, (byte)117, (byte)101, (byte)115, (byte)116, (byte)101, (byte)100 };
        static ReadOnlySpan<byte> GetSpan_AmountRecomended() => new byte[] { (byte)176, (byte)65, (byte)109, (byte)111, (byte)117, (byte)110, (byte)116, (byte)82, (byte)101, (byte)99, (byte)111, (byte)109, (byte)101, (byte)110, (byte)100, (byte)101, (byte)100 };
        static ReadOnlySpan<byte> GetSpan_Description() => new byte[] { (byte)171, (byte)68, (byte)101, (byte)115, (byte)99, (byte)114, (byte)105, (byte)112, (byte)116, (byte)105, (byte)111, (byte)110 };
        static ReadOnlySpan<byte> GetSpan_IsBuiltin() => new byte[] { (byte)169, (byte)73, (byte)115, (byte)66, (byte)117, (byte)105, (byte)108, (byte)116, (byte)105, (byte)110 };
        static ReadOnlySpan<byte> GetSpan_Fee() => new byte[] { (byte)163, (byte)70, (byte)101, (byte)101 };

        public void Serialize(ref MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsTopupFromCardCardTopupMethod value, MessagePackSerializerOptions options)
        {
            if (value == null)
            {
                writer.WriteNil();
                return;
            }

            var formatterResolver = options.Resolver;
            // The nine here must match the pairs that follow.
            writer.WriteMapHeader(9);
            writer.WriteRaw(GetSpan_Id());
            // Written directly and read back with ReadInt32; the bool below is the same, paired
            // with ReadBoolean.
            writer.Write(value.Id);
            writer.WriteRaw(GetSpan_Url());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Url, options);
            writer.WriteRaw(GetSpan_Name());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Name, options);
            writer.WriteRaw(GetSpan_IconUrl());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.IconUrl, options);
            writer.WriteRaw(GetSpan_AmountRequested());
            formatterResolver.GetFormatterWithVerify<decimal>().Serialize(ref writer, value.AmountRequested, options);
            writer.WriteRaw(GetSpan_AmountRecomended());
            formatterResolver.GetFormatterWithVerify<decimal>().Serialize(ref writer, value.AmountRecomended, options);
            writer.WriteRaw(GetSpan_Description());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Description, options);
            writer.WriteRaw(GetSpan_IsBuiltin());
            writer.Write(value.IsBuiltin);
            writer.WriteRaw(GetSpan_Fee());
            // The fee goes through whatever formatter the resolver returns for the fee type, so a
            // null fee is handled there.
            formatterResolver.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorWebModelsTopupFromCardCardTopupMethodFee>().Serialize(ref writer, value.Fee, options);
        }

        public global::IO.Swagger.Model.TalvoTorWebModelsTopupFromCardCardTopupMethod Deserialize(ref MessagePackReader reader, MessagePackSerializerOptions options)
        {
            if (reader.TryReadNil())
            {
                return null;
            }

            // Adds this object to the nesting depth; a nested fee read adds its own level while
            // this one is still counted.
            options.Security.DepthStep(ref reader);
            var formatterResolver = options.Resolver;
            var length = reader.ReadMapHeader();
            int id;
            string url;
            string name;
            string iconUrl;
            decimal amountRequested;
            decimal amountRecomended;
            string description;
            bool isBuiltin;
            global::IO.Swagger.Model.TalvoTorWebModelsTopupFromCardCardTopupMethodFee fee;

            id = default(int);
            url = default(string);
            name = default(string);
            iconUrl = default(string);
            amountRequested = default(decimal);
            amountRecomended = default(decimal);
            description = default(string);
            isBuiltin = default(bool);
            // The fee stays null unless a matching key with a value is found.
            fee = default(global::IO.Swagger.Model.TalvoTorWebModelsTopupFromCardCardTopupMethodFee);

            for (int i = 0; i < length; i++)
            {
                var stringKey = CodeGenHelpers.ReadStringSpan(ref reader);
                switch (stringKey.Length)
                {
                    default:
                    FAIL:
                        reader.Skip();
                        continue;
                    // A two-byte key fits in one packed chunk, so one comparison identifies it.
                    case 2:
                        if (AutomataKeyGen.GetKey(ref stringKey) != 25673UL)
                        {
                            goto FAIL;
                        }

                        id = reader.ReadInt32();
                        continue;
                    // Two keys share three bytes and are told apart by one packed value; the case
                    // order differs from the write order, which does not matter because entries
                    // are matched by key, not position.
                    case 3:
                        switch (AutomataKeyGen.GetKey(ref stringKey))
                        {
                            default: goto FAIL;
                            case 6645062UL:
                                // Reads the whole nested map in one call, so the loop resumes at
                                // the next key of this map.
                                fee = formatterResolver.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorWebModelsTopupFromCardCardTopupMethodFee>().Deserialize(ref reader, options);
                                continue;
                            case 7107157UL:
                                url = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                                continue;
                        }
                    case 4:
                        // Four bytes still fit in one chunk.
                        if (AutomataKeyGen.GetKey(ref stringKey) != 1701667150UL)
                        {
                            goto FAIL;
                        }

                        name = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                        continue;
                    case 7:
                        // The seven-byte key is likewise settled by one packed value.
                        if (AutomataKeyGen.GetKey(ref stringKey) != 30525008735331145UL)
                        {
                            goto FAIL;
                        }

                        iconUrl = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                        continue;
                    case 15:
                        // The two long amount keys differ in length, fifteen and sixteen bytes, so
                        // each length has exactly one candidate to compare against.
                        if (!stringKey.SequenceEqual(GetSpan_AmountRequested().Slice(1))) { goto FAIL; }

                        amountRequested = formatterResolver.GetFormatterWithVerify<decimal>().Deserialize(ref reader, options);
                        continue;
                    case 16:
                        if (!stringKey.SequenceEqual(GetSpan_AmountRecomended().Slice(1))) { goto FAIL; }

                        amountRecomended = formatterResolver.GetFormatterWithVerify<decimal>().Deserialize(ref reader, options);
                        continue;
                    case 11:
                        if (!stringKey.SequenceEqual(GetSpan_Description().Slice(1))) { goto FAIL; }

                        description = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                        continue;
                    case 9:
                        if (!stringKey.SequenceEqual(GetSpan_IsBuiltin().Slice(1))) { goto FAIL; }

                        // ReadBoolean fails on a value that is not a boolean, ending the read
                        // instead of skipping the entry.
                        isBuiltin = reader.ReadBoolean();
                        continue;
                }
            }

            // Values reach the constructor in declaration order regardless of input order.
            var ____result = new global::IO.Swagger.Model.TalvoTorWebModelsTopupFromCardCardTopupMethod(id, url, name, iconUrl, amountRequested, amountRecomended, description, isBuiltin, fee);
            reader.Depth--;
            return ____result;
        }
    }
}
