#pragma warning disable 1591

namespace App.Core
{
	[System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "13.2.1.111")]
	public partial class Resource
	{
		public partial class Attribute
		{
			public static int actionBarSize = 2130968576;

			private Attribute()
			{
			}
		}

		public partial class ClrString
		{
			private ClrString()
			{
			}
		}

		public partial class Style
		{
			
			private Style()
			{
			}
		}
	}
}
#pragma warning restore 1591
