/*
 * Four log severities, ordered from Debug (0) to Error (3).
 */
using System.Web;

namespace DeploymentTool.Utilities
{
    public enum LogLevels { Debug, Info, Warning, Error }
}
