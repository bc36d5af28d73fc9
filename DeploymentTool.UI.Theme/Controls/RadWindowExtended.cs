using Telerik.Windows.Controls;

namespace ZensaLix.DeploymentTool.UI.Theme.Controls
{
    /// <summary>
    /// The dialog window of the configurator plug-ins.
    /// </summary>
    public class RadWindowExtended : RadWindow
    {
    }
}
