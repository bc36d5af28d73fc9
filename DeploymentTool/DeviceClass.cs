/*
 * Device categories. Undefined (-1) differs from Unknown (0), and the icon converter treats it as
 * unset.
 */
namespace DeploymentTool
{
    public enum DeviceClass
    {
        Undefined = -1,
        Unknown = 0,
        Encoder = 1,
        Camera = 2,
        Nvr_vms = 3,
        Monitor = 4,
        IoBoard = 5,
        FixedDome = 6,
        PtzDome = 7
    }
}
