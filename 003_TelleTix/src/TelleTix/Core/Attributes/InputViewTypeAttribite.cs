using System;
using System.Collections.Concurrent;
using System.Reflection;
using Xamarin.Forms;

namespace TelleTix.Core.Attributes
{
	/// <summary>
	/// Names the view that shows a form field type. An app can replace the view of a field type
	/// with AddOverride; a field type with neither an override nor its own attribute takes the
	/// view of its nearest base type that has one.
	/// </summary>
	[AttributeUsage(AttributeTargets.Class, Inherited = false)]
	public class InputViewTypeAttribite : Attribute
	{
		private static readonly ConcurrentDictionary<Type, Type> Overrides = new ConcurrentDictionary<Type, Type>();

		public InputViewTypeAttribite(Type viewType)
		{
			ViewType = viewType;
		}

		public Type ViewType { get; }

		public static void AddOverride(Type fieldType, Type viewType)
		{
			Overrides[fieldType] = viewType;
		}

		public static Type GetViewType(Type fieldType)
		{
			for (var t = fieldType; t != null; t = t.GetTypeInfo().BaseType)
			{
				if (Overrides.TryGetValue(t, out var viewType))
				{
					return viewType;
				}

				var attr = t.GetTypeInfo().GetCustomAttribute<InputViewTypeAttribite>(false);
				if (attr != null)
				{
					return attr.ViewType;
				}
			}

			throw new InvalidOperationException($"No input view for field {fieldType}");
		}

		public static View CreateViewForField(Type fieldType)
		{
			return (View)Activator.CreateInstance(GetViewType(fieldType));
		}
	}
}
