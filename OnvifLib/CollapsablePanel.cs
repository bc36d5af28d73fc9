/*
 * Themed collapsible panel that sets its style from the CollapsablePanelStyle resource when
 * constructed.
 */
using System.Windows;

namespace OnvifLib
{
    public class CollapsablePanel : ZensaLix.DeploymentTool.UI.Theme.Controls.CollapsablePanel
    {


        public CollapsablePanel()
        {
            Style = Resources["CollapsablePanelStyle"] as System.Windows.Style;
        }
    }
}
