using Telerik.Windows.Controls;

namespace ZensaLix.DeploymentTool.UI.Theme.Controls
{
    /// <summary>
    /// An item of a window's application menu (About, Exit); clicking it raises Click.
    /// </summary>
    public class RadMenuItemApplication : RadMenuItem
    {
    }
}
