namespace DeploymentTool.Operations
{
}
