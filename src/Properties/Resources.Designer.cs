namespace Scopa.Properties {
    
    
    /// <summary>
    /// Reads the resources of Resources.resx by name: card faces, backs, sounds and the intro and
    /// help pages. ResourceManager creates its manager once and returns it every time.
    /// </summary>
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("Scopa.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }
        
        internal static string intro {
            get {
                return ResourceManager.GetString("intro");
            }
        }
        
        internal static string help {
            get {
                return ResourceManager.GetString("help");
            }
        }
        
        internal static global::System.Drawing.Bitmap RT_LR_Logo {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("RT_LR_Logo")));
            }
        }
    }
}
