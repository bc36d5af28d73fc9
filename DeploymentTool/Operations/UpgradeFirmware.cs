using System.Web;
using DeploymentTool.Utilities;
using DeploymentTool.Connection;
using DeploymentTool.Localization;

namespace DeploymentTool.Operations
{
}
