/*
 * Converts a TalvoTorWebModelsPursesPseudoPurseAttribute to and from a MessagePack map with four
 * string entries keyed by property name. Serialize writes a fixed four-entry header. It then
 * writes each key's precomputed bytes followed by the value, encoded through the resolver's string
 * formatter. Deserialize reads the entries back in any order. It narrows each key by length and
 * then matches it by packed key value or by byte comparison, and it passes all four values to the
 * model's constructor. The GetSpan_ helpers supply the key bytes for both directions, so each key
 * is defined in one place.
 */
using MessagePack;
using MessagePack.Formatters;
using MessagePack.Internal;
using System;
using System.Buffers;
using System.Runtime.CompilerServices;

#nullable disable
namespace TalvoTor.Api.Formatters.IO.Swagger.Model;

/// <summary>
/// A null instance is written as nil and read back as null, so the nullable model type round-trips.
/// </summary>
public sealed class 
#nullable enable
TalvoTorWebModelsPursesPseudoPurseAttributeFormatter : IMessagePackFormatter<
#nullable disable
global::IO.Swagger.Model.TalvoTorWebModelsPursesPseudoPurseAttribute?>
{
  public void Serialize(
    ref MessagePackWriter writer,
    global::IO.Swagger.Model.TalvoTorWebModelsPursesPseudoPurseAttribute? value,
    MessagePackSerializerOptions options)
  {
    if (value == null)
    {
      writer.WriteNil();
    }
    else
    {
      IFormatterResolver resolver = options.Resolver;
      // The header count must equal the number of key/value pairs written below, so adding or
      // removing a property means changing both.
      writer.WriteMapHeader(4);
      // WriteRaw copies the key bytes unchanged, so each GetSpan_ array must already hold a
      // complete encoded string, header byte included.
      writer.WriteRaw(TalvoTorWebModelsPursesPseudoPurseAttributeFormatter.GetSpan_Name());
      resolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Name, options);
      writer.WriteRaw(TalvoTorWebModelsPursesPseudoPurseAttributeFormatter.GetSpan_Value());
      resolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Value, options);
      writer.WriteRaw(TalvoTorWebModelsPursesPseudoPurseAttributeFormatter.GetSpan_NameString());
      resolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.NameString, options);
      writer.WriteRaw(TalvoTorWebModelsPursesPseudoPurseAttributeFormatter.GetSpan_ValueString());
      resolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.ValueString, options);
    }
  }

  public global::IO.Swagger.Model.TalvoTorWebModelsPursesPseudoPurseAttribute? Deserialize(
    ref MessagePackReader reader,
    MessagePackSerializerOptions options)
  {
    // A nil marker yields null, which mirrors WriteNil in Serialize, and no depth step is taken
    // for it.
    if (reader.TryReadNil())
      return null;
    // Raises reader.Depth and throws when the configured maximum nesting is exceeded; the matching
    // decrement happens just before returning.
    options.Security.DepthStep(ref reader);
    IFormatterResolver resolver = options.Resolver;
    int count = reader.ReadMapHeader();
    // Keys absent from the input leave these values null, and a key that appears twice keeps the
    // last value read.
    string name = null;
    string purseAttributeValue = null;
    string nameString = null;
    string valueString = null;
    for (int viaUtf8 = 0; viaUtf8 < count; ++viaUtf8)
    {
      // The key is read as raw bytes without building a string, and the length switch below
      // narrows the candidates before any byte comparison.
      ReadOnlySpan<byte> span = CodeGenHelpers.ReadStringSpan(ref reader);
      switch (span.Length)
      {
        case 4:
          // GetKey packs the key's bytes into an integer and advances the span. A four- or
          // five-byte key fits in one call, so one comparison decides the match.
          if (AutomataKeyGen.GetKey(ref span) == 1701667150UL)
          {
            name = resolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
            continue;
          }
          break;
        case 5:
          if (AutomataKeyGen.GetKey(ref span) == 435761733974UL)
          {
            purseAttributeValue = resolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
            continue;
          }
          break;
        case 10:
          // Keys longer than eight bytes are compared in full. Slice(1) drops the leading header
          // byte of the stored encoded key, leaving only the key bytes that ReadStringSpan
          // returned.
          if (span.SequenceEqual<byte>(TalvoTorWebModelsPursesPseudoPurseAttributeFormatter.GetSpan_NameString().Slice(1)))
          {
            nameString = resolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
            continue;
          }
          break;
        case 11:
          if (span.SequenceEqual<byte>(TalvoTorWebModelsPursesPseudoPurseAttributeFormatter.GetSpan_ValueString().Slice(1)))
          {
            valueString = resolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
            continue;
          }
          break;
      }
      // Reached for an unknown key or for a known length with different bytes. Skip consumes the
      // value, so the entry is ignored instead of misaligning the next key.
      reader.Skip();
    }
    // Arguments follow the constructor's parameter order.
    global::IO.Swagger.Model.TalvoTorWebModelsPursesPseudoPurseAttribute pseudoPurseAttribute = new global::IO.Swagger.Model.TalvoTorWebModelsPursesPseudoPurseAttribute(name, purseAttributeValue, nameString, valueString);
    --reader.Depth;
    return pseudoPurseAttribute;
  }

  /// <summary>
  /// Returns the encoded key, which is a leading header byte followed by the key's bytes. Serialize
  /// writes it whole, and Deserialize compares only the bytes after the first.
  /// </summary>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  private static ReadOnlySpan<byte> GetSpan_Name()
  {
    return (ReadOnlySpan<byte>) new byte[5]
    {
      (byte) 164,
      (byte) 78,
      (byte) 97,
      (byte) 109,
      (byte) 101
    };
  }

  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  private static ReadOnlySpan<byte> GetSpan_Value()
  {
    return (ReadOnlySpan<byte>) new byte[6]
    {
      (byte) 165,
      (byte) 86,
      (byte) 97,
      (byte) 108,
      (byte) 117,
      (byte) 101
    };
  }

  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  private static ReadOnlySpan<byte> GetSpan_NameString()
  {
    return (ReadOnlySpan<byte>) new byte[11]
    {
      (byte) 170,
      (byte) 78,
      (byte) 97,
      (byte) 109,
      (byte) 101,
      (byte) 83,
      (byte) 116,
      (byte) 114,
      (byte) 105,
      (byte) 110,
      (byte) 103
    };
  }

  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  private static ReadOnlySpan<byte> GetSpan_ValueString()
  {
    return (ReadOnlySpan<byte>) new byte[12]
    {
      (byte) 171,
      (byte) 86,
      (byte) 97,
      (byte) 108,
      (byte) 117,
      (byte) 101,
      (byte) 83,
      (byte) 116,
      (byte) 114,
      (byte) 105,
      (byte) 110,
      (byte) 103
    };
  }
}
