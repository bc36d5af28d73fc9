using System.Windows;
using System.Windows.Controls;

namespace ZensaLix.DeploymentTool.UI.Theme.Controls
{
    /// <param name="source">The panel.</param>
    /// <param name="isCollapsed">True when the panel has been collapsed, false when expanded.</param>
    public delegate void CollapsedChangedEventHandler(object source, bool isCollapsed);

    /// <summary>
    /// A panel under a header bar; the bar's toggle button hides and shows the content.
    /// </summary>
    public class CollapsablePanel : HeaderedContentControl
    {
        static CollapsablePanel()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(CollapsablePanel), new FrameworkPropertyMetadata(typeof(CollapsablePanel)));
        }

        /// <summary>
        /// Raised on every change of IsCollapsed, by the toggle button or by code.
        /// </summary>
        public event CollapsedChangedEventHandler CollapsedChanged;

        /// <summary>
        /// Defaults to false (expanded).
        /// </summary>
        public static readonly DependencyProperty IsCollapsedProperty =
            DependencyProperty.Register("IsCollapsed", typeof(bool), typeof(CollapsablePanel),
                new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnIsCollapsedChanged));
        public bool IsCollapsed
        {
            get
            {
                return (bool)GetValue(IsCollapsedProperty);
            }
            set
            {
                SetValue(IsCollapsedProperty, value);
            }
        }

        private static void OnIsCollapsedChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var panel = (CollapsablePanel)d;
            if (panel.CollapsedChanged != null)
            {
                panel.CollapsedChanged(panel, (bool)e.NewValue);
            }
        }
    }
}
