#pragma warning disable 1591

namespace TelleTix {
	public partial class Resource {

		public partial class Style {
			
			public const int ThemeOverlayDark = 2131951616;
			
			static Style() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Style() {
			}
		}
	}
}
#pragma warning restore 1591
