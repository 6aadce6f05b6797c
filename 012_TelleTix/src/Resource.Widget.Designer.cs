#pragma warning disable 1591

namespace TelleTix {
	// The ids of the widget's layout (Resources/layout/widget.xml) and of the views it sets, in
	// aapt's numbering (0x7F0A ids, 0x7F0D layouts).
	public partial class Resource {

		public partial class Id {

			// aapt resource value: 0x7F0A0000
			public const int widget_root = 2131361792;

			// aapt resource value: 0x7F0A0001
			public const int widget_balances = 2131361793;

			private Id() {
			}
		}

		public partial class Layout {

			// aapt resource value: 0x7F0D0000
			public const int widget = 2131558400;

			private Layout() {
			}
		}
	}
}
#pragma warning restore 1591
