namespace RuTast.Properties {
    /// <summary>
    /// A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal Resources() {
        }

        /// <summary>
        /// Returns the cached ResourceManager instance used by this class.
        /// </summary>
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("RuTast.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        /// <summary>
        /// Overrides the current thread's CurrentUICulture property for all
        /// resource lookups using this strongly typed resource class.
        /// </summary>
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        internal static string InternetOrderingInformation {
            get {
                return ResourceManager.GetString("InternetOrderingInformation", resourceCulture);
            }
        }

        internal static string InternetRuTast {
            get {
                return ResourceManager.GetString("InternetRuTast", resourceCulture);
            }
        }

        internal static string wrongLicenseCode {
            get {
                return ResourceManager.GetString("wrongLicenseCode", resourceCulture);
            }
        }

        internal static string FileWasNotFound {
            get {
                return ResourceManager.GetString("FileWasNotFound", resourceCulture);
            }
        }

        internal static global::System.Drawing.Bitmap FileNew {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("FileNew", resourceCulture)));
            }
        }

        internal static global::System.Drawing.Bitmap FileOpen {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("FileOpen", resourceCulture)));
            }
        }

        internal static global::System.Drawing.Bitmap FileSave {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("FileSave", resourceCulture)));
            }
        }

        internal static global::System.Drawing.Bitmap FilePrint {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("FilePrint", resourceCulture)));
            }
        }

        internal static global::System.Drawing.Bitmap FilePrintPreview {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("FilePrintPreview", resourceCulture)));
            }
        }

        internal static global::System.Drawing.Bitmap EditCut {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("EditCut", resourceCulture)));
            }
        }

        internal static global::System.Drawing.Bitmap EditCopy {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("EditCopy", resourceCulture)));
            }
        }

        internal static global::System.Drawing.Bitmap EditPaste {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("EditPaste", resourceCulture)));
            }
        }

        internal static global::System.Drawing.Bitmap EditUndo {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("EditUndo", resourceCulture)));
            }
        }

        internal static global::System.Drawing.Bitmap EditRedo {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("EditRedo", resourceCulture)));
            }
        }

        internal static global::System.Drawing.Bitmap FormatFont {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("FormatFont", resourceCulture)));
            }
        }

        internal static global::System.Drawing.Bitmap FontBullets {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("FontBullets", resourceCulture)));
            }
        }

        internal static global::System.Drawing.Bitmap Tools {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("Tools", resourceCulture)));
            }
        }

        internal static global::System.Drawing.Bitmap FontBold {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("FontBold", resourceCulture)));
            }
        }

        internal static global::System.Drawing.Bitmap FontItalic {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("FontItalic", resourceCulture)));
            }
        }

        internal static global::System.Drawing.Bitmap FontUnderline {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("FontUnderline", resourceCulture)));
            }
        }

        internal static global::System.Drawing.Bitmap FontColor {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("FontColor", resourceCulture)));
            }
        }
    }
}
