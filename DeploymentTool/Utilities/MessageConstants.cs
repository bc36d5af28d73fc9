/*
 * String names for UI messages such as refresh, selection changes and filter clearing, kept here
 * so senders and receivers share one spelling.
 */
namespace DeploymentTool.Utilities
{
    internal class MessageConstants
    {
        public const string Refresh = "Refresh";
        public const string SelectAll = "SelectAll";
        public const string UnselectAll = "UnselectAll";
        public const string UnselectAllButUnmodified = "UnselectAllButUnmodified";
        public const string ClearFilter = "ClearFilter";
        public const string ClearFilters = "ClearFilters";
        public const string AddDevicesModelChanged = "AddDevicesModelChanged";
    }
}
