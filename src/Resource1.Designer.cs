#pragma warning disable 1591

namespace Clock {
    
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resource1 {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("Clock.Resource1", typeof(Resource1).Assembly);
                }
                return resourceMan;
            }
        }
        
        internal static global::System.IO.UnmanagedMemoryStream alarm {
            get {
                return ResourceManager.GetStream("alarm");
            }
        }
        
        internal static global::System.IO.UnmanagedMemoryStream beep {
            get {
                return ResourceManager.GetStream("beep");
            }
        }
        
        internal static global::System.IO.UnmanagedMemoryStream echo {
            get {
                return ResourceManager.GetStream("echo");
            }
        }
        
        internal static global::System.IO.UnmanagedMemoryStream fire {
            get {
                return ResourceManager.GetStream("fire");
            }
        }
        
        internal static global::System.Drawing.Bitmap shutdown {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("shutdown")));
            }
        }
    }
}

#pragma warning restore 1591
