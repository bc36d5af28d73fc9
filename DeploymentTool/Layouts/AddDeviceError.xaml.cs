using System.Windows;
using System.Windows.Controls;

namespace DeploymentTool.Layouts
{
    /// <summary>
    /// Interaction logic for AddDeviceError.xaml
    /// </summary>
    public partial class AddDeviceError : UserControl
    {
        public AddDeviceError()
        {
            // Loads AddDeviceError.xaml; OkButton is only set after this call returns.
            InitializeComponent();
        }
    }
}
