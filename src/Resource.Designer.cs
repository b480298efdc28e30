#pragma warning disable 1591

namespace LANBEREX.BlueScreen.Android {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "1.0.0.0")]
    public class Resource {
        static Resource() {
            global::Android.Runtime.ResourceIdManager.UpdateIdValues();
        }
        
        public static void UpdateIdValues() {
        }
        
        public class Array {
            
            // aapt resource value: 0x7f040000
            public const int secondsForShow = 2130968576;
            
            static Array() {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            
            private Array() {
            }
        }
        
        public class Attribute {
            static Attribute() {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            
            private Attribute() {
            }
        }
        
        public class Drawable {
            
            // aapt resource value: 0x7f020000
            public const int Icon = 2130837504;
            
            // aapt resource value: 0x7f020001
            public const int linux = 2130837505;
            
            // aapt resource value: 0x7f020002
            public const int mainbg = 2130837506;
            
            // aapt resource value: 0x7f020003
            public const int windows2000 = 2130837507;
            
            // aapt resource value: 0x7f020004
            public const int windows7 = 2130837508;
            
            // aapt resource value: 0x7f020005
            public const int windows8 = 2130837509;
            
            // aapt resource value: 0x7f020006
            public const int windows95 = 2130837510;
            
            static Drawable() {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            
            private Drawable() {
            }
        }
        
        public class Id {
            
            // aapt resource value: 0x7f05000a
            public const int ShowLabelTextView = 2131034122;
            
            // aapt resource value: 0x7f05000d
            public const int ShowScreenButton = 2131034125;
            
            // aapt resource value: 0x7f05000f
            public const int adView = 2131034127;
            
            // aapt resource value: 0x7f05000e
            public const int infoTextView = 2131034126;
            
            // aapt resource value: 0x7f050009
            public const int linearLayout1 = 2131034121;
            
            // aapt resource value: 0x7f050000
            public const int linearLayout2 = 2131034112;
            
            // aapt resource value: 0x7f050008
            public const int lnxRadioButton = 2131034120;
            
            // aapt resource value: 0x7f050010
            public const int mainLayout = 2131034128;
            
            // aapt resource value: 0x7f050003
            public const int osRadioButtons = 2131034115;
            
            // aapt resource value: 0x7f05000b
            public const int secondsSpinner = 2131034123;
            
            // aapt resource value: 0x7f050002
            public const int styleTextView = 2131034114;
            
            // aapt resource value: 0x7f05000c
            public const int textView4 = 2131034124;
            
            // aapt resource value: 0x7f050001
            public const int titleTextView = 2131034113;
            
            // aapt resource value: 0x7f050005
            public const int win20RadioButton = 2131034117;
            
            // aapt resource value: 0x7f050006
            public const int win7RadioButton = 2131034118;
            
            // aapt resource value: 0x7f050007
            public const int win8RadioButton = 2131034119;
            
            // aapt resource value: 0x7f050004
            public const int win95RadioButton = 2131034116;
            
            static Id() {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            
            private Id() {
            }
        }
        
        public class Layout {
            
            // aapt resource value: 0x7f030000
            public const int Main = 2130903040;
            
            // aapt resource value: 0x7f030001
            public const int ShowScreenLayout = 2130903041;
            
            static Layout() {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            
            private Layout() {
            }
        }
    }
}
#pragma warning restore 1591
