using System.Windows.Media;

namespace ZensaLix.DeploymentTool.UI.Theme.Icons
{
    /// <summary>
    /// The outcome of an operation or the kind of a message: Warning, Error, Working, Ok, Pending,
    /// Changed; Normal is an empty circle.
    /// </summary>
    public class IconStatus : Icon
    {
        internal const string Circle = "M1,8 A7,7 0 1 0 15,8 A7,7 0 1 0 1,8 Z ";
        internal const string Cross = "M4.5,5.9 L5.9,4.5 L8,6.6 L10.1,4.5 L11.5,5.9 L9.4,8 L11.5,10.1 L10.1,11.5 L8,9.4 L5.9,11.5 L4.5,10.1 L6.6,8 Z";
        internal const string Exclamation = "M7,3 L9,3 L9,9 L7,9 Z M7,10.5 L9,10.5 L9,12.5 L7,12.5 Z";
        internal const string Letter_i = "M7,3 L9,3 L9,5 L7,5 Z M7,6.5 L9,6.5 L9,13 L7,13 Z";

        public IconStatus()
        {
            AddState(IconStates.Normal, Circle + "M3,8 A5,5 0 1 0 13,8 A5,5 0 1 0 3,8 Z", Brushes.Gray);
            AddState(IconStates.Warning, "M8,1 L15,15 L1,15 Z M7,6 L9,6 L9,10 L7,10 Z M7,11.5 L9,11.5 L9,13.5 L7,13.5 Z", Brushes.Orange);
            AddState(IconStates.Error, Circle + Cross, Brushes.Crimson);
            // Three quarters of a ring.
            AddState(IconStates.Working, "M8,1 A7,7 0 1 1 1,8 L3,8 A5,5 0 1 0 8,3 Z", Brushes.SteelBlue);
            AddState(IconStates.Ok, Circle + "M4,8 L5.5,6.5 L7,8 L10.5,4.5 L12,6 L7,11 Z", Brushes.ForestGreen);
            // A clock.
            AddState(IconStates.Pending, Circle + "M7,3 L9,3 L9,7 L12,7 L12,9 L7,9 Z", Brushes.Gray);
            AddState(IconStates.Changed, Circle + Exclamation, Brushes.SteelBlue);
        }
    }

    public class IconInformation : Icon
    {
        public IconInformation()
        {
            AddState(IconStates.Normal, IconStatus.Circle + IconStatus.Letter_i, Brushes.SteelBlue);
        }
    }

    public class IconAbout : Icon
    {
        public IconAbout()
        {
            AddState(IconStates.Normal, "M1,1 L15,1 L15,15 L1,15 Z " + IconStatus.Letter_i, Brushes.DimGray);
        }
    }

    /// <summary>
    /// The cross of a text box's clear button, darker while the mouse is over the button.
    /// </summary>
    public class IconClearTextbox : Icon
    {
        private const string Cross = "M3,4.4 L4.4,3 L8,6.6 L11.6,3 L13,4.4 L9.4,8 L13,11.6 L11.6,13 L8,9.4 L4.4,13 L3,11.6 L6.6,8 Z";

        public IconClearTextbox()
        {
            AddState(IconStates.Normal, Cross, Brushes.DarkGray);
            AddState(IconStates.MouseOver, Cross, Brushes.Black);
        }
    }
}
