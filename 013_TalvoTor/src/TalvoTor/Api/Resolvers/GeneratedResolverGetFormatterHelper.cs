using System;
using System.Collections.Generic;
using System.Linq;
using MessagePack;
using MessagePack.Formatters;
using MessagePack.Resolvers;

namespace TalvoTor.Api.Resolvers
{
    /// <summary>
    /// The formatter map of GeneratedResolver: every formatter under TalvoTor.Api.Formatters, by the
    /// type it writes. A model of this assembly with no formatter there is written by its
    /// [MessagePackObject] keys; enums (and nullable enums) go as numbers.
    /// </summary>
    internal static class GeneratedResolverGetFormatterHelper
    {
        private static readonly Dictionary<Type, Type> lookup = typeof(GeneratedResolverGetFormatterHelper).Assembly.GetTypes()
            .Where(t => t.Namespace != null && t.Namespace.StartsWith("TalvoTor.Api.Formatters") && !t.IsAbstract && !t.IsGenericTypeDefinition)
            .SelectMany(t => t.GetInterfaces()
                .Where(i => i.IsGenericType && i.GetGenericTypeDefinition() == typeof(IMessagePackFormatter<>))
                .Select(i => new KeyValuePair<Type, Type>(i.GetGenericArguments()[0], t)))
            .ToDictionary(x => x.Key, x => x.Value);

        internal static object GetFormatter(Type t)
        {
            if (lookup.TryGetValue(t, out var formatter))
                return Activator.CreateInstance(formatter);
            if (t.Assembly == typeof(GeneratedResolverGetFormatterHelper).Assembly && t.IsDefined(typeof(MessagePackObjectAttribute), false))
                return typeof(DynamicObjectResolver).GetMethod(nameof(IFormatterResolver.GetFormatter)).MakeGenericMethod(t).Invoke(DynamicObjectResolver.Instance, null);
            if (t.IsEnum)
                return Activator.CreateInstance(typeof(GenericEnumFormatter<>).MakeGenericType(t));
            var u = Nullable.GetUnderlyingType(t);
            if (u != null && u.IsEnum)
                return Activator.CreateInstance(typeof(StaticNullableFormatter<>).MakeGenericType(u), GetFormatter(u));
            return null;
        }
    }
}
