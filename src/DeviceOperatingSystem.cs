/*
 * Device platform with Ios as zero, so an unset value reads as Ios.
 */
namespace Data.Entities
{
    public enum DeviceOperatingSystem
    {
        Ios = 0,
        Android = 1
    }
}
