using System.Windows;
using System.Windows.Controls;

namespace ZensaLix.DeploymentTool.UI.Theme.Controls
{
    /// <summary>
    /// Holds its content on the theme's panel background, inside a thin border.
    /// </summary>
    public class BgPanel : ContentControl
    {
        static BgPanel()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(BgPanel), new FrameworkPropertyMetadata(typeof(BgPanel)));
        }
    }
}
