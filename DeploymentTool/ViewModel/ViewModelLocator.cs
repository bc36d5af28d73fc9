/*
 * Installs the MvvmLight SimpleIoc container as the global service locator, registers the
 * application's view models, and exposes each through a property that resolves it from the
 * container. SimpleIoc hands out one shared default instance per registered type, so repeated
 * reads of a property, and the static DiscoveryViewModelStatic, reach the same object. The
 * constructor must run before any of these properties is read.
 */
using GalaSoft.MvvmLight.Ioc;
using CommonServiceLocator;

namespace DeploymentTool.ViewModel
{
    public class ViewModelLocator
    {
        #region Constructors

        public ViewModelLocator()
        {
            // Must come before any ServiceLocator.Current call, because every property below
            // resolves through it.
            ServiceLocator.SetLocatorProvider(() => SimpleIoc.Default);

            //Register the main view model
            SimpleIoc.Default.Register<MainViewModel>();
           
            SimpleIoc.Default.Register<AuthenticationViewModel>();
            SimpleIoc.Default.Register<DiscoveryViewModel>();
            SimpleIoc.Default.Register<DeviceProvisioningViewModel>();    
            SimpleIoc.Default.Register<AboutViewModel>();    
        }

        #endregion

        /// <summary>
        /// Gets the Main property.
        /// </summary>
        public MainViewModel Main => ServiceLocator.Current.GetInstance<MainViewModel>();

        /// <summary>
        /// Gets the AuthenticationViewModel property.
        /// </summary>
        public AuthenticationViewModel AuthenticationViewModel => ServiceLocator.Current.GetInstance<AuthenticationViewModel>();
        public AboutViewModel AboutViewModel => ServiceLocator.Current.GetInstance<AboutViewModel>();
        /// <summary>
        /// Gets the DiscoveryViewModel property.
        /// </summary>
        public DiscoveryViewModel DiscoveryViewModel => ServiceLocator.Current.GetInstance<DiscoveryViewModel>();
        public static DiscoveryViewModel DiscoveryViewModelStatic => ServiceLocator.Current.GetInstance<DiscoveryViewModel>();
        public DeviceProvisioningViewModel DeviceProvisioningViewModel => ServiceLocator.Current.GetInstance<DeviceProvisioningViewModel>();
        public static void Cleanup()
        {
        }
    }
}
