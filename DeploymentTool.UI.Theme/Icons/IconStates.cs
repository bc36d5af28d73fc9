/*
 * Names for Icon.State; an icon with no look registered for a name shows its Normal look instead.
 */
namespace ZensaLix.DeploymentTool.UI.Theme.Icons
{
    /// <summary>
    /// The values of Icon.State.
    /// </summary>
    public static class IconStates
    {
        public const string Normal = "Normal";
        public const string MouseOver = "MouseOver";
        public const string InToolbar = "InToolbar";

        /// <summary>
        /// IconStatus registers looks for all six of these.
        /// </summary>
        public const string Warning = "Warning";
        public const string Error = "Error";
        public const string Working = "Working";
        public const string Ok = "Ok";
        public const string Pending = "Pending";
        public const string Changed = "Changed";
    }
}
