/*
 * Converts a TalvoTorWebModelsPursesPseudoPurse to and from a twelve-entry MessagePack map keyed
 * by property name. Serialize writes each key's precomputed bytes followed by its value. Integer
 * and bool values go straight through the writer, while the enum, the decimals, the strings and
 * the attribute list are delegated to formatters obtained from options.Resolver. Deserialize reads
 * the entries in any order. It narrows each key by length and then matches it by packed eight-byte
 * chunks, a single trailing byte or a full byte comparison. It passes every value to the model's
 * constructor. The GetSpan_ helpers provide the key bytes for both directions.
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
public sealed class TalvoTorWebModelsPursesPseudoPurseFormatter : IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsPursesPseudoPurse?>
{
  public void Serialize(
    ref MessagePackWriter writer,
    global::IO.Swagger.Model.TalvoTorWebModelsPursesPseudoPurse? value,
    MessagePackSerializerOptions options)
  {
    if (value == null)
    {
      writer.WriteNil();
    }
    else
    {
      IFormatterResolver resolver = options.Resolver;
      // Twelve must equal the number of key/value pairs written below. A property added to the
      // model needs a new pair here, a larger count, a case in Deserialize and a constructor
      // argument.
      writer.WriteMapHeader(12);
      writer.WriteRaw(TalvoTorWebModelsPursesPseudoPurseFormatter.GetSpan_SupportedFeatures());
      resolver.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorWebModelsPursesPseudoPurse.SupportedFeaturesEnum>().Serialize(ref writer, value.SupportedFeatures, options);
      writer.WriteRaw(TalvoTorWebModelsPursesPseudoPurseFormatter.GetSpan_SystemId());
      // SystemId is written directly as an integer and read back with ReadInt32, so changing its
      // type means changing both sides.
      writer.Write(value.SystemId);
      writer.WriteRaw(TalvoTorWebModelsPursesPseudoPurseFormatter.GetSpan_Amount());
      resolver.GetFormatterWithVerify<Decimal>().Serialize(ref writer, value.Amount, options);
      writer.WriteRaw(TalvoTorWebModelsPursesPseudoPurseFormatter.GetSpan_Notes());
      resolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Notes, options);
      writer.WriteRaw(TalvoTorWebModelsPursesPseudoPurseFormatter.GetSpan_PurseName());
      resolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.PurseName, options);
      writer.WriteRaw(TalvoTorWebModelsPursesPseudoPurseFormatter.GetSpan_Currency());
      resolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Currency, options);
      writer.WriteRaw(TalvoTorWebModelsPursesPseudoPurseFormatter.GetSpan_WmTypeId());
      // WmTypeId uses the same direct integer encoding as SystemId.
      writer.Write(value.WmTypeId);
      writer.WriteRaw(TalvoTorWebModelsPursesPseudoPurseFormatter.GetSpan_MaxSendAmount());
      resolver.GetFormatterWithVerify<Decimal>().Serialize(ref writer, value.MaxSendAmount, options);
      writer.WriteRaw(TalvoTorWebModelsPursesPseudoPurseFormatter.GetSpan_MinSendAmount());
      resolver.GetFormatterWithVerify<Decimal>().Serialize(ref writer, value.MinSendAmount, options);
      writer.WriteRaw(TalvoTorWebModelsPursesPseudoPurseFormatter.GetSpan_WmzAmount());
      resolver.GetFormatterWithVerify<Decimal>().Serialize(ref writer, value.WmzAmount, options);
      writer.WriteRaw(TalvoTorWebModelsPursesPseudoPurseFormatter.GetSpan_CanDelete());
      // CanDelete uses the writer's own boolean encoding and is read back with ReadBoolean.
      writer.Write(value.CanDelete);
      writer.WriteRaw(TalvoTorWebModelsPursesPseudoPurseFormatter.GetSpan_Attributes());
      // The list and its elements are written by whatever formatters the resolver returns for
      // these types.
      resolver.GetFormatterWithVerify<List<global::IO.Swagger.Model.TalvoTorWebModelsPursesPseudoPurseAttribute>>().Serialize(ref writer, value.Attributes, options);
    }
  }

  public global::IO.Swagger.Model.TalvoTorWebModelsPursesPseudoPurse? Deserialize(
    ref MessagePackReader reader,
    MessagePackSerializerOptions options)
  {
    if (reader.TryReadNil())
      return null;
    // Raises reader.Depth and throws past the configured maximum. Nested values such as the
    // attribute list step the depth further while they are read.
    options.Security.DepthStep(ref reader);
    IFormatterResolver resolver = options.Resolver;
    int count = reader.ReadMapHeader();
    // These defaults stand for absent keys: the enum's default, zero for the integers and
    // decimals, false, and null for the strings and the list. A key that appears twice keeps its
    // last value.
    global::IO.Swagger.Model.TalvoTorWebModelsPursesPseudoPurse.SupportedFeaturesEnum supportedFeatures = default(global::IO.Swagger.Model.TalvoTorWebModelsPursesPseudoPurse.SupportedFeaturesEnum);
    int systemId = 0;
    Decimal amount = new Decimal();
    string notes = null;
    string purseName = null;
    string currency = null;
    int wmTypeId = 0;
    Decimal maxSendAmount = new Decimal();
    Decimal minSendAmount = new Decimal();
    Decimal wmzAmount = new Decimal();
    bool canDelete = false;
    List<global::IO.Swagger.Model.TalvoTorWebModelsPursesPseudoPurseAttribute> attributes = null;
    for (int viaUtf8 = 0; viaUtf8 < count; ++viaUtf8)
    {
      ReadOnlySpan<byte> span = CodeGenHelpers.ReadStringSpan(ref reader);
      // Switching on length first rejects most keys cheaply, and lengths with no case go straight
      // to Skip.
      switch (span.Length)
      {
        case 5:
          // Five bytes fit in one GetKey call, so one comparison decides the match.
          if (AutomataKeyGen.GetKey(ref span) == 495623368526UL)
          {
            notes = resolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
            continue;
          }
          break;
        case 6:
          if (AutomataKeyGen.GetKey(ref span) == 128017765461313UL)
          {
            amount = resolver.GetFormatterWithVerify<Decimal>().Deserialize(ref reader, options);
            continue;
          }
          break;
        case 8:
          // Three keys are eight bytes long. One GetKey call consumes the whole span, so the
          // packed value alone identifies each of them.
          switch (AutomataKeyGen.GetKey(ref span))
          {
            case 7226418610838990167:
              // ReadInt32 fails on a value that is not an integer fitting in 32 bits, so a
              // malformed entry stops deserialization instead of being skipped.
              wmTypeId = reader.ReadInt32();
              continue;
            case 7226427359605520723:
              systemId = reader.ReadInt32();
              continue;
            case 8746956283274491203:
              currency = resolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
              continue;
          }
          break;
        case 9:
          // For nine-byte keys, GetKey consumes the first eight bytes and leaves one byte in span.
          // A candidate matches only when both the packed value and span[0] agree, and a mismatch
          // on the last byte breaks out to Skip.
          switch (AutomataKeyGen.GetKey(ref span))
          {
            case 7881667020510623056:
              if (span[0] == 101)
              {
                purseName = resolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                continue;
              }
              break;
            case 7959390431487880535:
              if (span[0] == 116)
              {
                wmzAmount = resolver.GetFormatterWithVerify<Decimal>().Deserialize(ref reader, options);
                continue;
              }
              break;
            case 8387229063242998083:
              if (span[0] == 101)
              {
                canDelete = reader.ReadBoolean();
                continue;
              }
              break;
          }
          break;
        case 10:
          // Ten bytes is more than one packed chunk, so the key is compared in full against the
          // stored encoded key minus its leading header byte.
          if (span.SequenceEqual<byte>(TalvoTorWebModelsPursesPseudoPurseFormatter.GetSpan_Attributes().Slice(1)))
          {
            attributes = resolver.GetFormatterWithVerify<List<global::IO.Swagger.Model.TalvoTorWebModelsPursesPseudoPurseAttribute>>().Deserialize(ref reader, options);
            continue;
          }
          break;
        case 13:
          // Thirteen-byte keys take two GetKey calls. The first eight bytes choose between the two
          // candidates, and the remaining five bytes, which are the same for both keys, are
          // checked against the same constant in each branch.
          switch (AutomataKeyGen.GetKey(ref span))
          {
            case 4712012491606878541:
              if (AutomataKeyGen.GetKey(ref span) == 500069396333UL)
              {
                minSendAmount = resolver.GetFormatterWithVerify<Decimal>().Deserialize(ref reader, options);
                continue;
              }
              break;
            case 4712012491607531853:
              if (AutomataKeyGen.GetKey(ref span) == 500069396333UL)
              {
                maxSendAmount = resolver.GetFormatterWithVerify<Decimal>().Deserialize(ref reader, options);
                continue;
              }
              break;
          }
          break;
        case 17:
          // The longest key is also compared byte by byte, again skipping the header byte of the
          // stored encoding.
          if (span.SequenceEqual<byte>(TalvoTorWebModelsPursesPseudoPurseFormatter.GetSpan_SupportedFeatures().Slice(1)))
          {
            supportedFeatures = resolver.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorWebModelsPursesPseudoPurse.SupportedFeaturesEnum>().Deserialize(ref reader, options);
            continue;
          }
          break;
      }
      // Unknown keys, or known lengths whose bytes differ, have their values consumed here so that
      // the loop stays aligned on key/value pairs.
      reader.Skip();
    }
    // The constructor's order, with systemId first and supportedFeatures seventh, differs from
    // both the write order and the locals above. Match each argument by name, not position, when
    // editing.
    global::IO.Swagger.Model.TalvoTorWebModelsPursesPseudoPurse pseudoPurse = new global::IO.Swagger.Model.TalvoTorWebModelsPursesPseudoPurse(systemId, amount, notes, purseName, currency, wmTypeId, supportedFeatures, maxSendAmount, minSendAmount, wmzAmount, canDelete, attributes);
    // Restores the depth raised by DepthStep after the whole map has been consumed.
    --reader.Depth;
    return pseudoPurse;
  }

  /// <summary>
  /// Each GetSpan_ returns an encoded key made of a header byte followed by the key bytes.
  /// Serialize emits it verbatim. In this file Deserialize uses it only for the Attributes and
  /// SupportedFeatures keys, which are compared directly; the other keys are matched by packed
  /// constants that must change along with these bytes.
  /// </summary>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  private static ReadOnlySpan<byte> GetSpan_SupportedFeatures()
  {
    return (ReadOnlySpan<byte>) new byte[18]
    {
      (byte) 177,
      (byte) 83,
      (byte) 117,
      (byte) 112,
      (byte) 112,
      (byte) 111,
      (byte) 114,
      (byte) 116,
      (byte) 101,
      (byte) 100,
      (byte) 70,
      (byte) 101,
      (byte) 97,
      (byte) 116,
      (byte) 117,
      (byte) 114,
      (byte) 101,
      (byte) 115
    };
  }

  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  private static ReadOnlySpan<byte> GetSpan_SystemId()
  {
    return (ReadOnlySpan<byte>) new byte[9]
    {
      (byte) 168,
      (byte) 83,
      (byte) 121,
      (byte) 115,
      (byte) 116,
      (byte) 101,
      (byte) 109,
      (byte) 73,
      (byte) 100
    };
  }

  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  private static ReadOnlySpan<byte> GetSpan_Amount()
  {
    return (ReadOnlySpan<byte>) new byte[7]
    {
      (byte) 166,
      (byte) 65,
      (byte) 109,
      (byte) 111,
      (byte) 117,
      (byte) 110,
      (byte) 116
    };
  }

  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  private static ReadOnlySpan<byte> GetSpan_Notes()
  {
    return (ReadOnlySpan<byte>) new byte[6]
    {
      (byte) 165,
      (byte) 78,
      (byte) 111,
      (byte) 116,
      (byte) 101,
      (byte) 115
    };
  }

  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  private static ReadOnlySpan<byte> GetSpan_PurseName()
  {
    return (ReadOnlySpan<byte>) new byte[10]
    {
      (byte) 169,
      (byte) 80,
      (byte) 117,
      (byte) 114,
      (byte) 115,
      (byte) 101,
      (byte) 78,
      (byte) 97,
      (byte) 109,
      (byte) 101
    };
  }

  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  private static ReadOnlySpan<byte> GetSpan_Currency()
  {
    return (ReadOnlySpan<byte>) new byte[9]
    {
      (byte) 168,
      (byte) 67,
      (byte) 117,
      (byte) 114,
      (byte) 114,
      (byte) 101,
      (byte) 110,
      (byte) 99,
      (byte) 121
    };
  }

  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  private static ReadOnlySpan<byte> GetSpan_WmTypeId()
  {
    return (ReadOnlySpan<byte>) new byte[9]
    {
      (byte) 168,
      (byte) 87,
      (byte) 109,
      (byte) 84,
      (byte) 121,
      (byte) 112,
      (byte) 101,
      (byte) 73,
      (byte) 100
    };
  }

  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  private static ReadOnlySpan<byte> GetSpan_MaxSendAmount()
  {
    return (ReadOnlySpan<byte>) new byte[14]
    {
      (byte) 173,
      (byte) 77,
      (byte) 97,
      (byte) 120,
      (byte) 83,
      (byte) 101,
      (byte) 110,
      (byte) 100,
      (byte) 65,
      (byte) 109,
      (byte) 111,
      (byte) 117,
      (byte) 110,
      (byte) 116
    };
  }

  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  private static ReadOnlySpan<byte> GetSpan_MinSendAmount()
  {
    return (ReadOnlySpan<byte>) new byte[14]
    {
      (byte) 173,
      (byte) 77,
      (byte) 105,
      (byte) 110,
      (byte) 83,
      (byte) 101,
      (byte) 110,
      (byte) 100,
      (byte) 65,
      (byte) 109,
      (byte) 111,
      (byte) 117,
      (byte) 110,
      (byte) 116
    };
  }

  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  private static ReadOnlySpan<byte> GetSpan_WmzAmount()
  {
    return (ReadOnlySpan<byte>) new byte[10]
    {
      (byte) 169,
      (byte) 87,
      (byte) 109,
      (byte) 122,
      (byte) 65,
      (byte) 109,
      (byte) 111,
      (byte) 117,
      (byte) 110,
      (byte) 116
    };
  }

  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  private static ReadOnlySpan<byte> GetSpan_CanDelete()
  {
    return (ReadOnlySpan<byte>) new byte[10]
    {
      (byte) 169,
      (byte) 67,
      (byte) 97,
      (byte) 110,
      (byte) 68,
      (byte) 101,
      (byte) 108,
      (byte) 101,
      (byte) 116,
      (byte) 101
    };
  }

  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  private static ReadOnlySpan<byte> GetSpan_Attributes()
  {
    return (ReadOnlySpan<byte>) new byte[11]
    {
      (byte) 170,
      (byte) 65,
      (byte) 116,
      (byte) 116,
      (byte) 114,
      (byte) 105,
      (byte) 98,
      (byte) 117,
      (byte) 116,
      (byte) 101,
      (byte) 115
    };
  }
}
