/*
 * Builds its XAML, then puts BusySpinnerCtrl in the Working visual state without animating the
 * change.
 */
using System.Windows;
using System.Windows.Controls;

namespace OnvifLib
{
    /// <summary>
    /// Interaction logic for BusySpinner.xaml
    /// </summary>
    public partial class BusySpinner : UserControl
    {
        public BusySpinner()
        {
            InitializeComponent();

            VisualStateManager.GoToState(BusySpinnerCtrl, "Working", false);
        }

    }
}
