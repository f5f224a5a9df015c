namespace JALREVEX.Plugins.ContactlessCardConfigTabFeature.Resources {
    using System;
    
    
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class ContactlessCardConfigResource {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal ContactlessCardConfigResource() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("JALREVEX.Plugins.ContactlessCardConfigTabFeature.Resources.ContactlessCardConfigResource", typeof(ContactlessCardConfigResource).Assembly);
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
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Failed to retrieve parameter .
        /// </summary>
        public static string ERRMSG_FAILED_TO_RETRIEVE_KEY {
            get {
                return ResourceManager.GetString("ERRMSG_FAILED_TO_RETRIEVE_KEY", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Failed to set parameter .
        /// </summary>
        public static string ERRMSG_FAILED_TO_SET_KEY {
            get {
                return ResourceManager.GetString("ERRMSG_FAILED_TO_SET_KEY", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Failed.
        /// </summary>
        public static string FAILED {
            get {
                return ResourceManager.GetString("FAILED", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Contactless Security.
        /// </summary>
        public static string GROUP_BUTTON {
            get {
                return ResourceManager.GetString("GROUP_BUTTON", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Contactless Card.
        /// </summary>
        public static string GROUP_HEADER_CONTACTLESS_CONFIGURATION {
            get {
                return ResourceManager.GetString("GROUP_HEADER_CONTACTLESS_CONFIGURATION", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Read.
        /// </summary>
        public static string READ {
            get {
                return ResourceManager.GetString("READ", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Settings.
        /// </summary>
        public static string SETTINGS {
            get {
                return ResourceManager.GetString("SETTINGS", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Success.
        /// </summary>
        public static string SUCCESS {
            get {
                return ResourceManager.GetString("SUCCESS", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Write.
        /// </summary>
        public static string WRITE {
            get {
                return ResourceManager.GetString("WRITE", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to No CSN.
        /// </summary>
        public static string No_CSN {
            get {
                return ResourceManager.GetString("No_CSN", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Standard CSN.
        /// </summary>
        public static string Standard_CSN {
            get {
                return ResourceManager.GetString("Standard_CSN", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Reverse CSN.
        /// </summary>
        public static string Reverse_CSN {
            get {
                return ResourceManager.GetString("Reverse_CSN", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Binary ID.
        /// </summary>
        public static string Binary_ID {
            get {
                return ResourceManager.GetString("Binary_ID", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Legacy CSN.
        /// </summary>
        public static string Legacy_CSN {
            get {
                return ResourceManager.GetString("Legacy_CSN", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to HID card number.
        /// </summary>
        public static string HID_Card_Number {
            get {
                return ResourceManager.GetString("HID_Card_Number", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to HID reverse CSN.
        /// </summary>
        public static string HID_Reverse_CSN {
            get {
                return ResourceManager.GetString("HID_Reverse_CSN", resourceCulture);
            }
        }
    }
}
