namespace External.Properties {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("External.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }
        
        internal static global::System.Drawing.Bitmap close {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("close"))); }
        }
        
        internal static global::System.Drawing.Bitmap icon_error {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("icon_error"))); }
        }
        
        internal static global::System.Drawing.Bitmap icon_info {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("icon_info"))); }
        }
        
        internal static global::System.Drawing.Bitmap icon_warning {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("icon_warning"))); }
        }
    }
}
