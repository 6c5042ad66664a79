namespace Dune_Explorer.Forms {
    using System.Globalization;
    using System.Resources;

    /// <summary>
    /// Strongly typed access to the Messages resources, for the texts read by name.
    /// </summary>
    internal class Messages {
        private static ResourceManager resourceMan;

        internal static ResourceManager ResourceManager {
            get {
                if (resourceMan == null) {
                    resourceMan = new ResourceManager("Dune_Explorer.Forms.Messages", typeof(Messages).Assembly);
                }
                return resourceMan;
            }
        }

        internal static CultureInfo Culture { get; set; }

        internal static string ImageFileFilter {
            get { return ResourceManager.GetString("ImageFileFilter", Culture); }
        }

        internal static string msgInfoLanguageChange {
            get { return ResourceManager.GetString("msgInfoLanguageChange", Culture); }
        }
    }
}
