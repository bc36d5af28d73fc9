using System.Windows;
using System.Windows.Controls;

namespace ZensaLix.DeploymentTool.UI.Theme.Controls
{
    /// <summary>
    /// A turning ring. It turns in the visual state "Working", where it starts, and shows nothing
    /// in "Normal"; both are entered with VisualStateManager.GoToState.
    /// </summary>
    public class BusySpinner : Control
    {
        static BusySpinner()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(BusySpinner), new FrameworkPropertyMetadata(typeof(BusySpinner)));
        }

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            // The states live in the template, so a GoToState made before it was applied (as from
            // a constructor) found none.
            VisualStateManager.GoToState(this, "Working", false);
        }
    }
}
