/*
 * Signature for a send-button handler that receives the entered password.
 */
using DeploymentTool.Utilities;
using System.Windows;

namespace DeploymentTool.Layouts
{
    public delegate void SendButtonClickHandler(string password);
}
