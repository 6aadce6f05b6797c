/*
 * Push channel codes; the values are explicit and not contiguous, and NoPush is -1.
 */
namespace Api.Core
{
    public enum PushTypes
    {
        NoPush = -1,
        GCM = 1,
        Apple = 2,
        Windows8 = 5,
        AppleSandbox = 6,
        WnsDev = 7,
        MacOs = 8,
        MacOsDev = 9,
        Huawei = 10
    }
}
