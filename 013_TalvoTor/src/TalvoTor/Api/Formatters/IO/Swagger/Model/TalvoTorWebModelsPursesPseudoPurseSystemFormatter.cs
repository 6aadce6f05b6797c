/*
 * Converts a TalvoTorWebModelsPursesPseudoPurseSystem to and from a two-entry MessagePack map
 * holding an integer id and a list of pseudo-purse types. Serialize writes the id directly and
 * delegates the list to the formatter the resolver supplies. Deserialize reads the two entries in
 * any order and recognises each by key length and packed key value. It skips unknown keys and
 * builds the model through its constructor.
 */
using MessagePack;
using MessagePack.Formatters;
using MessagePack.Internal;
using System;
using System.Buffers;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

#nullable disable
namespace TalvoTor.Api.Formatters.IO.Swagger.Model;

/// <summary>
/// Null instances are written as nil and read back as null.
/// </summary>
public sealed class 
#nullable enable
TalvoTorWebModelsPursesPseudoPurseSystemFormatter : IMessagePackFormatter<
#nullable disable
global::IO.Swagger.Model.TalvoTorWebModelsPursesPseudoPurseSystem?>
{
  public void Serialize(
    ref MessagePackWriter writer,
    global::IO.Swagger.Model.TalvoTorWebModelsPursesPseudoPurseSystem? value,
    MessagePackSerializerOptions options)
  {
    if (value == null)
    {
      writer.WriteNil();
    }
    else
    {
      IFormatterResolver resolver = options.Resolver;
      // The count of two must match the pairs written after it.
      writer.WriteMapHeader(2);
      writer.WriteRaw(TalvoTorWebModelsPursesPseudoPurseSystemFormatter.GetSpan_Id());
      writer.Write(value.Id);
      writer.WriteRaw(TalvoTorWebModelsPursesPseudoPurseSystemFormatter.GetSpan_Types());
      // The element formatter for the type list comes from the resolver, so its encoding depends
      // on the configured resolver.
      resolver.GetFormatterWithVerify<List<global::IO.Swagger.Model.TalvoTorWebModelsPursesPseudoPurseType>>().Serialize(ref writer, value.Types, options);
    }
  }

  public global::IO.Swagger.Model.TalvoTorWebModelsPursesPseudoPurseSystem? Deserialize(
    ref MessagePackReader reader,
    MessagePackSerializerOptions options)
  {
    if (reader.TryReadNil())
      return null;
    // Raises reader.Depth with a limit check. The nested list raises it further while its elements
    // are read, and the final decrement restores it.
    options.Security.DepthStep(ref reader);
    IFormatterResolver resolver = options.Resolver;
    int count = reader.ReadMapHeader();
    // A missing Id stays 0 and a missing Types stays null. A duplicated key keeps the last value
    // read.
    int id = 0;
    List<global::IO.Swagger.Model.TalvoTorWebModelsPursesPseudoPurseType> types = null;
    for (int viaUtf8 = 0; viaUtf8 < count; ++viaUtf8)
    {
      ReadOnlySpan<byte> span = CodeGenHelpers.ReadStringSpan(ref reader);
      switch (span.Length)
      {
        case 2:
          // A two-byte key packs into one integer, so a single comparison is enough.
          if (AutomataKeyGen.GetKey(ref span) == 25673UL)
          {
            id = reader.ReadInt32();
            continue;
          }
          break;
        case 5:
          if (AutomataKeyGen.GetKey(ref span) == 495623108948UL)
          {
            types = resolver.GetFormatterWithVerify<List<global::IO.Swagger.Model.TalvoTorWebModelsPursesPseudoPurseType>>().Deserialize(ref reader, options);
            continue;
          }
          break;
      }
      // Skip consumes the value of any unrecognised key so that reading continues at the next key.
      reader.Skip();
    }
    global::IO.Swagger.Model.TalvoTorWebModelsPursesPseudoPurseSystem pseudoPurseSystem = new global::IO.Swagger.Model.TalvoTorWebModelsPursesPseudoPurseSystem(id, types);
    --reader.Depth;
    return pseudoPurseSystem;
  }

  /// <summary>
  /// Returns the encoded key, a header byte followed by the key bytes, which Serialize writes
  /// verbatim. Deserialize matches the key through a packed constant instead, so changing these
  /// bytes means changing that constant too.
  /// </summary>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  private static ReadOnlySpan<byte> GetSpan_Id()
  {
    return (ReadOnlySpan<byte>) new byte[3]
    {
      (byte) 162,
      (byte) 73,
      (byte) 100
    };
  }

  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  private static ReadOnlySpan<byte> GetSpan_Types()
  {
    return (ReadOnlySpan<byte>) new byte[6]
    {
      (byte) 165,
      (byte) 84,
      (byte) 121,
      (byte) 112,
      (byte) 101,
      (byte) 115
    };
  }
}
