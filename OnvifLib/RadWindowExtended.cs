/*
 * Themed window subclass whose constructor takes its style from the RadWindowExtendedStyle
 * resource entry.
 */
using System.Windows;

namespace OnvifLib
{
    public class RadWindowExtended : ZensaLix.DeploymentTool.UI.Theme.Controls.RadWindowExtended
    {


        public RadWindowExtended()
        {
            Style = Resources["RadWindowExtendedStyle"] as System.Windows.Style;
        }
    }
}
