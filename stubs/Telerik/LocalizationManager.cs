// Stand-in for Telerik UI for WPF, written from the program's calls: the manager the program
// hands its string resources to; the stand-in's dialogs take their button texts from it.
using System.Resources;

namespace Telerik.Windows.Controls
{
    public class LocalizationManager
    {
        private static LocalizationManager manager;

        /// <summary>
        /// The manager in use; a new one is made whenever none is set, so it is never null.
        /// </summary>
        public static LocalizationManager Manager
        {
            get => manager ?? (manager = new LocalizationManager());
            set => manager = value;
        }

        public ResourceManager ResourceManager { get; set; }

        /// <summary>
        /// The resource string for key in the current UI culture, or null when there is none.
        /// </summary>
        public virtual string GetString(string key)
        {
            return ResourceManager?.GetString(key);
        }
    }
}
