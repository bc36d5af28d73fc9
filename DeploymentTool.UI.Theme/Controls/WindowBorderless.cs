using System.Windows;
using System.Windows.Input;
using System.Windows.Shell;

namespace ZensaLix.DeploymentTool.UI.Theme.Controls
{
    /// <summary>
    /// A window that draws its own title bar (title, minimize, maximize/restore and close) in
    /// place of the system frame. Elements placed in the title bar area take the mouse only when
    /// WindowChrome.IsHitTestVisibleInChrome is set on them; elsewhere there the window is dragged.
    /// </summary>
    public class WindowBorderless : Window
    {
        public const double CaptionHeight = 30;

        static WindowBorderless()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(WindowBorderless), new FrameworkPropertyMetadata(typeof(WindowBorderless)));
        }

        public WindowBorderless()
        {
            WindowStyle = WindowStyle.None;
            WindowChrome.SetWindowChrome(this, new WindowChrome
            {
                CaptionHeight = CaptionHeight,
                GlassFrameThickness = new Thickness(0),
                UseAeroCaptionButtons = false
            });

            CommandBindings.Add(new CommandBinding(SystemCommands.MinimizeWindowCommand, (s, e) => SystemCommands.MinimizeWindow(this)));
            CommandBindings.Add(new CommandBinding(SystemCommands.MaximizeWindowCommand, (s, e) => SystemCommands.MaximizeWindow(this)));
            CommandBindings.Add(new CommandBinding(SystemCommands.RestoreWindowCommand, (s, e) => SystemCommands.RestoreWindow(this)));
            CommandBindings.Add(new CommandBinding(SystemCommands.CloseWindowCommand, (s, e) => SystemCommands.CloseWindow(this)));
        }
    }
}
