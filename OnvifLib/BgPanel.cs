/*
 * Themed background panel that takes its style from the BgPanelStyle resource.
 */
using System.Windows;

namespace OnvifLib
{
    public class BgPanel : ZensaLix.DeploymentTool.UI.Theme.Controls.BgPanel
    {
        public BgPanel()
        {
            Style = Resources["BgPanelStyle"] as System.Windows.Style;
        }
    }
}
