/*
 * Maps a TalvoTorWebModelsPursesPseudoPurseComission to and from a MessagePack map with four
 * decimal entries. Serialize writes a four-entry header, then each key's precomputed bytes and its
 * value through the resolver's Decimal formatter. Deserialize accepts the entries in any order,
 * picking each target by key length and then by packed key value. It skips unknown keys and builds
 * the model through its constructor. Decimals absent from the input stay zero.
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
/// Null values are written as nil and read back as null.
/// </summary>
public sealed class 
#nullable enable
TalvoTorWebModelsPursesPseudoPurseComissionFormatter : IMessagePackFormatter<
#nullable disable
global::IO.Swagger.Model.TalvoTorWebModelsPursesPseudoPurseComission?>
{
  public void Serialize(
    ref MessagePackWriter writer,
    global::IO.Swagger.Model.TalvoTorWebModelsPursesPseudoPurseComission? value,
    MessagePackSerializerOptions options)
  {
    if (value == null)
    {
      writer.WriteNil();
    }
    else
    {
      IFormatterResolver resolver = options.Resolver;
      // This count must match the four key/value pairs written after it.
      writer.WriteMapHeader(4);
      writer.WriteRaw(TalvoTorWebModelsPursesPseudoPurseComissionFormatter.GetSpan_Percent());
      resolver.GetFormatterWithVerify<Decimal>().Serialize(ref writer, value.Percent, options);
      writer.WriteRaw(TalvoTorWebModelsPursesPseudoPurseComissionFormatter.GetSpan_Min());
      resolver.GetFormatterWithVerify<Decimal>().Serialize(ref writer, value.Min, options);
      writer.WriteRaw(TalvoTorWebModelsPursesPseudoPurseComissionFormatter.GetSpan_MinSms());
      resolver.GetFormatterWithVerify<Decimal>().Serialize(ref writer, value.MinSms, options);
      writer.WriteRaw(TalvoTorWebModelsPursesPseudoPurseComissionFormatter.GetSpan_Max());
      resolver.GetFormatterWithVerify<Decimal>().Serialize(ref writer, value.Max, options);
    }
  }

  public global::IO.Swagger.Model.TalvoTorWebModelsPursesPseudoPurseComission? Deserialize(
    ref MessagePackReader reader,
    MessagePackSerializerOptions options)
  {
    if (reader.TryReadNil())
      return null;
    // Raises reader.Depth and throws if the configured limit is exceeded; the depth is lowered
    // again once the map has been read.
    options.Security.DepthStep(ref reader);
    IFormatterResolver resolver = options.Resolver;
    int count = reader.ReadMapHeader();
    // new Decimal() is zero, so a missing entry becomes 0 rather than an error. A duplicated key
    // keeps its last value.
    Decimal percent = new Decimal();
    Decimal min = new Decimal();
    Decimal max = new Decimal();
    Decimal minSms = new Decimal();
    for (int viaUtf8 = 0; viaUtf8 < count; ++viaUtf8)
    {
      ReadOnlySpan<byte> span = CodeGenHelpers.ReadStringSpan(ref reader);
      switch (span.Length)
      {
        // Two keys share length three. A single GetKey call packs the whole key, and the inner
        // switch tells the two apart; any other three-byte key falls through to Skip.
        case 3:
          switch (AutomataKeyGen.GetKey(ref span))
          {
            case 7235917:
              min = resolver.GetFormatterWithVerify<Decimal>().Deserialize(ref reader, options);
              continue;
            case 7889229:
              max = resolver.GetFormatterWithVerify<Decimal>().Deserialize(ref reader, options);
              continue;
          }
          break;
        case 7:
          // Seven bytes fit in one GetKey call, so one comparison identifies the key.
          if (AutomataKeyGen.GetKey(ref span) == 32772479037629776UL)
          {
            percent = resolver.GetFormatterWithVerify<Decimal>().Deserialize(ref reader, options);
            continue;
          }
          break;
        case 6:
          // A six-byte key is likewise packed whole and checked with a single comparison.
          if (AutomataKeyGen.GetKey(ref span) == 126913388374349UL)
          {
            minSms = resolver.GetFormatterWithVerify<Decimal>().Deserialize(ref reader, options);
            continue;
          }
          break;
      }
      // Unrecognised keys have their values consumed so that the next key is read from the right
      // position.
      reader.Skip();
    }
    // The constructor takes percent, min, minSms, max, which is the same order Serialize writes
    // them in but not the order of the locals above.
    global::IO.Swagger.Model.TalvoTorWebModelsPursesPseudoPurseComission pseudoPurseComission = new global::IO.Swagger.Model.TalvoTorWebModelsPursesPseudoPurseComission(percent, min, minSms, max);
    --reader.Depth;
    return pseudoPurseComission;
  }

  /// <summary>
  /// Encoded key: a header byte followed by the key bytes, written verbatim by WriteRaw.
  /// Deserialize matches these keys only through packed values, so changing a key here also means
  /// changing the matching constant.
  /// </summary>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  private static ReadOnlySpan<byte> GetSpan_Percent()
  {
    return (ReadOnlySpan<byte>) new byte[8]
    {
      (byte) 167,
      (byte) 80,
      (byte) 101,
      (byte) 114,
      (byte) 99,
      (byte) 101,
      (byte) 110,
      (byte) 116
    };
  }

  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  private static ReadOnlySpan<byte> GetSpan_Min()
  {
    return (ReadOnlySpan<byte>) new byte[4]
    {
      (byte) 163,
      (byte) 77,
      (byte) 105,
      (byte) 110
    };
  }

  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  private static ReadOnlySpan<byte> GetSpan_MinSms()
  {
    return (ReadOnlySpan<byte>) new byte[7]
    {
      (byte) 166,
      (byte) 77,
      (byte) 105,
      (byte) 110,
      (byte) 83,
      (byte) 109,
      (byte) 115
    };
  }

  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  private static ReadOnlySpan<byte> GetSpan_Max()
  {
    return (ReadOnlySpan<byte>) new byte[4]
    {
      (byte) 163,
      (byte) 77,
      (byte) 97,
      (byte) 120
    };
  }
}
