using System;

namespace TelleTix.Pages
{
	/// <summary>
	/// Names the page that shows a view model; ViewFactory reads it from the view model's own
	/// class.
	/// </summary>
	[AttributeUsage(AttributeTargets.Class, Inherited = false)]
	public class RegisterViewAttribite : Attribute
	{
		public RegisterViewAttribite(Type viewType)
		{
			ViewType = viewType;
		}

		public Type ViewType { get; }
	}
}
