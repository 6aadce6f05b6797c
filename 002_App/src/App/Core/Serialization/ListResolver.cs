/*
 * MessagePack resolver that supplies formatters only for List<T> and Dictionary<K,V>, and returns
 * null for every other type so that the caller can fall back to other resolvers. Each formatter is
 * built by reflection once and reused. A per-type static generic cache sits in front of a shared
 * concurrent map.
 */
using MessagePack;
using MessagePack.Formatters;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace App.Core.Serialization
{
	public sealed class ListResolver : IFormatterResolver
	{
		public static readonly IFormatterResolver Instance = new ListResolver();

		/// <summary>
		/// Reads the static field of FormatterCache&lt;T&gt;; its static constructor runs once per
		/// T, so the lookup below happens at most once per closed type.
		/// </summary>
		public IMessagePackFormatter<T> GetFormatter<T>() 
			=> FormatterCache<T>.formatter;

		static class FormatterCache<T>
		{
			public static readonly IMessagePackFormatter<T> formatter;

			static FormatterCache()
			{
				formatter = (IMessagePackFormatter<T>)ListResolverGetFormatterHelper.GetFormatter(typeof(T));
			}
		}

		internal static class ListResolverGetFormatterHelper
		{
			static readonly ConcurrentDictionary<Type, object> FormatterMap = new ConcurrentDictionary<Type, object>();

			internal static object GetFormatter(Type t)
			{
				// A cache hit skips reflection; only non-null formatters are ever stored, so
				// unsupported types are re-checked on each call here.
				if (FormatterMap.TryGetValue(t, out object formatter))
				{
					return formatter;
				}

				formatter = TryCreate(t);

				if (formatter != null)
				{
					FormatterMap.TryAdd(t, formatter);
				}

				return formatter;
			}

			static object TryCreate(Type t)
			{
				if (t.IsConstructedGenericType)
				{
					var def = t.GetGenericTypeDefinition();
					if (def == typeof(List<>))
					{
						// For example, List<int> yields ListFormatter<int>, and Dictionary<string,
						// int> yields DictionaryFormatter<string, int>.
						return Create(t, typeof(ListFormatter<>));
					}
					if (def == typeof(Dictionary<,>))
					{
						return Create(t, typeof(DictionaryFormatter<,>));
					}
				}

				return null;
			}

			[MethodImpl(MethodImplOptions.AggressiveInlining)]
			static object Create(Type t, Type ft)
			{
				// Closes the formatter definition over the same type arguments and calls its
				// parameterless constructor.
				return Activator.CreateInstance(ft.MakeGenericType(t.GenericTypeArguments));
			}
		}
	}
}
