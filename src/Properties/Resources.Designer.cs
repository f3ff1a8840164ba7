namespace SyleLia.Properties {
    using System;
    
    
    /// <summary>
    ///   A strongly-typed resource class, for looking up the embedded resources of this assembly.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        ///   Looks up a resource of type System.Drawing.Icon similar to (Icon).
        /// </summary>
        internal static System.Drawing.Icon SyleLia_icon_white {
            get {
                using (var stream = typeof(Resources).Assembly.GetManifestResourceStream("SyleLia.Properties.SyleLia_icon_white.ico")) {
                    return new System.Drawing.Icon(stream);
                }
            }
        }
    }
}
