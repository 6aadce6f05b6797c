#pragma warning disable 1591

namespace TelleTix {
	public partial class Resource {

		public partial class Styleable {
			
			private Styleable() {
			}
		}
		
		public partial class Xml {
			
			// aapt resource value: 0x7F140000
			public const int file_paths = 2132017152;
			
			// aapt resource value: 0x7F140001
			public const int image_share_filepaths = 2132017153;
			
			// aapt resource value: 0x7F140002
			public const int network_security_config = 2132017154;
			
			// aapt resource value: 0x7F140003
			public const int nfc_tech_filter = 2132017155;
			
			// aapt resource value: 0x7F140004
			public const int shortcuts = 2132017156;
			
			// aapt resource value: 0x7F140005
			public const int standalone_badge = 2132017157;
			
			// aapt resource value: 0x7F140006
			public const int standalone_badge_gravity_bottom_end = 2132017158;
			
			// aapt resource value: 0x7F140007
			public const int standalone_badge_gravity_bottom_start = 2132017159;
			
			// aapt resource value: 0x7F140008
			public const int standalone_badge_gravity_top_start = 2132017160;
			
			// aapt resource value: 0x7F140009
			public const int standalone_badge_offset = 2132017161;
			
			// aapt resource value: 0x7F14000A
			public const int widget = 2132017162;
			
			// aapt resource value: 0x7F14000B
			public const int xamarin_essentials_fileprovider_file_paths = 2132017163;
			
			static Xml() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Xml() {
			}
		}
	}
}
#pragma warning restore 1591
