/*
 * Serves one static Strings instance to WPF bindings; ResetResources finds the CustomResources
 * registered under CustomLocStrings and assigns LocalizedStrings, which raises PropertyChanged so
 * bound text re-reads the getter.
 */
namespace OnvifLib.Localization
{
    using System.ComponentModel;
    using System.Windows;

    public class CustomResources : INotifyPropertyChanged
    {
        private static Strings _strings = new Strings();

        public Strings LocalizedStrings { get { return _strings; } set { OnPropertyChanged("LocalizedStrings"); } }

        public static void ResetResources()
        {
            // The as cast yields null if that resource is not a CustomResources.
            var res = Application.Current.Resources["CustomLocStrings"] as CustomResources;
            res.LocalizedStrings = new Strings();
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
