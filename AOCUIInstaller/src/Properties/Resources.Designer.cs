namespace AOC_UI_Installer.Properties {
    using System;
    
    
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("AOC_UI_Installer.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string: the install rules of Corruption 1.2.4.
        /// </summary>
        internal static string CORUI_1_2_4 {
            get {
                return ResourceManager.GetString("CORUI_1_2_4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string: the install rules of Corruption 1.2.5.
        /// </summary>
        internal static string CorUI_1_2_5 {
            get {
                return ResourceManager.GetString("CorUI_1_2_5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string: the install rules of Inspiration 1.13.
        /// </summary>
        internal static string Inspiration_1_13 {
            get {
                return ResourceManager.GetString("Inspiration_1_13", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string: the install rules of Inspiration 1.14.
        /// </summary>
        internal static string Inspiration_1_14 {
            get {
                return ResourceManager.GetString("Inspiration_1_14", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string: the install rules of Plagued 1.7.
        /// </summary>
        internal static string PlaguedUI_1_7 {
            get {
                return ResourceManager.GetString("PlaguedUI_1_7", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string: the install rules of Plagued 1.8.
        /// </summary>
        internal static string PlaguedUI_1_8 {
            get {
                return ResourceManager.GetString("PlaguedUI_1_8", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string: the install rules of Mirage 1.72.
        /// </summary>
        internal static string MirageUI1_72 {
            get {
                return ResourceManager.GetString("MirageUI1_72", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string: the install rules of DemonOz 1.2.5.
        /// </summary>
        internal static string DemonUI1_2_5 {
            get {
                return ResourceManager.GetString("DemonUI1_2_5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string: the install rules of FuriA 1.75.
        /// </summary>
        internal static string FuryA1_75 {
            get {
                return ResourceManager.GetString("FuryA1_75", resourceCulture);
            }
        }
    }
}
