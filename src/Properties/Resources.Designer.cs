namespace MstRecord.Properties {
    
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal Resources() {
        }
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("MstRecord.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }
        
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        internal static global::System.Drawing.Bitmap splash {
            get {
                object obj = ResourceManager.GetObject("splash", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap char_white_0 {
            get {
                object obj = ResourceManager.GetObject("char_white_0", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap char_white_1 {
            get {
                object obj = ResourceManager.GetObject("char_white_1", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap char_white_2 {
            get {
                object obj = ResourceManager.GetObject("char_white_2", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap char_white_3 {
            get {
                object obj = ResourceManager.GetObject("char_white_3", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap char_white_4 {
            get {
                object obj = ResourceManager.GetObject("char_white_4", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap char_white_5 {
            get {
                object obj = ResourceManager.GetObject("char_white_5", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap char_white_6 {
            get {
                object obj = ResourceManager.GetObject("char_white_6", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap char_white_7 {
            get {
                object obj = ResourceManager.GetObject("char_white_7", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap char_white_8 {
            get {
                object obj = ResourceManager.GetObject("char_white_8", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap char_white_9 {
            get {
                object obj = ResourceManager.GetObject("char_white_9", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap char_white_No {
            get {
                object obj = ResourceManager.GetObject("char_white_No", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap char_large_0 {
            get {
                object obj = ResourceManager.GetObject("char_large_0", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap char_large_1 {
            get {
                object obj = ResourceManager.GetObject("char_large_1", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap char_large_2 {
            get {
                object obj = ResourceManager.GetObject("char_large_2", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap char_large_3 {
            get {
                object obj = ResourceManager.GetObject("char_large_3", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap char_large_4 {
            get {
                object obj = ResourceManager.GetObject("char_large_4", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap char_large_5 {
            get {
                object obj = ResourceManager.GetObject("char_large_5", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap char_large_6 {
            get {
                object obj = ResourceManager.GetObject("char_large_6", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap char_large_7 {
            get {
                object obj = ResourceManager.GetObject("char_large_7", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap char_large_8 {
            get {
                object obj = ResourceManager.GetObject("char_large_8", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap char_large_9 {
            get {
                object obj = ResourceManager.GetObject("char_large_9", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap char_large_dot {
            get {
                object obj = ResourceManager.GetObject("char_large_dot", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap char_large_hif {
            get {
                object obj = ResourceManager.GetObject("char_large_hif", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap char_mid_0 {
            get {
                object obj = ResourceManager.GetObject("char_mid_0", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap char_mid_1 {
            get {
                object obj = ResourceManager.GetObject("char_mid_1", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap char_mid_2 {
            get {
                object obj = ResourceManager.GetObject("char_mid_2", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap char_mid_3 {
            get {
                object obj = ResourceManager.GetObject("char_mid_3", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap char_mid_4 {
            get {
                object obj = ResourceManager.GetObject("char_mid_4", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap char_mid_5 {
            get {
                object obj = ResourceManager.GetObject("char_mid_5", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap char_mid_6 {
            get {
                object obj = ResourceManager.GetObject("char_mid_6", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap char_mid_7 {
            get {
                object obj = ResourceManager.GetObject("char_mid_7", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap char_mid_8 {
            get {
                object obj = ResourceManager.GetObject("char_mid_8", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap char_mid_9 {
            get {
                object obj = ResourceManager.GetObject("char_mid_9", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap char_mid_dot {
            get {
                object obj = ResourceManager.GetObject("char_mid_dot", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap char_mid_hif {
            get {
                object obj = ResourceManager.GetObject("char_mid_hif", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap char_small_0 {
            get {
                object obj = ResourceManager.GetObject("char_small_0", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap char_small_1 {
            get {
                object obj = ResourceManager.GetObject("char_small_1", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap char_small_2 {
            get {
                object obj = ResourceManager.GetObject("char_small_2", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap char_small_3 {
            get {
                object obj = ResourceManager.GetObject("char_small_3", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap char_small_4 {
            get {
                object obj = ResourceManager.GetObject("char_small_4", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap char_small_5 {
            get {
                object obj = ResourceManager.GetObject("char_small_5", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap char_small_6 {
            get {
                object obj = ResourceManager.GetObject("char_small_6", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap char_small_7 {
            get {
                object obj = ResourceManager.GetObject("char_small_7", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap char_small_8 {
            get {
                object obj = ResourceManager.GetObject("char_small_8", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap char_small_9 {
            get {
                object obj = ResourceManager.GetObject("char_small_9", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap char_small_dot {
            get {
                object obj = ResourceManager.GetObject("char_small_dot", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap char_small_hif {
            get {
                object obj = ResourceManager.GetObject("char_small_hif", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap _1W {
            get {
                object obj = ResourceManager.GetObject("_1W", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap _3W {
            get {
                object obj = ResourceManager.GetObject("_3W", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap _5W {
            get {
                object obj = ResourceManager.GetObject("_5W", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap _3I {
            get {
                object obj = ResourceManager.GetObject("_3I", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap _4I {
            get {
                object obj = ResourceManager.GetObject("_4I", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap _5I {
            get {
                object obj = ResourceManager.GetObject("_5I", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap _6I {
            get {
                object obj = ResourceManager.GetObject("_6I", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap _7I {
            get {
                object obj = ResourceManager.GetObject("_7I", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap _8I {
            get {
                object obj = ResourceManager.GetObject("_8I", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap _9I {
            get {
                object obj = ResourceManager.GetObject("_9I", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap W {
            get {
                object obj = ResourceManager.GetObject("W", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap U1 {
            get {
                object obj = ResourceManager.GetObject("U1", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap U2 {
            get {
                object obj = ResourceManager.GetObject("U2", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap U3 {
            get {
                object obj = ResourceManager.GetObject("U3", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap nice_shot {
            get {
                object obj = ResourceManager.GetObject("nice_shot", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap mask {
            get {
                object obj = ResourceManager.GetObject("mask", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap meas_on {
            get {
                object obj = ResourceManager.GetObject("meas_on", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap meas_off {
            get {
                object obj = ResourceManager.GetObject("meas_off", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
    }
}
