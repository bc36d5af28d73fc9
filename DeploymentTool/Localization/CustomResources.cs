/*
 * Holds one shared Strings instance for data binding and raises PropertyChanged so that views
 * bound to LocalizedStrings read their text again.
 */
using System.ComponentModel;
using System.Windows;

namespace DeploymentTool.Localization
{
    public class CustomResources : INotifyPropertyChanged
    {
        private static Strings _strings = new Strings();
        /// <summary>
        /// The setter does not store its value. Any assignment only raises PropertyChanged, and the
        /// getter keeps returning the static instance.
        /// </summary>
        public Strings LocalizedStrings
        {
            get
            {
                return _strings;
            }
            set
            {
                OnPropertyChanged("LocalizedStrings");
            }
        }
        /// <summary>
        /// Finds the instance that is registered in the application resources under
        /// "CustomLocStrings" and assigns to it, which makes every binding to LocalizedStrings
        /// refresh.
        /// </summary>
        public static void ResetResources()
        {
            ((CustomResources)Application.Current.Resources["CustomLocStrings"]).LocalizedStrings = new Strings();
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
