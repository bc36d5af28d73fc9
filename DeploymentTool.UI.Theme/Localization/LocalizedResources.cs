using System.ComponentModel;
using System.Globalization;
using System.Threading;

namespace ZensaLix.DeploymentTool.UI.Theme.Localization
{
    /// <summary>
    /// The culture the theme shows its texts and numbers in, for bindings through Instance.
    /// </summary>
    public class LocalizedResources : INotifyPropertyChanged
    {
        /// <summary>
        /// One instance is shared by all bindings, so one reset refreshes them all.
        /// </summary>
        public static LocalizedResources Instance { get; } = new LocalizedResources();

        public CultureInfo Culture
        {
            get
            {
                return Thread.CurrentThread.CurrentUICulture;
            }
        }

        /// <summary>
        /// Called after the UI culture has changed: bindings to Instance read their values again.
        /// </summary>
        public static void ResetResources()
        {
            Instance.OnPropertyChanged(null);
        }

        public event PropertyChangedEventHandler PropertyChanged;

        private void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
