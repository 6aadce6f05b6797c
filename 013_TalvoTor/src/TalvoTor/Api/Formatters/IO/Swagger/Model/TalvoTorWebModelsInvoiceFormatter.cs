/*
 * Converts invoice models to and from MessagePack maps keyed by property-name strings. Serialize
 * writes a fixed map of 19 entries. Each key comes from a pre-encoded byte span. Integer fields
 * are written directly by the writer, and enums, dates, decimals and strings go through the
 * resolver's formatters. Deserialize accepts entries in any order. It routes each key first by its
 * byte length and then by comparing its bytes, collects the values in locals, skips keys it does
 * not know, and builds the model through its constructor. Both directions map a null model to nil
 * and back, and Deserialize brackets its work with a depth step and a matching decrement.
 */
using System;
using System.Runtime.Serialization;
using System.Linq;
using System.ComponentModel.DataAnnotations;
using MessagePack;
using MessagePack.Formatters;

namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
    using global::IO.Swagger.Model;
    
    
    /// <summary>
    /// TalvoTorWebModelsInvoice Formatter
    /// </summary>
    public sealed class TalvoTorWebModelsInvoiceFormatter : MessagePack.Formatters.IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsInvoice>
    {
        
        /// <summary>
        /// Returns the key as a complete MessagePack string, header byte first, so Serialize can
        /// copy it straight out with WriteRaw without encoding it again. Every GetSpan method here
        /// uses the same layout. Where Deserialize compares whole keys, it calls Slice(1) on these
        /// spans to drop the header byte and compare only the key's characters.
        /// </summary>
        private static System.ReadOnlySpan<byte> GetSpan_State()
        {
            return new byte[] {
                    165,
                    83,
                    116,
                    97,
                    116,
                    101};
        }
        private static System.ReadOnlySpan<byte> GetSpan_Id()
        {
            return new byte[] {
                    162,
                    73,
                    100};
        }
        private static System.ReadOnlySpan<byte> GetSpan_SystemId()
        {
            return new byte[] {
                    168,
                    83,
                    121,
                    115,
                    116,
                    101,
                    109,
                    73,
                    100};
        }
        /// <summary>
        /// Used in both directions: Serialize writes it raw, and Deserialize compares it, without
        /// its header byte, against incoming keys of length 9, the only field with a key of that
        /// length.
        /// </summary>
        private static System.ReadOnlySpan<byte> GetSpan_IssueDate()
        {
            return new byte[] {
                    169,
                    73,
                    115,
                    115,
                    117,
                    101,
                    68,
                    97,
                    116,
                    101};
        }
        private static System.ReadOnlySpan<byte> GetSpan_PayDate()
        {
            return new byte[] {
                    167,
                    80,
                    97,
                    121,
                    68,
                    97,
                    116,
                    101};
        }
        private static System.ReadOnlySpan<byte> GetSpan_TransId()
        {
            return new byte[] {
                    167,
                    84,
                    114,
                    97,
                    110,
                    115,
                    73,
                    100};
        }
        private static System.ReadOnlySpan<byte> GetSpan_Amount()
        {
            return new byte[] {
                    166,
                    65,
                    109,
                    111,
                    117,
                    110,
                    116};
        }
        private static System.ReadOnlySpan<byte> GetSpan_Address()
        {
            return new byte[] {
                    167,
                    65,
                    100,
                    100,
                    114,
                    101,
                    115,
                    115};
        }
        private static System.ReadOnlySpan<byte> GetSpan_Description()
        {
            return new byte[] {
                    171,
                    68,
                    101,
                    115,
                    99,
                    114,
                    105,
                    112,
                    116,
                    105,
                    111,
                    110};
        }
        private static System.ReadOnlySpan<byte> GetSpan_IssuerPurse()
        {
            return new byte[] {
                    171,
                    73,
                    115,
                    115,
                    117,
                    101,
                    114,
                    80,
                    117,
                    114,
                    115,
                    101};
        }
        private static System.ReadOnlySpan<byte> GetSpan_CorrWmid()
        {
            return new byte[] {
                    168,
                    67,
                    111,
                    114,
                    114,
                    87,
                    109,
                    105,
                    100};
        }
        private static System.ReadOnlySpan<byte> GetSpan_CorrNick()
        {
            return new byte[] {
                    168,
                    67,
                    111,
                    114,
                    114,
                    78,
                    105,
                    99,
                    107};
        }
        /// <summary>
        /// This key has the same length as the ProtectionPeriod key, so when reading, both land in
        /// the length-16 branch and are told apart by their packed bytes.
        /// </summary>
        private static System.ReadOnlySpan<byte> GetSpan_StateDescription()
        {
            return new byte[] {
                    176,
                    83,
                    116,
                    97,
                    116,
                    101,
                    68,
                    101,
                    115,
                    99,
                    114,
                    105,
                    112,
                    116,
                    105,
                    111,
                    110};
        }
        private static System.ReadOnlySpan<byte> GetSpan_ProtectionPeriod()
        {
            return new byte[] {
                    176,
                    80,
                    114,
                    111,
                    116,
                    101,
                    99,
                    116,
                    105,
                    111,
                    110,
                    80,
                    101,
                    114,
                    105,
                    111,
                    100};
        }
        private static System.ReadOnlySpan<byte> GetSpan_TimeLive()
        {
            return new byte[] {
                    168,
                    84,
                    105,
                    109,
                    101,
                    76,
                    105,
                    118,
                    101};
        }
        private static System.ReadOnlySpan<byte> GetSpan_StoreOrderId()
        {
            return new byte[] {
                    172,
                    83,
                    116,
                    111,
                    114,
                    101,
                    79,
                    114,
                    100,
                    101,
                    114,
                    73,
                    100};
        }
        private static System.ReadOnlySpan<byte> GetSpan_TimeLiveDays()
        {
            return new byte[] {
                    172,
                    84,
                    105,
                    109,
                    101,
                    76,
                    105,
                    118,
                    101,
                    68,
                    97,
                    121,
                    115};
        }
        /// <summary>
        /// Also used by Deserialize, header byte dropped, as the exact comparison for the single
        /// 20-byte key.
        /// </summary>
        private static System.ReadOnlySpan<byte> GetSpan_ProtectionPeriodDays()
        {
            return new byte[] {
                    180,
                    80,
                    114,
                    111,
                    116,
                    101,
                    99,
                    116,
                    105,
                    111,
                    110,
                    80,
                    101,
                    114,
                    105,
                    111,
                    100,
                    68,
                    97,
                    121,
                    115};
        }
        private static System.ReadOnlySpan<byte> GetSpan_UpdateStamp()
        {
            return new byte[] {
                    171,
                    85,
                    112,
                    100,
                    97,
                    116,
                    101,
                    83,
                    116,
                    97,
                    109,
                    112};
        }
        
        /// <summary>
        /// Serialize
        /// </summary>
        public void Serialize(ref MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsInvoice value, global::MessagePack.MessagePackSerializerOptions options)
        {
            // A null invoice becomes a single nil in place of a map; Deserialize turns that nil
            // back into null.
            if (value == null)
            {
                writer.WriteNil();
                return;
            }
            
            // The resolver is fetched once and reused for every field that is not written as a
            // plain integer.
            IFormatterResolver formatterResolver = options.Resolver;
            // The header promises exactly 19 key/value pairs, and the 19 WriteRaw/value pairs
            // below must keep that count. If a field is added or removed without changing this
            // number, readers will pair keys and values wrongly from that point on.
            writer.WriteMapHeader(19);
            // Each field is a raw pre-encoded key followed by its value. This order sets the wire
            // order, but Deserialize matches by key and does not depend on it.
            writer.WriteRaw(GetSpan_State());
            // The enum is encoded by whatever formatter the configured resolver returns for
            // StateEnum, so its wire form follows the options passed in.
            formatterResolver.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorWebModelsInvoice.StateEnum>().Serialize(ref writer, value.State, options);
            writer.WriteRaw(GetSpan_Id());
            // Integer fields are written directly, and MessagePack picks the smallest integer
            // encoding that fits. For example, an Id of 5 takes a single byte, while a large Id
            // takes up to nine.
            writer.Write(value.Id);
            writer.WriteRaw(GetSpan_SystemId());
            writer.Write(value.SystemId);
            writer.WriteRaw(GetSpan_IssueDate());
            formatterResolver.GetFormatterWithVerify<System.DateTime>().Serialize(ref writer, value.IssueDate, options);
            writer.WriteRaw(GetSpan_PayDate());
            // PayDate is nullable, so it goes through the DateTime? formatter, which writes nil
            // when there is no value.
            formatterResolver.GetFormatterWithVerify<System.DateTime?>().Serialize(ref writer, value.PayDate, options);
            writer.WriteRaw(GetSpan_TransId());
            writer.Write(value.TransId);
            writer.WriteRaw(GetSpan_Amount());
            // Decimal has no native MessagePack type, so its encoding is left to the resolver's
            // decimal formatter.
            formatterResolver.GetFormatterWithVerify<decimal>().Serialize(ref writer, value.Amount, options);
            writer.WriteRaw(GetSpan_Address());
            // Strings go through the resolver's string formatter; a null string is written as nil
            // rather than being omitted, so the map count stays 19.
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Address, options);
            writer.WriteRaw(GetSpan_Description());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Description, options);
            writer.WriteRaw(GetSpan_IssuerPurse());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.IssuerPurse, options);
            writer.WriteRaw(GetSpan_CorrWmid());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.CorrWmid, options);
            writer.WriteRaw(GetSpan_CorrNick());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.CorrNick, options);
            writer.WriteRaw(GetSpan_StateDescription());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.StateDescription, options);
            writer.WriteRaw(GetSpan_ProtectionPeriod());
            writer.Write(value.ProtectionPeriod);
            writer.WriteRaw(GetSpan_TimeLive());
            writer.Write(value.TimeLive);
            writer.WriteRaw(GetSpan_StoreOrderId());
            writer.Write(value.StoreOrderId);
            writer.WriteRaw(GetSpan_TimeLiveDays());
            // TimeLiveDays and ProtectionPeriodDays are strings, unlike the integer TimeLive and
            // ProtectionPeriod, which is why these two use the string formatter.
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.TimeLiveDays, options);
            writer.WriteRaw(GetSpan_ProtectionPeriodDays());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.ProtectionPeriodDays, options);
            writer.WriteRaw(GetSpan_UpdateStamp());
            writer.Write(value.UpdateStamp);
        }
        
        /// <summary>
        /// Deserialize
        /// </summary>
        public global::IO.Swagger.Model.TalvoTorWebModelsInvoice Deserialize(ref MessagePackReader reader, global::MessagePack.MessagePackSerializerOptions options)
        {
            // Nil yields null before DepthStep runs, so a null invoice never changes the reader's
            // depth and needs no decrement.
            if (reader.TryReadNil())
            {
                return null;
            }
            
            // Raises reader.Depth and throws if the maximum nesting depth set in options.Security
            // is exceeded. The Depth-- just before returning restores it.
            options.Security.DepthStep(ref reader);
            IFormatterResolver formatterResolver = options.Resolver;
            // The entry count comes from the data, not from the 19 fields. Fewer entries leave the
            // missing fields at their defaults, and extra entries are skipped.
            var length = reader.ReadMapHeader();
            // Each local starts at a default, so any key absent from the input gives that default
            // in the model. State falls back to NUMBER_0, numbers to 0, and strings and PayDate to
            // null.
            var __State__ = global::IO.Swagger.Model.TalvoTorWebModelsInvoice.StateEnum.NUMBER_0;
            long __Id__ = default(long);
            int __SystemId__ = default(int);
            System.DateTime __IssueDate__ = default(System.DateTime);
            System.DateTime? __PayDate__ = default(System.DateTime?);
            long __TransId__ = default(long);
            decimal __Amount__ = default(decimal);
            string __Address__ = default;
            string __Description__ = default;
            string __IssuerPurse__ = default;
            string __CorrWmid__ = default;
            string __CorrNick__ = default;
            string __StateDescription__ = default;
            int __ProtectionPeriod__ = default(int);
            int __TimeLive__ = default(int);
            long __StoreOrderId__ = default(long);
            string __TimeLiveDays__ = default;
            string __ProtectionPeriodDays__ = default;
            long __UpdateStamp__ = default(long);
            // One pass per map entry. A repeated key overwrites the earlier value, so the last
            // occurrence wins.
            for (int i = 0; i < length; i++)
            {
                // Reads the key as a span of raw UTF-8 bytes, so no string is created for
                // matching.
                var stringKey = global::MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);
                // Dispatching on key length first means only keys of a given size reach the
                // comparisons for that size. A key whose length matches no case falls straight to
                // reader.Skip().
                switch (stringKey.Length)
                {
                    case 5:
                        // GetKey packs the next bytes of the key, up to eight, into a ulong and
                        // advances the ref span past them. For a 5-byte key, one comparison
                        // therefore covers the whole key.
                        if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) == 435744240723UL)
                        {
                            __State__ = formatterResolver.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorWebModelsInvoice.StateEnum>().Deserialize(ref reader, options);
                            // After a successful read, continue bypasses reader.Skip(). Reaching
                            // the break instead means the key was not recognised, and its value
                            // still has to be skipped so the reader stays positioned on the next
                            // key.
                            continue;
                        }
                    
                        break;
                    case 2:
                        if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) == 25673UL)
                        {
                            // Reads a signed 64-bit integer. A value of another MessagePack type
                            // under this key makes the read throw instead of being skipped.
                            __Id__ = reader.ReadInt64();
                            continue;
                        }
                    
                        break;
                    case 8:
                        // Four fields share the 8-byte key length, so the single packed value
                        // chooses among them. An unmatched value reaches the default break and the
                        // entry is skipped.
                        switch (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey))
                        {
                            case 7226427359605520723UL: 
                                __SystemId__ = reader.ReadInt32();
                                continue;
                            case 7235434498697097027UL: 
                                __CorrWmid__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                                continue;
                            case 7738144370401111875UL: 
                                __CorrNick__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                                continue;
                            case 7311146821922679124UL: 
                                __TimeLive__ = reader.ReadInt32();
                                continue;
                            default: 
                                break;
                        }
                    
                        break;
                    case 9:
                        // The one 9-byte key is checked byte for byte against the stored key
                        // without its header, instead of through GetKey.
                        if (stringKey.SequenceEqual(GetSpan_IssueDate().Slice(1)))
                        {
                            __IssueDate__ = formatterResolver.GetFormatterWithVerify<System.DateTime>().Deserialize(ref reader, options);
                            continue;
                        }
                        
                        break;
                    case 7:
                        // Three fields have 7-byte keys; each fits in one packed value, so one
                        // switch decides.
                        switch (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey))
                        {
                            case 28228257793012308UL: 
                                __TransId__ = reader.ReadInt64();
                                continue;
                            case 28556933757231440UL: 
                                // PayDate may arrive as nil, which the nullable formatter reads
                                // back as null.
                                __PayDate__ = formatterResolver.GetFormatterWithVerify<System.DateTime?>().Deserialize(ref reader, options);
                                continue;
                            case 32496501869798465UL: 
                                __Address__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                                continue;
                            default: 
                                break;
                        }
                    
                        break;
                    case 6:
                        if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) == 128017765461313UL)
                        {
                            __Amount__ = formatterResolver.GetFormatterWithVerify<decimal>().Deserialize(ref reader, options);
                            continue;
                        }
                    
                        break;
                    case 11:
                        // Keys of 11 bytes are checked in two steps. The first GetKey covers the
                        // first eight bytes and advances the span, and a second GetKey on the
                        // remaining three must also match.
                        switch (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey))
                        {
                            case 8382154881991209045UL: 
                                if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 7368033UL)
                                {
                                    // This break only leaves the inner switch; the outer break
                                    // then reaches reader.Skip(), so a key that matches in its
                                    // first eight bytes but not in the rest is skipped like any
                                    // unknown key.
                                    break;
                                }
                                
                                __UpdateStamp__ = reader.ReadInt64();
                                continue;
                            case 8390322045806929220UL: 
                                if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 7237481UL)
                                {
                                    break;
                                }
                                
                                __Description__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                                continue;
                            case 8453382280662184777UL: 
                                if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 6648690UL)
                                {
                                    break;
                                }
                                
                                __IssuerPurse__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                                continue;
                            default: 
                                break;
                        }
                    
                        break;
                    case 16:
                        // Keys of 16 bytes take two full 8-byte packed values, so each case checks
                        // the first half and then the second.
                        switch (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey))
                        {
                            case 7598807758677176912UL: 
                                if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 7237119066254634607UL)
                                {
                                    break;
                                }
                                
                                __ProtectionPeriod__ = reader.ReadInt32();
                                continue;
                            case 8315127489544418387UL: 
                                if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 7957695015410037347UL)
                                {
                                    break;
                                }
                                
                                __StateDescription__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                                continue;
                            default: 
                                break;
                        }
                    
                        break;
                    case 12:
                        // Keys of 12 bytes are matched as eight bytes followed by four.
                        switch (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey))
                        {
                            case 7237934848268006483UL: 
                                if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 1682535013UL)
                                {
                                    break;
                                }
                                
                                __StoreOrderId__ = reader.ReadInt64();
                                continue;
                            // This first-half value also appears in the length-8 switch. The
                            // length branch keeps the two keys apart, and the second GetKey
                            // confirms the last four bytes.
                            case 7311146821922679124UL: 
                                if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 1937334596UL)
                                {
                                    break;
                                }
                                
                                __TimeLiveDays__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                                continue;
                            default: 
                                break;
                        }
                    
                        break;
                    case 20:
                        // The single 20-byte key is compared whole against the stored key without
                        // its header byte.
                        if (stringKey.SequenceEqual(GetSpan_ProtectionPeriodDays().Slice(1)))
                        {
                            __ProtectionPeriodDays__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                            continue;
                        }
                        
                        break;
                }
                
                // Consumes the value of an unrecognised key, including any nested map or array, so
                // the next iteration starts at a key.
                reader.Skip();
            }
            
            // The constructor takes State as its twelfth argument, while it is the first field on
            // the wire, so arguments must follow the constructor's parameter order, not the
            // serialization order.
            var __result = new global::IO.Swagger.Model.TalvoTorWebModelsInvoice(__Id__, __SystemId__, __IssueDate__, __PayDate__, __TransId__, __Amount__, __Address__, __Description__, __IssuerPurse__, __CorrWmid__, __CorrNick__, __State__, __StateDescription__, __ProtectionPeriod__, __TimeLive__, __StoreOrderId__, __TimeLiveDays__, __ProtectionPeriodDays__, __UpdateStamp__);
            // Undoes the DepthStep taken at the start, only on the normal return path.
            reader.Depth--;
            return __result;
        }
    }
}
