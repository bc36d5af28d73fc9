/*
 * Holds no state or behavior; it only gives the locator a main view model to resolve.
 */
using GalaSoft.MvvmLight;

namespace DeploymentTool.ViewModel
{
    public class MainViewModel : ViewModelBase
    {
        public MainViewModel()
        {

        }
            
    }
}
