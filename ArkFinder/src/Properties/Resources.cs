/*
 * Gives typed, read-only access to the images in the assembly's "ArkFinder.Properties.Resources"
 * resource set. Each image property goes through the shared ResourceManager property, which
 * creates the manager on first use and reuses it after that. Each property asks the manager for
 * the key that matches its own name and casts the result to Bitmap. Only the manager is kept, so
 * every read of a property asks the manager again.
 */
namespace ArkFinder.Properties {
    using System;
    using System.Drawing;
    using System.Resources;

    /// <summary>
    /// The button images of Resources.resx; all are blank 16x16 placeholders.
    /// </summary>
    internal class Resources {
        /// <summary>
        /// Null until the ResourceManager property is first read, which creates it.
        /// </summary>
        private static ResourceManager resourceMan;

        internal static ResourceManager ResourceManager {
            get {
                // Built on first access from the base name and this class's assembly; later calls
                // return the same instance.
                if (resourceMan == null)
                    resourceMan = new ResourceManager("ArkFinder.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        internal static Bitmap copy1 {
            // The key must match the name in the .resx. For a key that isn't there, GetObject
            // returns null and the cast passes that null on, so the property gives null rather
            // than throwing.
            get { return (Bitmap)ResourceManager.GetObject("copy1"); }
        }
        internal static Bitmap document_delete1 {
            get { return (Bitmap)ResourceManager.GetObject("document_delete1"); }
        }
        internal static Bitmap document_into {
            get { return (Bitmap)ResourceManager.GetObject("document_into"); }
        }
        internal static Bitmap element_selection {
            get { return (Bitmap)ResourceManager.GetObject("element_selection"); }
        }
        internal static Bitmap element_selection_delete {
            get { return (Bitmap)ResourceManager.GetObject("element_selection_delete"); }
        }
        internal static Bitmap elements_selection1 {
            get { return (Bitmap)ResourceManager.GetObject("elements_selection1"); }
        }
        internal static Bitmap fit_to_size {
            get { return (Bitmap)ResourceManager.GetObject("fit_to_size"); }
        }
        internal static Bitmap folder_add {
            get { return (Bitmap)ResourceManager.GetObject("folder_add"); }
        }
        internal static Bitmap folder_delete {
            get { return (Bitmap)ResourceManager.GetObject("folder_delete"); }
        }
        internal static Bitmap information {
            get { return (Bitmap)ResourceManager.GetObject("information"); }
        }
        internal static Bitmap media_play {
            get { return (Bitmap)ResourceManager.GetObject("media_play"); }
        }
        internal static Bitmap media_stop_red {
            get { return (Bitmap)ResourceManager.GetObject("media_stop_red"); }
        }
        internal static Bitmap nav_left_green {
            get { return (Bitmap)ResourceManager.GetObject("nav_left_green"); }
        }
        internal static Bitmap nav_left_red {
            get { return (Bitmap)ResourceManager.GetObject("nav_left_red"); }
        }
        internal static Bitmap nav_right_green {
            get { return (Bitmap)ResourceManager.GetObject("nav_right_green"); }
        }
        internal static Bitmap nav_right_red {
            get { return (Bitmap)ResourceManager.GetObject("nav_right_red"); }
        }
        internal static Bitmap replace2 {
            get { return (Bitmap)ResourceManager.GetObject("replace2"); }
        }
        internal static Bitmap stop {
            get { return (Bitmap)ResourceManager.GetObject("stop"); }
        }
    }
}
