#pragma warning disable 1591

namespace App.Droid {
	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "13.2.1.111")]
	public class Resource {
		
		static Resource() {
			global::Android.Runtime.ResourceIdManager.UpdateIdValues();
		}
		
		public class Boolean {
			
			// aapt resource value: 0x7f010000
			public static int isTablet = 2130771968;
			
			static Boolean() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
		}
		
		public class Drawable {
			
			// aapt resource value: 0x7f020000
			public static int cards_amex = 2130837504;
			
			// aapt resource value: 0x7f020001
			public static int cards_dankort = 2130837505;
			
			// aapt resource value: 0x7f020002
			public static int cards_diners = 2130837506;
			
			// aapt resource value: 0x7f020003
			public static int cards_discover = 2130837507;
			
			// aapt resource value: 0x7f020004
			public static int cards_humo = 2130837508;
			
			// aapt resource value: 0x7f020005
			public static int cards_jcb = 2130837509;
			
			// aapt resource value: 0x7f020006
			public static int cards_maestro = 2130837510;
			
			// aapt resource value: 0x7f020007
			public static int cards_mastercard = 2130837511;
			
			// aapt resource value: 0x7f020008
			public static int cards_mir = 2130837512;
			
			// aapt resource value: 0x7f020009
			public static int cards_unionpay = 2130837513;
			
			// aapt resource value: 0x7f02000a
			public static int cards_unknown = 2130837514;
			
			// aapt resource value: 0x7f02000b
			public static int cards_uzcard = 2130837515;
			
			// aapt resource value: 0x7f02000c
			public static int cards_visa = 2130837516;
			
			// aapt resource value: 0x7f02000d
			public static int cards_visaelectron = 2130837517;
			
			// aapt resource value: 0x7f02000e
			public static int dropdownArrow = 2130837518;
			
			static Drawable() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
		}
		
		public class Xml {
			
			// aapt resource value: 0x7f030000
			public static int file_paths = 2130903040;
			
			// aapt resource value: 0x7f030001
			public static int nfc_tech_filter = 2130903041;
			
			static Xml() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
		}
	}
}
#pragma warning restore 1591
