using DeploymentTool.Utilities;

namespace DeploymentTool.Operations
{
}
