namespace RoadMarkings.Properties {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "18.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal partial class Resources {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("RoadMarkings.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        internal static System.Drawing.Bitmap AM_01N {
            get {
                object obj = ResourceManager.GetObject("AM_01N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap AM_02 {
            get {
                object obj = ResourceManager.GetObject("AM_02", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap AM_03 {
            get {
                object obj = ResourceManager.GetObject("AM_03", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap AM_04 {
            get {
                object obj = ResourceManager.GetObject("AM_04", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap AM_05 {
            get {
                object obj = ResourceManager.GetObject("AM_05", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap AM_06N {
            get {
                object obj = ResourceManager.GetObject("AM_06N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap AM_07N {
            get {
                object obj = ResourceManager.GetObject("AM_07N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap AM_08 {
            get {
                object obj = ResourceManager.GetObject("AM_08", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap AM_09 {
            get {
                object obj = ResourceManager.GetObject("AM_09", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap AM_10 {
            get {
                object obj = ResourceManager.GetObject("AM_10", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap AM_11 {
            get {
                object obj = ResourceManager.GetObject("AM_11", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap AM_12 {
            get {
                object obj = ResourceManager.GetObject("AM_12", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap AM_13 {
            get {
                object obj = ResourceManager.GetObject("AM_13", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap AM_14 {
            get {
                object obj = ResourceManager.GetObject("AM_14", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap AM_15 {
            get {
                object obj = ResourceManager.GetObject("AM_15", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap AM_16 {
            get {
                object obj = ResourceManager.GetObject("AM_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap AM_17 {
            get {
                object obj = ResourceManager.GetObject("AM_17", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap AM_18 {
            get {
                object obj = ResourceManager.GetObject("AM_18", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap AM_19 {
            get {
                object obj = ResourceManager.GetObject("AM_19", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap AM_20 {
            get {
                object obj = ResourceManager.GetObject("AM_20", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap AM_21 {
            get {
                object obj = ResourceManager.GetObject("AM_21", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap AM_22 {
            get {
                object obj = ResourceManager.GetObject("AM_22", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap AM_23 {
            get {
                object obj = ResourceManager.GetObject("AM_23", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap AM_24 {
            get {
                object obj = ResourceManager.GetObject("AM_24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap AM3 {
            get {
                object obj = ResourceManager.GetObject("AM3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap BM_01 {
            get {
                object obj = ResourceManager.GetObject("BM_01", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap BM_02 {
            get {
                object obj = ResourceManager.GetObject("BM_02", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap BM_03 {
            get {
                object obj = ResourceManager.GetObject("BM_03", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap BM_04 {
            get {
                object obj = ResourceManager.GetObject("BM_04", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap BM_05 {
            get {
                object obj = ResourceManager.GetObject("BM_05", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap BM_06 {
            get {
                object obj = ResourceManager.GetObject("BM_06", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap BM_07 {
            get {
                object obj = ResourceManager.GetObject("BM_07", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap BM_08 {
            get {
                object obj = ResourceManager.GetObject("BM_08", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap BM2 {
            get {
                object obj = ResourceManager.GetObject("BM2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap DM_01 {
            get {
                object obj = ResourceManager.GetObject("DM_01", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap DM_02 {
            get {
                object obj = ResourceManager.GetObject("DM_02", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap DM_03 {
            get {
                object obj = ResourceManager.GetObject("DM_03", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap DM_04 {
            get {
                object obj = ResourceManager.GetObject("DM_04", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap DM_05 {
            get {
                object obj = ResourceManager.GetObject("DM_05", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap DM_06 {
            get {
                object obj = ResourceManager.GetObject("DM_06", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap DM_07 {
            get {
                object obj = ResourceManager.GetObject("DM_07", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap DM_08 {
            get {
                object obj = ResourceManager.GetObject("DM_08", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap DM_09 {
            get {
                object obj = ResourceManager.GetObject("DM_09", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap DM_10 {
            get {
                object obj = ResourceManager.GetObject("DM_10", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap DM_11 {
            get {
                object obj = ResourceManager.GetObject("DM_11", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap DM_12 {
            get {
                object obj = ResourceManager.GetObject("DM_12", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap DM_13 {
            get {
                object obj = ResourceManager.GetObject("DM_13", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap DM_14 {
            get {
                object obj = ResourceManager.GetObject("DM_14", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap DM_15 {
            get {
                object obj = ResourceManager.GetObject("DM_15", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap DM_16 {
            get {
                object obj = ResourceManager.GetObject("DM_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap DM_17 {
            get {
                object obj = ResourceManager.GetObject("DM_17", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap DM_18 {
            get {
                object obj = ResourceManager.GetObject("DM_18", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap DM_19 {
            get {
                object obj = ResourceManager.GetObject("DM_19", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap DM_20 {
            get {
                object obj = ResourceManager.GetObject("DM_20", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap DM_21 {
            get {
                object obj = ResourceManager.GetObject("DM_21", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap DM_22 {
            get {
                object obj = ResourceManager.GetObject("DM_22", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap DM1 {
            get {
                object obj = ResourceManager.GetObject("DM1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap FM_01 {
            get {
                object obj = ResourceManager.GetObject("FM_01", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap FM_02 {
            get {
                object obj = ResourceManager.GetObject("FM_02", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap FM_03 {
            get {
                object obj = ResourceManager.GetObject("FM_03", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap FM_04 {
            get {
                object obj = ResourceManager.GetObject("FM_04", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap FM_05 {
            get {
                object obj = ResourceManager.GetObject("FM_05", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap FM_06 {
            get {
                object obj = ResourceManager.GetObject("FM_06", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap FM_07 {
            get {
                object obj = ResourceManager.GetObject("FM_07", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap FM_08 {
            get {
                object obj = ResourceManager.GetObject("FM_08", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap FM_09 {
            get {
                object obj = ResourceManager.GetObject("FM_09", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap FM_10 {
            get {
                object obj = ResourceManager.GetObject("FM_10", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap FM_11 {
            get {
                object obj = ResourceManager.GetObject("FM_11", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap FM_12 {
            get {
                object obj = ResourceManager.GetObject("FM_12", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap FM_13 {
            get {
                object obj = ResourceManager.GetObject("FM_13", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap FM_14 {
            get {
                object obj = ResourceManager.GetObject("FM_14", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap FM_15 {
            get {
                object obj = ResourceManager.GetObject("FM_15", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap FM_16 {
            get {
                object obj = ResourceManager.GetObject("FM_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap FM_17 {
            get {
                object obj = ResourceManager.GetObject("FM_17", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap FM_18 {
            get {
                object obj = ResourceManager.GetObject("FM_18", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap FM_19 {
            get {
                object obj = ResourceManager.GetObject("FM_19", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap FM_20 {
            get {
                object obj = ResourceManager.GetObject("FM_20", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap HM_01 {
            get {
                object obj = ResourceManager.GetObject("HM_01", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap HM_02 {
            get {
                object obj = ResourceManager.GetObject("HM_02", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap HM_03 {
            get {
                object obj = ResourceManager.GetObject("HM_03", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap HM_04 {
            get {
                object obj = ResourceManager.GetObject("HM_04", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap HM_05 {
            get {
                object obj = ResourceManager.GetObject("HM_05", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap HM_06 {
            get {
                object obj = ResourceManager.GetObject("HM_06", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap HM_07 {
            get {
                object obj = ResourceManager.GetObject("HM_07", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap HM_08 {
            get {
                object obj = ResourceManager.GetObject("HM_08", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap HM_09 {
            get {
                object obj = ResourceManager.GetObject("HM_09", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap HM_10 {
            get {
                object obj = ResourceManager.GetObject("HM_10", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap HM_11 {
            get {
                object obj = ResourceManager.GetObject("HM_11", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap HM_12 {
            get {
                object obj = ResourceManager.GetObject("HM_12", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap HM_13 {
            get {
                object obj = ResourceManager.GetObject("HM_13", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap HM_14 {
            get {
                object obj = ResourceManager.GetObject("HM_14", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap HM_15 {
            get {
                object obj = ResourceManager.GetObject("HM_15", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap HM_16 {
            get {
                object obj = ResourceManager.GetObject("HM_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap HM_17 {
            get {
                object obj = ResourceManager.GetObject("HM_17", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap HM_18 {
            get {
                object obj = ResourceManager.GetObject("HM_18", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap HM_19 {
            get {
                object obj = ResourceManager.GetObject("HM_19", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap HM_20 {
            get {
                object obj = ResourceManager.GetObject("HM_20", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap HM_21 {
            get {
                object obj = ResourceManager.GetObject("HM_21", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap HM_22 {
            get {
                object obj = ResourceManager.GetObject("HM_22", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap HM_23 {
            get {
                object obj = ResourceManager.GetObject("HM_23", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap HM_24 {
            get {
                object obj = ResourceManager.GetObject("HM_24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap HM_25 {
            get {
                object obj = ResourceManager.GetObject("HM_25", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap HM_26 {
            get {
                object obj = ResourceManager.GetObject("HM_26", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap HM_27 {
            get {
                object obj = ResourceManager.GetObject("HM_27", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap HM_28 {
            get {
                object obj = ResourceManager.GetObject("HM_28", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap HM3 {
            get {
                object obj = ResourceManager.GetObject("HM3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap LM_01 {
            get {
                object obj = ResourceManager.GetObject("LM_01", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap LM_02 {
            get {
                object obj = ResourceManager.GetObject("LM_02", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap LM_03 {
            get {
                object obj = ResourceManager.GetObject("LM_03", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap LM_04 {
            get {
                object obj = ResourceManager.GetObject("LM_04", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap LM_05 {
            get {
                object obj = ResourceManager.GetObject("LM_05", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap LM_06 {
            get {
                object obj = ResourceManager.GetObject("LM_06", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap LM_07 {
            get {
                object obj = ResourceManager.GetObject("LM_07", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap LM_08 {
            get {
                object obj = ResourceManager.GetObject("LM_08", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap LM_09 {
            get {
                object obj = ResourceManager.GetObject("LM_09", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap LM_10 {
            get {
                object obj = ResourceManager.GetObject("LM_10", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap LM_11 {
            get {
                object obj = ResourceManager.GetObject("LM_11", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap LM_12 {
            get {
                object obj = ResourceManager.GetObject("LM_12", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap LM_13 {
            get {
                object obj = ResourceManager.GetObject("LM_13", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap LM_14 {
            get {
                object obj = ResourceManager.GetObject("LM_14", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap LM_15 {
            get {
                object obj = ResourceManager.GetObject("LM_15", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap LM_16 {
            get {
                object obj = ResourceManager.GetObject("LM_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap LM_17 {
            get {
                object obj = ResourceManager.GetObject("LM_17", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap LM_18 {
            get {
                object obj = ResourceManager.GetObject("LM_18", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap LM_19 {
            get {
                object obj = ResourceManager.GetObject("LM_19", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap LM_20 {
            get {
                object obj = ResourceManager.GetObject("LM_20", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap LM_21 {
            get {
                object obj = ResourceManager.GetObject("LM_21", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap LM_22 {
            get {
                object obj = ResourceManager.GetObject("LM_22", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap LM_23 {
            get {
                object obj = ResourceManager.GetObject("LM_23", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap LM_24 {
            get {
                object obj = ResourceManager.GetObject("LM_24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap LM_25 {
            get {
                object obj = ResourceManager.GetObject("LM_25", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap LM_26 {
            get {
                object obj = ResourceManager.GetObject("LM_26", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap LM_27 {
            get {
                object obj = ResourceManager.GetObject("LM_27", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap LM_28 {
            get {
                object obj = ResourceManager.GetObject("LM_28", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap LM_29 {
            get {
                object obj = ResourceManager.GetObject("LM_29", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap LM_30 {
            get {
                object obj = ResourceManager.GetObject("LM_30", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap LM_31 {
            get {
                object obj = ResourceManager.GetObject("LM_31", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap LM3 {
            get {
                object obj = ResourceManager.GetObject("LM3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Sample {
            get {
                object obj = ResourceManager.GetObject("Sample", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap TM_01 {
            get {
                object obj = ResourceManager.GetObject("TM_01", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap TM_02 {
            get {
                object obj = ResourceManager.GetObject("TM_02", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap TM_03 {
            get {
                object obj = ResourceManager.GetObject("TM_03", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap TM_04 {
            get {
                object obj = ResourceManager.GetObject("TM_04", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap TM_05 {
            get {
                object obj = ResourceManager.GetObject("TM_05", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap TM_06 {
            get {
                object obj = ResourceManager.GetObject("TM_06", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap TM_07 {
            get {
                object obj = ResourceManager.GetObject("TM_07", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap TM_08 {
            get {
                object obj = ResourceManager.GetObject("TM_08", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
